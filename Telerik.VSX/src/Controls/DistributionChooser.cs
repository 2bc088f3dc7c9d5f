using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardFramework;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// A drop-down of the product's installed distributions that suit the target framework (the
    /// TargetFramework input, else the wizard project's). An item's value is the load information
    /// of the distribution's main assembly, output as SelectedLoadInformation; a SelectedValue
    /// input preselects it, else the newest listed distribution is preselected. The last entry,
    /// Browse, lets the user pick the main assembly's file; the product's user settings remember it,
    /// and its searcher lists that build in later wizards.
    /// </summary>
    public abstract class DistributionChooser : ComboBox
    {
        public const string SelectedLoadInformationPropertyName = "SelectedLoadInformation";
        private const string TargetFrameworkPropertyName = "TargetFramework";
        private const string BrowseItemText = "Browse...";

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
            IList<DistributionToken> distributions = FilteredDistributionFetcher.GetFilteredDistributions(this.CreateDistributionSearcher(), this.CreateDistributionFilter());
            foreach (DistributionToken distribution in distributions)
            {
                items.Add(new ListModelItem { Text = distribution.Title, Value = distribution.GetLoadInformation() });
            }
            var newest = new List<DistributionToken>(distributions);
            this.CreateUpdateCheckerDistributionFilter().ApplyTo(newest);
            if (string.IsNullOrEmpty(this.Model.SelectedItemValue) && newest.Count > 0)
            {
                this.Model.SelectedItemValue = newest[0].GetLoadInformation();
            }
            items.Add(new ListModelItem { Text = BrowseItemText });
            this.SetListModelItems(items);
        }

        /// <summary>
        /// The Browse entry's handler goes before the combo box's own, so the selection it leaves
        /// is the one the model takes.
        /// </summary>
        protected override IWizardControlUI CreateUI(string typeName)
        {
            IWizardControlUI ui = base.CreateUI(typeName);
            ((ComboBoxUI)ui).SelectionChanged += this.UISelectionChanged;
            return ui;
        }

        /// <summary>
        /// Browse: a picked file that the product supports becomes the selected item, with its path
        /// as the load information, added unless the list holds it, and is stored as the product's
        /// last selected assembly; otherwise the selection stays as it was.
        /// </summary>
        private void UISelectionChanged(object sender, EventArgs e)
        {
            if (this.UI.SelectedText != BrowseItemText)
            {
                return;
            }
            using (var dialog = new OpenFileDialog { Filter = this.GetMainAssemblyFileName() + "|" + this.GetMainAssemblyFileName() })
            {
                if (dialog.ShowDialog() == DialogResult.OK && this.CheckIfAssemblyIsSupported(dialog.FileName))
                {
                    ((WizardContextUIComponentsBase)this.WizardContext).Configuration.UserSettings.LastSelectedMiscAssembly = dialog.FileName;
                    ListModelItem item = this.Model.Items.FirstOrDefault(listed => string.Equals(listed.Value, dialog.FileName, StringComparison.OrdinalIgnoreCase));
                    if (item == null)
                    {
                        DistributionToken distribution = this.CreateDistributionSearcher().DistributionTokenFactory.CreateToken(new[] { dialog.FileName }, DistributionKind.Dev);
                        item = new ListModelItem { Text = distribution.Title, Value = dialog.FileName };
                        this.Model.Items.Insert(this.Model.Items.Count - 1, item);
                    }
                    this.Model.SelectedItemText = item.Text;
                    this.Model.SelectedItemValue = item.Value;
                }
            }
            this.RefreshUI();
        }
    }
}
