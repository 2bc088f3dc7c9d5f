/*
 * Registers the Silverlight suite's commands when Visual Studio sites the package, then starts the
 * online update check. At each status query the package builds a new CommandStateResolver for the
 * first selected project, so the shown commands follow the current selection. Configuration
 * commands build a fresh StreamlinedProjectConfiguration for each run, while the scenario commands
 * go through StartScenarioWizard.
 */
using System;
using Telerik.VSX.CommandStateResolving;
using Telerik.Windows.Silverlight.VSX.Helpers;
using Telerik.Windows.Silverlight.VSX.ProjectConfigurators;
using Telerik.Windows.Silverlight.VSX.TemplateProcessing;
using Telerik.WizardFramework;

namespace Telerik.Windows.Silverlight.VSX
{
	/// <summary>
	/// The package Visual Studio loads for the Silverlight suite: it registers the product's
	/// commands, each shown as the shared CommandStateResolver tells for the selected project, then
	/// checks online for a newer version.
	/// </summary>
	public sealed class SilverlightVSXPackage : ExtensionPackage
	{
		protected override void Initialize()
		{
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertMain, CommandType.ConvertMain, () => Configuration().StartConvertWizard());
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertContext, CommandType.ConvertContext, () => Configuration().StartConvertWizard());
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureMain, CommandType.ConfigureMain, () => Configuration().StartConfigureWizard());
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureContext, CommandType.ConfigureContext, () => Configuration().StartConfigureWizard());
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeMain, CommandType.UpgradeMain, () => Configuration().StartUpgradeWizard());
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeContext, CommandType.UpgradeContext, () => Configuration().StartUpgradeWizard());
			// Both scenario commands share one method, which builds a wizard context for the first
			// selected project at the moment the command runs.
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioMain, CommandType.CreateScenarioMain, StartScenarioWizard);
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioContext, CommandType.CreateScenarioContext, StartScenarioWizard);
			// With a null command type the resolver is never consulted, so the toolbox command
			// stays visible and enabled whatever is selected.
			AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureToolbox, null, () => new SLToolboxConfigurator(ServiceProvider).ConfigureToolbox());

			UpdateCheckLauncher.CheckForUpdates(ServiceProvider);
		}

		protected override CommandStateResolver CreateCommandStateResolver()
		{
			// Convert is shown only for a supported project not yet using the product; configure,
			// upgrade and scenario commands only for one that does. With no selected project,
			// every typed command is hidden, and every shown command is also enabled.
			return new CommandStateResolver(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider));
		}

		/// <summary>
		/// The item scenario wizard for the first selected project, with nothing preselected.
		/// </summary>
		private void StartScenarioWizard()
		{
			SLWizardContext context = new SLWizardContext(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider), ServiceProvider);
			// An empty property dictionary and a null second argument start the scenario manager
			// with no preset data.
			new SLScenarioManager(context).Start(new PropertyDataDictionary(), null);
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
		public static readonly Guid CommandSet = new Guid("8e2b6d1a-4c7f-4b39-a0d5-2f61c9e3b757");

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
