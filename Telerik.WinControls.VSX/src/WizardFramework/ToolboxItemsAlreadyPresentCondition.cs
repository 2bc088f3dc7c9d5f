/*
 * Answers the shared toolbox-items condition by asking Registry.CheckVisualStudioToolboxItems
 * whether items for an assembly are present for a host version.
 */
using Telerik.VSX.Helpers;

namespace Telerik.WinControls.VSX.WizardFramework
{
    /// <summary>
    /// <see cref="T:Telerik.VSX.WizardFramework.ToolboxItemsAlreadyPresentCondition"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsToolboxItemsAlreadyPresentCondition1" />
    internal class ToolboxItemsAlreadyPresentCondition : Telerik.VSX.WizardFramework.ToolboxItemsAlreadyPresentCondition
    {
        protected override bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion)
        {
            // The argument order is swapped here: the helper takes the DTE version first and the
            // full assembly name second.
            return Registry.CheckVisualStudioToolboxItems(dteVersion, fullAssemblyName);
        }
    }
}
