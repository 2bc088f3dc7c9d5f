/*
 * Registers this assembly with the shared type resolver, then runs the common control-resolver
 * population. The wizard, toolbox and scenario entry points call it before they start.
 */
namespace Telerik.Windows.WPF.VSX.Helpers {
    using Telerik.VSX.Controls;
    using Telerik.VSX.Internal;

    internal class WPFControlResolverPopulator {
        public static void PopulateControlResolver() {
            TypeResolver.Instance.SafeAddAssembly(typeof(WPFControlResolverPopulator).Assembly);
            BaseControlResolverPopulator.PopulateControlResolver();
        }
    }
}
