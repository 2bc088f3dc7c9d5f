/*
 * Binds MultiProjectActionBase to AdvancedUpdateReferencesAction and adds no behavior of its own.
 */
using Telerik.VSX.Actions;

namespace Telerik.Web.UI.VSX.Actions
{
    internal class MultiProjectUpdateReferencesAction : MultiProjectActionBase<AdvancedUpdateReferencesAction>
    {
        public MultiProjectUpdateReferencesAction()
        {
        }
    }
}
