using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.CommandStateResolving
{
    /// <summary>
    /// Tells whether a command is shown and enabled for the selected project: converting is
    /// offered for a supported project that doesn't use the product yet; configuring, upgrading
    /// and creating a scenario for one that does. A shown command is enabled.
    /// </summary>
    public class CommandStateResolver
    {
        public CommandStateResolver(IProjectWrapUIComponents project)
        {
            this.Project = project;
        }

        protected IProjectWrapUIComponents Project { get; private set; }

        protected virtual bool IsSupportedProject
        {
            get { return this.Project != null && this.Project.IsSupportedProject; }
        }

        protected virtual bool IsTelerikEnabled
        {
            get { return this.Project != null && this.Project.IsTelerikEnabled; }
        }

        public virtual CommandState GetCommandState(CommandType commandType)
        {
            bool visible = this.CheckIsCommandVisible(commandType);
            return new CommandState { Visible = visible, Enabled = visible };
        }

        protected virtual bool CheckIsCommandVisible(CommandType commandType)
        {
            if (!this.IsSupportedProject)
            {
                return false;
            }
            if (commandType == CommandType.ConvertMain || commandType == CommandType.ConvertContext)
            {
                return !this.IsTelerikEnabled;
            }
            if (commandType == CommandType.ConfigureMain || commandType == CommandType.ConfigureContext
                || commandType == CommandType.UpgradeMain || commandType == CommandType.UpgradeContext
                || commandType == CommandType.CreateScenarioMain || commandType == CommandType.CreateScenarioContext)
            {
                return this.IsTelerikEnabled;
            }
            return false;
        }
    }
}
