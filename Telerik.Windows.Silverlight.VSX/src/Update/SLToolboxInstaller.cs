/*
 * Installs Silverlight controls into the Visual Studio toolbox through the shared installer,
 * marking each registration so that later removals touch only keys carrying this product's marker.
 */
namespace Telerik.Windows.Silverlight.VSX.Update
{
    using System;
    using System.Collections.Generic;

    using Telerik.VSX.Internal;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.Update;
    using Telerik.Windows.Silverlight.VSX.Helpers;

    internal class SLToolboxInstaller : ToolboxInstaller
    {
        /// <summary>
        /// Value added to the toolbox installation keys to distinguish assemblies
        /// </summary>
        private const string ComparisonFlag = "SilverlightControls";

        public SLToolboxInstaller(
            EnvDTE.DTE dte,
            string tabName,
            string categoriesFormatString,
            TargetFramework targetFrameworkVersion,
            IList<AssemblyWrap> assemblies,
            IServiceProvider serviceProvider,
            string distributionFolder)
            : base(dte, tabName, categoriesFormatString, targetFrameworkVersion, assemblies, serviceProvider, distributionFolder)
        {
        }

        protected override bool ShouldRegisterAssemblyFoldersEx
        {
            get
            {
                // Registration under AssemblyFoldersEx is requested for this product
                // unconditionally.
                return true;
            }
        }

        protected override string ProductName
        {
            get
            {
                return "RadControls for Silverlight";
            }
        }

        protected override void AfterRegisterAssembly(string registrationKey)
        {
            base.AfterRegisterAssembly(registrationKey);
            // After the base registration, writes the marker value "1" under the new key;
            // UnregisterAssemblyCondition and Registry.CheckIsKeyValid look for this value name.
            this.RegistryToolBoxHive.SetValue(registrationKey, ComparisonFlag, "1");
        }

        protected override bool UnregisterAssemblyCondition(string registrationKeyPath)
        {
            // Only keys carrying the marker qualify for removal, whatever its value; keys without
            // it are left alone.
            return this.RegistryToolBoxHive.GetValue(registrationKeyPath, ComparisonFlag) != null;
        }
    }
}
