/*
 * Sets the base seeker's UI-specific registry value name to the Silverlight controls value when
 * the seeker is constructed.
 */
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.Helpers;

namespace Telerik.Windows.Silverlight.VSX.Helpers
{
	internal class SLToolboxItemsSeeker: ToolboxItemsSeeker
	{
		public SLToolboxItemsSeeker(DTE dte)
			: base(dte)
		{
			this.UISpecificValueName = Registry.SilverlightControlsRegistryValueName;
		}
	}
}
