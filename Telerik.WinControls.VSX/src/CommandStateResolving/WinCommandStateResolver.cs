/*
 * Decides whether the style-builder command is shown and enabled for a project, and hands every
 * other command type to the base resolver. For that command the state starts hidden and disabled.
 * Both flags are turned on only when the project is Telerik-enabled and a style builder path was
 * found for it.
 */
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;
using Telerik.WinControls.VSX.Helpers;
using Telerik.VSX.CommandStateResolving;

namespace Telerik.WinControls.VSX.CommandStateResolving
{
	class WinCommandStateResolver : CommandStateResolver
	{
		public WinCommandStateResolver(IProjectWrapUIComponents project) : base(project)
		{
		}
		
		public override CommandState GetCommandState(CommandType commandType)
		{
			if (commandType == WinCommandType.LaunchStyleBuilder)
			{
				CommandState commandState = new CommandState() 
					{
						Enabled = false, Visible = false
					};

				if (!Project.IsTelerikEnabled)
				{
					return commandState;
				}

                var styleBuilderPath = ((ProjectWrap) Project).StyleBuilderPath;				
				
				if (!string.IsNullOrEmpty(styleBuilderPath))
				{
					commandState.Enabled = true;
					commandState.Visible = true;
				}
				
				return commandState;
			}
						
			return base.GetCommandState(commandType);
		}
	}
}
