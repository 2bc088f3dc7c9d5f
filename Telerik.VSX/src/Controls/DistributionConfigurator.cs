/*
 * Builds a check-box list from the folder of a distribution's main assembly. InitModel loads the
 * main assembly from its load information, scans that folder's DLLs through an assembly filter,
 * and InitUI shows their short names with the main one checked. Model.Assemblies and the UI rows
 * share one order, so GetPropertyValue can map each checked row index back to its assembly's load
 * information. The filter defaults to a same-version test, and subclasses replace it through
 * GetAssemblyFilter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.VSX.Actions;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// The assemblies of the chosen distribution (the folder of its main assembly, the
    /// MainAssemblyLoadInformation input) that the assembly filter accepts, each with a check box,
    /// the main one checked; the checked ones are output as SelectedAssemblies (load information).
    /// </summary>
    public class DistributionConfigurator : WizardControl<DistributionConfiguratorModel, CheckedListUI>
    {
        public const string SelectedAssembliesPropertyName = "SelectedAssemblies";

        public DistributionConfigurator(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // The field is always valid, even with every box unchecked.
            this.SetValidState(true);
        }

        /// <summary>
        /// Accepts the assemblies of the main assembly's version: a distribution's own.
        /// </summary>
        protected IAssemblyFilter DistributionConstraints
        {
            // A new filter is built on each read and captures Model.MainAssembly at that moment,
            // so it must be read only after InitModel has set the main assembly.
            get { return new SameVersionFilter(this.Model.MainAssembly); }
        }

        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName != SelectedAssembliesPropertyName)
            {
                return null;
            }
            var selected = new List<string>();
            // Row indices equal positions in Model.Assemblies, because InitUI builds the rows in
            // that list's order.
            foreach (int index in this.UI.CheckedIndices)
            {
                selected.Add(this.Model.Assemblies[index].LoadInformation);
            }
            return selected;
        }

        protected virtual IAssemblyFilter GetAssemblyFilter()
        {
            return this.DistributionConstraints;
        }

        protected override IWizardControlModel CreateModel()
        {
            return new DistributionConfiguratorModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new CheckedListUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // Requires the MainAssemblyLoadInformation input to hold a string, since its Value is
            // cast directly.
            string mainLoadInformation = (string)allPropertyValues[UpdateReferencesAction.MainAssemblyLoadInformationKey].Value;
            this.Model.MainAssembly = AssemblyWrapFactory.Instance.GetAssembly(mainLoadInformation);
            this.Model.Title = SafeGetAttributeValue(this.FieldInfo.Editor.CustomAttributes, "Title", string.Empty);
            this.Model.Assemblies = new List<AssemblyWrap>();
            IAssemblyFilter filter = this.GetAssemblyFilter();
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(this.Model.MainAssembly.PhysicalPath), "*.dll"))
            {
                AssemblyWrap assembly = AssemblyWrapFactory.Instance.GetAssembly(file);
                if (filter.Accepts(assembly))
                {
                    this.Model.Assemblies.Add(assembly);
                }
            }
        }

        protected override void InitUI()
        {
            // If no listed assembly equals the main one, FindIndex gives -1, and SetItems then
            // checks every row.
            this.UI.SetItems(this.Model.Title, this.Model.Assemblies.ConvertAll(assembly => assembly.AssemblyName.Name), this.Model.Assemblies.FindIndex(assembly => assembly.Equals(this.Model.MainAssembly)));
        }

        private sealed class SameVersionFilter : IAssemblyFilter
        {
            private readonly AssemblyWrap mainAssembly;

            public SameVersionFilter(AssemblyWrap mainAssembly)
            {
                this.mainAssembly = mainAssembly;
            }

            public bool Accepts(AssemblyWrap assembly)
            {
                // Assemblies without a readable name are rejected. Any other assembly must match
                // the main assembly's full version exactly.
                return assembly.AssemblyName != null && assembly.AssemblyName.Version == this.mainAssembly.AssemblyName.Version;
            }
        }
    }

    public class DistributionConfiguratorModel : IWizardControlModel
    {
        public string Title { get; set; }

        public AssemblyWrap MainAssembly { get; set; }

        public List<AssemblyWrap> Assemblies { get; set; }
    }
}
