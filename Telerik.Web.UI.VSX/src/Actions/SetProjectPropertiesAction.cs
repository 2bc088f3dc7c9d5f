/*
 * Stores each wizard argument as a global variable of the wizard's DTE project, writing the
 * value's ToString text under the argument's key. A null value makes ToString throw.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Actions
{
    public class SetProjectPropertiesAction : ActionBase
    {
		public override void Execute(WizardContext wizardContext, WizardFramework.IPropertyDataDictionary arguments)
		{
			EnvDTE.Globals variables = wizardContext.Project.DteProject.Globals;

            foreach (KeyValuePair<string, PropertyData> entry in arguments)
            {
                variables[entry.Key] = entry.Value.Value.ToString();
                // Marking the variable as persisting keeps it with the project instead of only for
                // the current session.
                variables.set_VariablePersists(entry.Key, true);
            }
		}
    }
}
