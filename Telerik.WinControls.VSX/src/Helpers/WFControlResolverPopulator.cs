/*
 * Registers this assembly with the shared type resolver, then runs the base control resolver
 * population.
 */
using Telerik.VSX.Controls;
using Telerik.VSX.Internal;

namespace Telerik.WinControls.VSX.Helpers
{
    class WFControlResolverPopulator
    {
        public static void PopulateControlResolver()
        {
            TypeResolver.Instance.SafeAddAssembly(typeof(WFControlResolverPopulator).Assembly);
	        BaseControlResolverPopulator.PopulateControlResolver();
        }
		       
    }
}
