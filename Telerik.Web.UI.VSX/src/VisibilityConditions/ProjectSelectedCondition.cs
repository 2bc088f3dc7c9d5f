using System.Collections.Generic;
using Telerik.VSX.WizardFramework;

namespace Telerik.Web.UI.VSX.VisibilityConditions
{
    /// <summary>
    /// Specifies that the current project type must be one of those specified in the selected projects list
    /// </summary>
    public class ProjectSelectedCondition : Telerik.VSX.WizardFramework.ProjectSelectedCondition
    {
        /// <summary>
        /// These values are argument keys; the base class looks up each key's list to test the
        /// current project type.
        /// </summary>
        private const string Net35SelectedProjectsListName = "Net35SelectedProjectsList";
        private const string Net40SelectedProjectsListName = "Net40SelectedProjectsList";

        #region Properties (1) 
        /// <summary>
        /// Returns the key for the list arguments, that will be searched for
        /// </summary>
        protected override List<string> ProjectListArgumentKeys
        {
            // A new list is returned on every read, so callers cannot change the keys.
            get
            {
                return new List<string>() { Net35SelectedProjectsListName, Net40SelectedProjectsListName };
            }
        }
        #endregion Properties 

    }

}
