/*
 * Adds this assembly to the shared type resolver and then runs the base populator; the project
 * configurator and the scenario manager call it from their constructors.
 */
using System.Reflection;
using Telerik.VSX.Controls;
using Telerik.VSX.Internal;

namespace Telerik.Windows.Silverlight.VSX.Helpers
{
	internal class SLControlResolverPopulator
	{
		public static void PopulateControlResolver()
		{
			TypeResolver.Instance.SafeAddAssembly( typeof( SLControlResolverPopulator ).Assembly );
			BaseControlResolverPopulator.PopulateControlResolver();
		}
	}
}
