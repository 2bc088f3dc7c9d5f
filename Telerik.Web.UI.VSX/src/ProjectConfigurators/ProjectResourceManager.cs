/*
 * Copies resource folders from an assembly folder into a project, one resource at a time, choosing
 * per resource how much to copy and then turning the file manager's counters into a summary log
 * entry. Two log services are involved: the wizard's shared one receives the summaries, while a
 * private one is handed to the file manager so its counts cover only the resource just copied.
 * LogCopyResource resets that private log after each resource, so the copy-then-log order must
 * hold for the counts to stay per resource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Helpers;
using Telerik.VSX.WizardEngine.Wrappers;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    /// <summary>
    /// Serves as a decorator class for the ProjectFileManager class
    ///  that tailors it to the specific needs of the RadControls project configuration
    /// </summary>
    internal class ProjectResourceManager
    {
        /// <summary>
        /// Base folder that each resource's BinRelativePath is combined with to form the copy
        /// source.
        /// </summary>
        private string assemblyFolderPath;
        private IProjectWrap project;
        private LogService logService;
        private LogService fileManagerLogService;
        private IProjectFileManager fileManager;

		private const string ResourceLogTitle = "Resource";
        private const string ResourceLogDetail = "Copy {0} files.";
        private const string ResourceLogWarningDetail = "Failed to copy some of the {0} files.";

        public ProjectResourceManager(WizardContext wizardContext, IProjectWrap projectWrap, string assemblyFolderPath)            
        {
            this.project = projectWrap;
            this.assemblyFolderPath = assemblyFolderPath;

            this.logService = wizardContext.LogService;
            // Must exist before CreateFileManager is called below, since it is passed in; that
            // virtual call runs inside this constructor, so an override executes before any
            // derived constructor body.
            this.fileManagerLogService = new LogService(wizardContext.DTE);

            fileManager = this.CreateFileManager(fileManagerLogService, this.project);
        }

        #region Public methods
        /// <summary>
        /// Copies the resources (files and folders) specified in the resourceInfo.xml file
        /// from the Redist folder to the project.
        /// </summary>        
        public void CopyResources(IList<ProjectResourceInfo> resourcesToCopy)
        {
            if (resourcesToCopy == null)
            {
                throw new ArgumentNullException("resourcesToCopy");
            }

            foreach (ProjectResourceInfo resourceInfo in resourcesToCopy)
            {
                // An empty CopyConditionFilePath means copy unconditionally; otherwise the
                // resource is skipped entirely, with no log entry, when that file is absent from
                // the project.
                if (String.IsNullOrEmpty(resourceInfo.CopyConditionFilePath) ||
                    fileManager.ProjectFileExists(resourceInfo.CopyConditionFilePath)) //only perform copy if the project contains specific project file, otherwise skip the copy of the resources
                {
                    string sourcePath = Path.Combine(this.assemblyFolderPath, resourceInfo.BinRelativePath);

                    try
                    {
                        // A Condition value not listed here copies nothing but still reaches the
                        // logging in finally.
                        switch (resourceInfo.Condition)
                        {
                            case ResourceCopyStrategy.ExistingFiles:
                                {
                                    fileManager.UpdateDirectoryContents(sourcePath, resourceInfo.ProjectRelativePath);
                                    break;
                                }
                            case ResourceCopyStrategy.CopyEverything:
                                {
                                    fileManager.CopyDirectoryContents(sourcePath, resourceInfo.ProjectRelativePath);
                                    break;
                                }
                            case ResourceCopyStrategy.ExistingSubDirectories:
                                {
                                    // This strategy only acts when the target folder already
                                    // exists in the project; otherwise nothing is copied.
                                    if (fileManager.ProjectDirectoryExists(resourceInfo.ProjectRelativePath))
                                    {
										fileManager.CopyExistingSubDirectories(sourcePath,
											resourceInfo.ProjectRelativePath, false);
                                    }
                                    break;
                                }
                        }
                    }
                    catch (DirectoryNotFoundException)
                    {
                        // A missing folder only skips this resource; finally still logs it, and
                        // any other exception propagates after that log.
                        continue;
                    }
                    finally
                    {
                        this.LogCopyResource(resourceInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Can be overriden to specify a different IProjectFileManager concrete class if so desired
        /// </summary>
        protected virtual IProjectFileManager CreateFileManager(LogService logService, IProjectWrap projectWrap)
        {
            return new ProjectFileManager(projectWrap, logService);
        }
        #endregion
		
		#region Logging
        private void LogCopyResource(ProjectResourceInfo resource)
        {
            LogService.MainLogData mainLogData = this.fileManagerLogService.GetMainLogData();
            // Three outcomes: no warnings and at least one success give one success entry; any
            // warning forwards each warning plus a summary warning, e.g. 2 warnings produce 3
            // entries; zero of both logs nothing.
            if (mainLogData.Warnings == 0 && mainLogData.Succeeded > 0)
            {
                this.logService.Success(this.project.ProjectName, ResourceLogTitle, String.Format(ResourceLogDetail, resource.Name));
            }
            else if (mainLogData.Warnings > 0)
            {
                var warningLogItems = from LogItem li in this.fileManagerLogService.LogItems
                                      where li.LogItemType == LogItemType.Warning
                                      select li;

                foreach (LogItem logItem in warningLogItems)
                {
                    this.logService.Warning(this.project.ProjectName, logItem.Title, logItem.Details);
                }

                this.logService.Warning(this.project.ProjectName, ResourceLogTitle, String.Format(ResourceLogWarningDetail, resource.Name));
            }

            // Clears the counters so the next resource's summary starts from zero.
            this.fileManagerLogService.Reset();
        }
		#endregion
    }
}
