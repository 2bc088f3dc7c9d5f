/*
 * Installs WPF toolbox items with assembly-folder registration switched on. After each assembly is
 * registered, it writes a marker value under that registration key. It unregisters only keys that
 * carry the marker, so entries without it are left in place.
 */
namespace Telerik.Windows.WPF.VSX.Update {
    using System;
    using System.Collections.Generic;
    using EnvDTE;
    using Telerik.VSX;
    using Telerik.VSX.Internal;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.Update;

    internal class WPFToolboxInstaller : ToolboxInstaller
    {
        private const string ComparisonFlag = "WPFControls";

        public WPFToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFrameworkVersion, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder)
            : base(dte, tabName, categoriesFormatString, targetFrameworkVersion, assemblies, serviceProvider, distributionFolder)
        {
        }

        protected override bool ShouldRegisterAssemblyFoldersEx
        {
            get
            {
                return true;
            }
        }

        protected override string ProductName
        {
            get
            {
                return "RadControls for WPF";
            }
        }

        protected override void AfterRegisterAssembly(string registrationKey)
        {
            base.AfterRegisterAssembly(registrationKey);
            // The marker is written only after base registration, and only its presence is tested
            // below; the stored "1" itself is not read.
            this.RegistryToolBoxHive.SetValue(registrationKey, ComparisonFlag, "1");
        }

        protected override bool UnregisterAssemblyCondition(string registrationKeyPath)
        {
            // A null read means the marker is absent, so the key is kept.
            return this.RegistryToolBoxHive.GetValue(registrationKeyPath, ComparisonFlag) != null;
        }
    }
}
