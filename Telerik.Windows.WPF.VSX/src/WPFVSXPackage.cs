/*
 * Registers the WPF suite's commands when Visual Studio sites the package, then starts the online
 * update check. At each status query the package builds a new CommandStateResolver for the first
 * selected project, so the shown commands track the current selection. Wizard commands build a new
 * StreamlinedProjectConfiguration per run, and the scenario commands build a WPF wizard context at
 * run time.
 */
using System;
using Telerik.VSX.CommandStateResolving;
using Telerik.WizardFramework;
using Telerik.Windows.WPF.VSX.Helpers;
using Telerik.Windows.WPF.VSX.ProjectConfigurators;
using Telerik.Windows.WPF.VSX.TemplateProcessing;

namespace Telerik.Windows.WPF.VSX
{
    /// <summary>
    /// The package Visual Studio loads for the WPF suite: it registers the product's
    /// commands, each shown as the command-state resolver tells for the selected project, and
    /// checks online for a newer version.
    /// </summary>
    public sealed class WPFVSXPackage : ExtensionPackage
    {
        protected override void Initialize()
        {
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertMain, CommandType.ConvertMain, () => Configuration().StartConvertWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertContext, CommandType.ConvertContext, () => Configuration().StartConvertWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureMain, CommandType.ConfigureMain, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureContext, CommandType.ConfigureContext, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeMain, CommandType.UpgradeMain, () => Configuration().StartUpgradeWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeContext, CommandType.UpgradeContext, () => Configuration().StartUpgradeWizard());
            // Both scenario commands use the same method, differing only in id and command type,
            // which the resolver checks separately.
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioMain, CommandType.CreateScenarioMain, StartScenarioWizard);
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioContext, CommandType.CreateScenarioContext, StartScenarioWizard);
            // A null command type bypasses the resolver, leaving the toolbox command visible and
            // enabled even with nothing selected.
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureToolbox, null, () => new WPFToolboxConfigurator(ServiceProvider).ConfigureToolbox());

            // Called last, after every command is registered with the menu command service.
            UpdateCheckLauncher.CheckForUpdates(ServiceProvider);
        }

        protected override CommandStateResolver CreateCommandStateResolver()
        {
            // A supported project not yet using the product shows only the convert commands; one
            // that uses it shows the configure, upgrade and scenario commands; with no project,
            // every typed command is hidden.
            return new CommandStateResolver(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider));
        }

        private void StartScenarioWizard()
        {
            // Starts the scenario manager for the first selected project with an empty property
            // dictionary and a null second argument, so nothing is preset.
            new WPFScenarioManager(new WPFWizardContext(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider), ServiceProvider)).Start(new PropertyDataDictionary(), null);
        }

        private StreamlinedProjectConfiguration Configuration()
        {
            return new StreamlinedProjectConfiguration(ServiceProvider);
        }
    }

    /// <summary>
    /// The package's command set and command ids.
    /// </summary>
    internal static class PkgCmdIDList
    {
        public static readonly Guid CommandSet = new Guid("8e2f6d14-5b3a-4c9e-a1d7-2f0b9c6e4a53");

        public const int cmdidConvertMain = 0x0100;
        public const int cmdidConvertContext = 0x0101;
        public const int cmdidConfigureMain = 0x0102;
        public const int cmdidConfigureContext = 0x0103;
        public const int cmdidUpgradeMain = 0x0104;
        public const int cmdidUpgradeContext = 0x0105;
        public const int cmdidConfigureToolbox = 0x0106;
        public const int cmdidCreateScenarioMain = 0x0107;
        public const int cmdidCreateScenarioContext = 0x0108;
    }
}
