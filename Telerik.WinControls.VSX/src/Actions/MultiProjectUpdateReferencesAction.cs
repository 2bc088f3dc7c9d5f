/*
 * Binds the multi-project action base to AdvancedUpdateReferencesAction and adds no members of its
 * own.
 */
using Telerik.VSX.Actions;

namespace Telerik.WinControls.VSX.Actions
{
	class MultiProjectUpdateReferencesAction : MultiProjectActionBase<AdvancedUpdateReferencesAction>
	{}
}
