/*
 * Defines the command kinds for the web extension's main-menu and context-menu commands. Each kind
 * is one shared static instance whose CommandPosition is set when it is created.
 */
using Telerik.VSX.CommandStateResolving;

namespace Telerik.Web.UI.VSX.CommandStateResolving
{
	internal class WebCommandType : CommandType
	{
		/// <summary>
		/// The constructor is private, so the six static instances below are the only
		/// WebCommandType objects, and each property always returns the same one.
		/// </summary>
		private WebCommandType()
		{
		}

		#region Main Menu Items

		/// <summary>
		/// Each instance is created by a static field initializer, so repeated reads of its
		/// property yield the same object.
		/// </summary>
		private static WebCommandType configureProjectMain = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConfigureProjectMain
		{
			get
			{
				return configureProjectMain;
			}
		}

		private static WebCommandType convertSiteMain = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConvertSiteMain
		{
			get
			{
				return convertSiteMain;
			}
		}

		private static WebCommandType convertAppMain = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConvertAppMain
		{
			get
			{
				return convertAppMain;
			}
		}

		#endregion

		#region Context Menu Items

		private static WebCommandType configureProjectContext = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConfigureProjectContext
		{
			get
			{
				return configureProjectContext;
			}
		}

		private static WebCommandType convertSiteContext = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConvertSiteContext
		{
			get
			{
				return convertSiteContext;
			}
		}

		private static WebCommandType convertAppContext = new WebCommandType { CommandPosition = CommandPosition.Main };
		public static WebCommandType ConvertAppContext
		{
			get
			{
				return convertAppContext;
			}
		}

		#endregion
	}
}
