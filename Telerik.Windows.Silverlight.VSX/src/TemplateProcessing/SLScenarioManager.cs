/*
 * Runs item scenario wizards for Silverlight. Construction fills the control resolver and keeps
 * the context, which the WizardContext override exposes to the base manager. The data collector
 * factory pairs a scenario wizard form with the configured control scenarios folder. A private
 * helper picks a distribution for the context's target framework.
 */
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.Windows.Silverlight.VSX.Helpers;
using Telerik.VSX.Helpers;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework.UI;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.Silverlight.VSX.TemplateProcessing
{	
	internal class SLScenarioManager : ScenarioManager
	{
		private	const string ErrorMessageTitle = "Unable to launch item template wizard";

		private const string ProjectItemNotInProjectMessage = "Scenario wizard not available. The selected folder is not part of the project.";

		private WizardContextUIComponentsBase wizardContext;

		public SLScenarioManager(WizardContextUIComponentsBase context)
		{	
			// The resolver is filled on every construction, before the context is stored.
			SLControlResolverPopulator.PopulateControlResolver();
			this.wizardContext = context;		
		}

		protected override WizardContext WizardContext
		{
			get
			{
				return this.wizardContext;
			}
		}

		protected override ScenarioWizardDataCollector CreateControlTemplateWizardDataCollector()
		{
			IWizardUI wizardForm = WizardForm.Create("Scenario Wizard", Properties.Resources.AddScenario, Properties.Resources.WizardFormBackground, this.WizardContext.DTE);
			// The form is created first and handed to the collector, together with the context and
			// the control scenarios folder from the context's configuration.
			return new ScenarioWizardDataCollector(this.WizardContext, this.wizardContext.Configuration.ControlScenariosFolderPath, wizardForm);
		}


		/// <summary>
		/// Returns the load information of the first distribution left after filtering for the
		/// context's target framework, or an empty string when none match. "First" means first in
		/// the order the fetcher returns.
		/// </summary>
		private static string GetLatestDistribution(WizardContext context)
		{
			SLDistributionSearcher distributionSearcher = new SLDistributionSearcher();
			TargetFramework targetFramework = context.GetTargetFramework();
			SLConvertDistributionFilter distributionFilter = new SLConvertDistributionFilter(targetFramework);
			IList<DistributionToken> dists = FilteredDistributionFetcher.GetFilteredDistributions(distributionSearcher, distributionFilter);
			
			if (dists.Count > 0)
			{
				return dists[0].GetLoadInformation();
			}

			return string.Empty;
		}

	}
}
