using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.VSX.Actions
{
    /// <summary>
    /// An action on one project, by default the wizard's; a multi-project action runs it for each
    /// project the user picked.
    /// </summary>
    public abstract class ProjectActionBase : ActionBase
    {
        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            this.Execute(wizardContext, arguments, wizardContext.Project);
        }

        public abstract void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments, IProjectWrap project);
    }
}
