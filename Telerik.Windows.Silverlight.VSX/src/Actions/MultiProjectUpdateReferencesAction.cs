/*
 * Reuses the generic multi-project action base with the Silverlight reference-update action and
 * adds no members of its own.
 */
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Windows.Silverlight.VSX.Actions
{
	internal class MultiProjectUpdateReferencesAction : MultiProjectActionBase<AdvancedUpdateReferencesAction>
	{
	}
}
