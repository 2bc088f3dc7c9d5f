using Telerik.VSX.Internal;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Makes the stock wizard fields of this assembly known to the scenario files' type lookup.
    /// </summary>
    public static class BaseControlResolverPopulator
    {
        public static void PopulateControlResolver()
        {
            TypeResolver.Instance.SafeAddAssembly(typeof(BaseControlResolverPopulator).Assembly);
        }
    }
}
