/*
 * Tells the shared project-selected condition which two wizard argument keys hold the selected
 * project lists for the 2.0 and 4.0 framework families.
 */
using System.Collections.Generic;

namespace Telerik.WinControls.VSX.VisibilityConditions
{
    public class ProjectSelectedCondition : Telerik.VSX.WizardFramework.ProjectSelectedCondition
    {
        #region Private Fields

        private const string Net20SelectedProjectsListName = "Net20SelectedProjectsList";
        private const string Net40SelectedProjectsListName = "Net40SelectedProjectsList";

        #endregion

        protected override List<string> ProjectListArgumentKeys
        {
            get
            {
                // A new list is created on each call, so a caller that changes it does not affect
                // later calls.
                return new List<string> { Net20SelectedProjectsListName, Net40SelectedProjectsListName };
            }
        }
    }
}
