/*
 * The distribution drop-down's state: the framework it filters by and, as load information, the
 * selected item's value.
 */
using System.Collections.Generic;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Controls.Models
{
    public class DistributionChooserModel : ComboBoxModel
    {
        public TargetFramework TargetFramework { get; set; }

        public string SelectedLoadInformation
        {
            get { return this.SelectedItemValue; }
        }
    }
}
