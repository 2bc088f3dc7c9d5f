using Telerik.VSX.CommandStateResolving;

namespace Telerik.WinControls.VSX.CommandStateResolving
{
	/// <summary>
	/// The WinForms product's own commands. The constructor is private, so the static instances
	/// below are the only values, and each is compared by reference.
	/// </summary>
	internal class WinCommandType : CommandType
	{
		private WinCommandType()
		{
		}

		private static WinCommandType launchStyleBuilder = new WinCommandType { CommandPosition = CommandPosition.Main };

		public static WinCommandType LaunchStyleBuilder
		{
			get
			{
				return launchStyleBuilder;
			}
		}
	}
}
