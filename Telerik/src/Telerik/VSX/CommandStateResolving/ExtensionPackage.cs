using System;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.CommandStateResolving
{
    /// <summary>
    /// What a product's package does when Visual Studio loads it: once sited, it registers the
    /// product's commands with the menu command service, each shown and enabled as the product's
    /// command-state resolver tells for the selected project, and starts what the product starts
    /// at load. A product's package only names its commands and what each one runs.
    /// </summary>
    public abstract class ExtensionPackage : IVsPackage
    {
        private IServiceProvider serviceProvider;

        protected IServiceProvider ServiceProvider
        {
            get { return this.serviceProvider; }
        }

        public int SetSite(Microsoft.VisualStudio.OLE.Interop.IServiceProvider site)
        {
            this.serviceProvider = (IServiceProvider)site;
            if (site != null)
            {
                this.Initialize();
            }
            return 0;
        }

        /// <summary>
        /// Registers the commands, then starts what the product starts at load.
        /// </summary>
        protected abstract void Initialize();

        /// <summary>
        /// The product's resolver for the first selected project (which may be none).
        /// </summary>
        protected abstract CommandStateResolver CreateCommandStateResolver();

        protected void AddCommand(Guid commandSet, int commandId, CommandType commandType, Action handler)
        {
            var commandService = (IMenuCommandService)this.serviceProvider.GetService(typeof(IMenuCommandService));
            commandService.AddCommand(new ResolvedMenuCommand(this, commandType, handler, new CommandID(commandSet, commandId)));
        }

        public int QueryClose(out int canClose)
        {
            canClose = 1;
            return 0;
        }

        public int Close()
        {
            return 0;
        }

        public int GetAutomationObject(string propertyName, out object automationObject)
        {
            automationObject = null;
            return -2147467263; // E_NOTIMPL
        }

        public int CreateTool(ref Guid persistenceSlot)
        {
            return -2147467263;
        }

        public int ResetDefaults(uint flags)
        {
            return 0;
        }

        public int GetPropertyPage(ref Guid page, VSPROPSHEETPAGE[] propertyPage)
        {
            return -2147467263;
        }

        /// <summary>
        /// Asks the resolver for its state each time Visual Studio queries the command.
        /// </summary>
        private sealed class ResolvedMenuCommand : MenuCommand
        {
            private readonly ExtensionPackage package;
            private readonly CommandType commandType;

            public ResolvedMenuCommand(ExtensionPackage package, CommandType commandType, Action handler, CommandID id)
                : base((sender, e) => handler(), id)
            {
                this.package = package;
                this.commandType = commandType;
            }

            public override int OleStatus
            {
                get
                {
                    // A command of no type (such as the toolbox's) is always offered.
                    if (this.commandType != null)
                    {
                        CommandState state = this.package.CreateCommandStateResolver().GetCommandState(this.commandType);
                        this.Visible = state.Visible;
                        this.Enabled = state.Enabled;
                    }
                    return base.OleStatus;
                }
            }
        }
    }
}
