/*
 * Answers the toolbox-presence question for Silverlight by checking both registry hives for a
 * toolbox key with the Silverlight marker; the helper takes the DTE version first and the assembly
 * name second.
 */
namespace Telerik.Windows.Silverlight.VSX.WizardFramework
{
    using Telerik.Windows.Silverlight.VSX.Helpers;

    internal class ToolboxItemsAlreadyPresentCondition : Telerik.VSX.WizardFramework.ToolboxItemsAlreadyPresentCondition
    {
        protected override bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion)
        {
            return Helpers.Registry.CheckVisualStudioToolboxItemsSilverlight(dteVersion, fullAssemblyName);
        }
    }
}
