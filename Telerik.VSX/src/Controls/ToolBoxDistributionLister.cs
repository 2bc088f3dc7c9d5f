using System.Collections.Generic;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// A drop-down of the installed distributions to put in the toolbox; an item's value is the
    /// load information of the distribution's main assembly, a SelectedValue input preselects it.
    /// </summary>
    public abstract class ToolBoxDistributionLister : ComboBox
    {
        protected ToolBoxDistributionLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract IList<DistributionToken> GetAvailableDistributions(WizardContext context);

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.InitModel(allPropertyValues, context);
            var items = new List<ListModelItem>();
            foreach (DistributionToken distribution in this.GetAvailableDistributions(context))
            {
                items.Add(new ListModelItem { Text = distribution.Title, Value = distribution.GetLoadInformation() });
            }
            this.SetListModelItems(items);
        }
    }
}
