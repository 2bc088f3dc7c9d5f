using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// A warning on a wizard page, shown when the product's newest installed release is newer than
    /// every installed one that suits the target framework (the TargetFramework input, else the
    /// wizard project's). It names that release (NewVersion) and the framework it is built for, the
    /// revision of its version (NewTargetFrameworkAsString, e.g. "Silverlight 5.0"). It asks
    /// nothing of the user, so it is always valid, and gives no output.
    /// </summary>
    public abstract class TargetFrameworkChecker : WizardControlBase
    {
        private const string TargetFrameworkPropertyName = "TargetFramework";
        private const int WarningWidth = 520;
        private const int WarningHeight = 80;

        protected TargetFrameworkChecker(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            this.SetValidState(true);
        }

        protected Version NewVersion { get; private set; }

        protected string NewTargetFrameworkAsString { get; private set; }

        protected abstract string WarningMessage { get; }

        public override object GetPropertyValue(string propertyName)
        {
            return null;
        }

        protected abstract DistributionSearcher CreateDistributionSearcher();

        /// <summary>
        /// The installed distributions that suit the target framework.
        /// </summary>
        protected abstract CompositeFilter CreateDistributionFilter(TargetFramework targetFramework);

        protected override IWizardControlModel CreateModel()
        {
            return new TextLabelModel { Text = string.Empty, Width = WarningWidth, Height = WarningHeight };
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new TextLabelUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            PropertyData targetFramework;
            TargetFramework framework = allPropertyValues.TryGetValue(TargetFrameworkPropertyName, out targetFramework) && targetFramework != null
                ? (TargetFramework)targetFramework.Value
                : context.GetTargetFramework();
            IList<DistributionToken> newest = FilteredDistributionFetcher.GetFilteredDistributions(this.CreateDistributionSearcher(), new UpdateCheckerAssemblyFilter());
            IList<DistributionToken> suiting = FilteredDistributionFetcher.GetFilteredDistributions(this.CreateDistributionSearcher(), this.CreateDistributionFilter(framework));
            new LatestOnlyAssemblyFilter().Filter(suiting);
            if (newest.Count > 0 && (suiting.Count == 0 || UpdateChecker.GetRelease(newest[0].Version) > UpdateChecker.GetRelease(suiting[0].Version)))
            {
                this.NewVersion = UpdateChecker.GetRelease(newest[0].Version);
                // E.g. Silverlight50 gives "Silverlight 5.0".
                this.NewTargetFrameworkAsString = Regex.Replace(((TargetFramework)newest[0].Version.Revision).ToString(), @"^(\D+)(\d)(\d)$", "$1 $2.$3");
                ((TextLabelModel)this.Model).Text = this.WarningMessage;
            }
        }

        protected override void InitUI()
        {
            var model = (TextLabelModel)this.Model;
            var ui = (TextLabelUI)this.UI;
            ui.EnsureWidth(model.Width);
            ui.EnsureHeight(model.Height);
            ui.SetText(model.Text);
        }
    }
}
