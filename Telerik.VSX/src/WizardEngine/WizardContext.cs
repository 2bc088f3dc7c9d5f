/*
 * Base context handed to the wizard, bundling the Visual Studio automation object, the target
 * project and a service provider. DTE and the log service are fetched or created on first use and
 * then kept. The target framework comes from the constructor when one was given, and otherwise
 * from the project. Reinitialize switches the project and drops the explicit framework. Subclasses
 * can override most members, including CreateLogService and DistributionInfo.
 */
using System;
using System.IO;

using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

using EnvDTE;

using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// The context passed to the wizard process.
    /// </summary>
    public abstract class WizardContext : IWizardContext, Helpers.ILoggerContext
    {
        private DTE dte;
        private IProjectWrap project;
        private IServiceProvider serviceProvider;

        private bool targetFrameworkDetermined;
        private TargetFramework targetFramework;
        private Helpers.LogService logService;

        public WizardContext(IProjectWrap project, IServiceProvider serviceProvider)
        {
            this.project = project;
            this.serviceProvider = serviceProvider;

            // Without an explicit framework, GetTargetFramework asks the project on each call.
            this.targetFrameworkDetermined = false;
        }

        public WizardContext(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework)
            : this(project, serviceProvider)
        {
            this.targetFramework = targetFramework;
            this.targetFrameworkDetermined = true;
        }

        public virtual DTE DTE
        {
            get
            {
                // Fetched from the service provider on first use; a null result is requested again
                // on the next read.
                if (this.dte == null)
                    this.dte = this.GetService<DTE>();

                return this.dte;
            }
        }

        public IServiceProvider ServiceProvider
        {
            get { return this.serviceProvider; }
        }

        public virtual IProjectWrap Project
        {
            get { return this.project; }
        }

        public virtual Helpers.LogService LogService
        {
            get
            {
                if (this.logService == null)
                {
                    // CreateLogService is the hook that subclasses override; the protected setter
                    // lets them replace the instance directly.
                    this.logService = this.CreateLogService();
                }

                return this.logService;
            }
            protected set
            {
                this.logService = value;
            }
        }

        /// <summary>
        /// What the product's distributions hold besides their main assembly; null, so that a
        /// distribution is found from its main assembly's name alone.
        /// </summary>
        public virtual Telerik.VSX.DistributionListing.Serialization.DistributionInfo DistributionInfo
        {
            get { return null; }
        }

        public TService GetService<TService>()
        {
            // A service the provider lacks comes back as null for reference types; a service of
            // another type throws InvalidCastException.
            return (TService)this.ServiceProvider.GetService(typeof(TService));
        }

        public virtual string GetSelectedFolder()
        {
            SelectedItem item = this.GetSelectedItem();

            if (item != null && item.ProjectItem != null)
            {
                // EnvDTE indexes file names from 1; a file item's path is reduced to its folder,
                // while a folder item's path fails File.Exists and is returned unchanged.
                string fileName = item.ProjectItem.get_FileNames(1);

                if (File.Exists(fileName))
                {
                    fileName = Path.GetDirectoryName(fileName);
                }

                return fileName;
            }

            // Without a selected project item, the project folder is used, and an empty string
            // when there is no project either.
            if (this.Project != null)
            {
                return this.Project.ProjectFolderPath;
            }

            return string.Empty;
        }

        public SelectedItem GetSelectedItem()
        {
            // EnvDTE collections are 1-based, so this is the first selected item.
            return this.DTE.SelectedItems.Item(1);
        }

        public virtual TargetFramework GetTargetFramework()
        {
            if (this.targetFrameworkDetermined)
            {
                return this.targetFramework;
            }
            else
            {
                // No project and no explicit framework gives TargetFramework.Themed.
                if (this.Project == null)
                    return TargetFramework.Themed;

                return this.Project.TargetFramework;
            }
        }

        public virtual void Reinitialize(IProjectWrap project)
        {
            this.project = project;
            // The cached DTE and log service stay; only the project and the framework choice
            // change.
            this.targetFrameworkDetermined = false;
        }

        protected virtual Helpers.LogService CreateLogService()
        {
            return new Helpers.LogService(this.DTE);
        }
    }
}
