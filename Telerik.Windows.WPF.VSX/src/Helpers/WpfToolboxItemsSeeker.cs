/*
 * Toolbox item seeker whose constructor sets the registry value name it checks to WPFControls.
 */
using EnvDTE;
using Telerik.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.Helpers
{
	internal class WpfToolboxItemsSeeker : ToolboxItemsSeeker
	{
		public WpfToolboxItemsSeeker(DTE dte)
			: base(dte)
		{
			this.UISpecificValueName = Telerik.Windows.WPF.VSX.Helpers.Registry.WPFControlsRegistryValueName;
		}
	}
}
