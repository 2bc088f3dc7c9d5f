/*
 * Binds the generic multi-project action base to CopyResourcesAction; the class adds no logic
 * beyond that type argument.
 */
using EnvDTE;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;

namespace Telerik.Web.UI.VSX.Actions
{
	internal class MultiProjectUpdateResourcesAction : MultiProjectActionBase<CopyResourcesAction>
	{
		public MultiProjectUpdateResourcesAction()
		{
		}
	}
}
