/*
 * Decides whether the web extension's menu commands are visible and enabled, on top of the base
 * resolver's rules. Web-specific commands reuse the base rule of their generic configure or
 * convert command. Convert commands are also split by whether the project is a web site or a web
 * application. Web site projects get a reference monitor, and their supported and Telerik-enabled
 * flags are cached until a reference change invalidates them; other projects ask the project
 * wrapper on every read. Upgrade commands are disabled for Sitefinity projects, and
 * create-scenario commands need a Telerik-enabled project and a selection outside ASP.NET special
 * folders.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Telerik.VSX;
using Telerik.VSX.CommandStateResolving;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Internal;
using Telerik.VSX.Helpers;

namespace Telerik.Web.UI.VSX.CommandStateResolving
{
    internal class WebCommandStateResolver : CommandStateResolver
    {
        public WebCommandStateResolver(IProjectWrapUIComponents project) : base(project)
        {
            this.solutionExplorer = new SolutionExplorerWrap(project.DteProject.DTE);
            this.projectReferenceMonitor = CreateProjectReferenceMonitor();
            if (this.projectReferenceMonitor != null)
            {
                this.projectReferenceMonitor.ReferencesChanged += ProjectReferenceMonitor_ReferencesChanged;
            }
        }

        protected override bool IsSupportedProject
        {
            get
            {
                if (projectReferenceMonitor == null)
                {
                    return Project.IsSupportedProject;
                }

                // The flags are recomputed from the project only when valid is false, which is the
                // case on the first read and after each reference change.
                EnsureValid();

                return isSupportedProject;
            }
        }

        protected override bool IsTelerikEnabled
        {
            get
            {
                if (projectReferenceMonitor == null)
                {
                    return Project.IsTelerikEnabled;
                }

                EnsureValid();

                return isTelerikEnabled;
            }
        }
        /// <summary>
        /// Starts from the base state and only changes Enabled on visible commands, so a hidden
        /// command keeps whatever Enabled value the base gave it.
        /// </summary>
        public override CommandState GetCommandState(CommandType commandType)
        {
            var commandState = base.GetCommandState(commandType);
            if (commandState.Visible)
            {
                if (commandType == CommandType.UpgradeMain || commandType == CommandType.UpgradeContext)
                {
                    commandState.Enabled = !IsSitefinityProject();
                }
            }

            if (commandState.Visible)
            {
                if (commandType == CommandType.CreateScenarioContext || commandType == CommandType.CreateScenarioMain)
                {
                    // Goes through the IsTelerikEnabled override above, so for web sites the
                    // cached value is used here.
                    commandState.Enabled = IsTelerikEnabled && !IsUnderSpecialFolder();
                }
            }

            return commandState;
        }

        /// <summary>
        /// Each web command takes the base visibility of its generic counterpart. For example,
        /// ConvertSiteMain is visible only when ConvertMain would be and the project kind is
        /// WebSite, while ConvertAppMain needs WebApplication instead.
        /// </summary>
        protected override bool CheckIsCommandVisible(CommandType commandType)
        {
            if (commandType == WebCommandType.ConfigureProjectMain)
            {
                return base.CheckIsCommandVisible(CommandType.ConfigureMain);
            }

            if (commandType == WebCommandType.ConfigureProjectContext)
            {
                return base.CheckIsCommandVisible(CommandType.ConfigureContext);
            }

            if (commandType == WebCommandType.ConvertSiteMain)
            {
                return base.CheckIsCommandVisible(CommandType.ConvertMain) && IsSite();
            }

            if (commandType == WebCommandType.ConvertSiteContext)
            {
                return base.CheckIsCommandVisible(CommandType.ConvertContext) && IsSite();
            }

            if (commandType == WebCommandType.ConvertAppMain)
            {
                return base.CheckIsCommandVisible(CommandType.ConvertMain) && IsWebApp();
            }

            if (commandType == WebCommandType.ConvertAppContext)
            {
                return base.CheckIsCommandVisible(CommandType.ConvertContext) && IsWebApp();
            }

            if (commandType == CommandType.CreateScenarioContext)
            {
                return base.CheckIsCommandVisible(CommandType.CreateScenarioContext);
            }

            return base.CheckIsCommandVisible(commandType);
        }

        /// <summary>
        /// Returns false when nothing is selected in Solution Explorer, so an empty selection does
        /// not block create-scenario commands; otherwise the selected item's relative path is
        /// tested.
        /// </summary>
        private bool IsUnderSpecialFolder()
        {
            if (!solutionExplorer.ProjectItemSelected)
            {
                return false;
            }

            ProjectItemWrap selectedProjectItem = solutionExplorer.SelectedProjectItem;
            if (AspNetSpecialFolders.IsUnderSpecialFolder(selectedProjectItem.RelativePath))
            {
                return true;
            }
            return false;
        }

        private bool IsSitefinityProject()
        {
            return ProjectWrap.CheckIsSitefinityProject(Project);
        }

        /// <summary>
        /// Only marks the cache stale; the flags are read again lazily on the next property access,
        /// not here.
        /// </summary>
        private void ProjectReferenceMonitor_ReferencesChanged(object sender, ReferenceChangedEventArgs e)
        {
            Trace.TraceInformation("A reference ({0}) just changed ({1}), invalidating...", e.AssemblyInformation, e.Change);
            Trace.Flush();

            Invalidate();
        }

        private void Invalidate()
        {
            valid = false;
        }

        private void EnsureValid()
        {
            if (valid)
            {
                return;
            }

            isSupportedProject = Project.IsSupportedProject;
            isTelerikEnabled = Project.IsTelerikEnabled;

            valid = true;
        }

        /// <summary>
        /// Only web site projects get a monitor. For any other kind this returns null, no handler
        /// is attached, and both flag properties fall through to the project wrapper.
        /// </summary>
        private IProjectReferenceMonitor CreateProjectReferenceMonitor()
        {
            if (IsSite())
            {
                return new WebSiteProjectReferenceMonitor(Project);
            }

            return null; 
        }

        private bool IsSite()
        {
            return ((IProjectWrap)Project).ProjectKind == WebProjectKind.WebSite;
        }

        private bool IsWebApp()
        {
            return ((IProjectWrap)Project).ProjectKind == WebProjectKind.WebApplication;
        }

        private IProjectReferenceMonitor projectReferenceMonitor;
        private bool isSupportedProject;
        private bool isTelerikEnabled;

        /// <summary>
        /// False until EnsureValid first runs, and again after each reference change; while it is
        /// true, isSupportedProject and isTelerikEnabled are current.
        /// </summary>
        private bool valid;
        private SolutionExplorerWrap solutionExplorer;
    }
}
