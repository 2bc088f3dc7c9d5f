using System.Collections.Generic;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// A drop-down of the product's installed distributions that suit the target framework (the
    /// TargetFramework input, else the wizard project's). An item's value is the load information
    /// of the distribution's main assembly, output as SelectedLoadInformation; a SelectedValue
    /// input preselects it.
    /// </summary>
    public abstract class DistributionChooser : ComboBox
    {
        public const string SelectedLoadInformationPropertyName = "SelectedLoadInformation";
        private const string TargetFrameworkPropertyName = "TargetFramework";

        protected DistributionChooser(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public new DistributionChooserModel Model
        {
            get { return (DistributionChooserModel)base.Model; }
        }

        protected WizardContext WizardContext { get; private set; }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == SelectedLoadInformationPropertyName)
            {
                return this.Model.SelectedLoadInformation;
            }
            if (propertyName == TargetFrameworkPropertyName)
            {
                return this.Model.TargetFramework;
            }
            return base.GetPropertyValue(propertyName);
        }

        protected abstract DistributionSearcher CreateDistributionSearcher();

        protected abstract CompositeFilter CreateDistributionFilter();

        protected abstract CompositeFilter CreateUpdateCheckerDistributionFilter();

        protected abstract string GetMainAssemblyFileName();

        /// <summary>
        /// Whether an assembly file the user picked can be used.
        /// </summary>
        protected virtual bool CheckIfAssemblyIsSupported(string selectedFile)
        {
            return true;
        }

        protected override IWizardControlModel CreateModel()
        {
            return new DistributionChooserModel();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.WizardContext = context;
            base.InitModel(allPropertyValues, context);
            PropertyData targetFramework;
            this.Model.TargetFramework = allPropertyValues.TryGetValue(TargetFrameworkPropertyName, out targetFramework) && targetFramework != null
                ? (TargetFramework)targetFramework.Value
                : context.GetTargetFramework();
            var items = new List<ListModelItem>();
            foreach (DistributionToken distribution in FilteredDistributionFetcher.GetFilteredDistributions(this.CreateDistributionSearcher(), this.CreateDistributionFilter()))
            {
                items.Add(new ListModelItem { Text = distribution.Title, Value = distribution.GetLoadInformation() });
            }
            this.SetListModelItems(items);
        }
    }
}
