/*
 * Shows facts about the main assembly named by the LoadInformation property. InitModel resolves
 * the value through the assembly factory and formats the assembly's name, version and location
 * into the model's text. InitUI then copies that text into a label that fills the control, and
 * ReInit runs both steps in that order.
 */
using System.Windows.Forms;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Tells about the assembly of the LoadInformation input (the load information of a
    /// distribution's main assembly): its name, version and where it is loaded from; shown again
    /// each time the page syncs its fields. It outputs nothing.
    /// </summary>
    public class AssemblyInformationBlock : WizardControl<AssemblyInformationBlockModel, AssemblyInformationBlockUI>
    {
        public const string LoadInformationPropertyName = "LoadInformation";

        private const string NoAssemblyText = "No assembly chosen.";
        private const string InformationFormat = "Assembly: {0}\r\nVersion: {1}\r\nLocation: {2}";
        private const string GacLocation = "Global Assembly Cache";

        public AssemblyInformationBlock(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public override object GetPropertyValue(string propertyName)
        {
            return null;
        }

        /// <summary>
        /// The model goes first because InitUI only copies Model.Text into the label.
        /// </summary>
        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.InitModel(allPropertyValues, context);
            this.InitUI();
        }

        protected override IWizardControlModel CreateModel()
        {
            return new AssemblyInformationBlockModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new AssemblyInformationBlockUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            PropertyData loadInformation;
            // The default is set before any check, so on ReInit a missing, empty or non-string
            // value, or an assembly that is not Valid, replaces any earlier text instead of
            // leaving it.
            this.Model.Text = NoAssemblyText;
            // The "as string" test makes a non-string value count as empty, so the cast below only
            // runs on a non-empty string.
            if (allPropertyValues.TryGetValue(LoadInformationPropertyName, out loadInformation) && !string.IsNullOrEmpty(loadInformation.Value as string))
            {
                AssemblyWrap assembly = AssemblyWrapFactory.Instance.GetAssembly((string)loadInformation.Value);
                if (assembly.Valid)
                {
                    string location = assembly.Type == AssemblyWrapType.GAC ? GacLocation : assembly.LoadInformation;
                    this.Model.Text = string.Format(InformationFormat, assembly.AssemblyName.Name, assembly.AssemblyName.Version, location);
                }
            }
        }

        protected override void InitUI()
        {
            this.UI.SetText(this.Model.Text);
        }
    }

    public class AssemblyInformationBlockModel : IWizardControlModel
    {
        public string Text { get; set; }
    }
}

namespace Telerik.VSX.Controls.UI
{
    /// <summary>
    /// A few lines of text.
    /// </summary>
    public class AssemblyInformationBlockUI : ScenarioWizardControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill };

        public AssemblyInformationBlockUI()
        {
            // The height is fixed at 60; the docked label fills it, and the text it shows runs to
            // three lines.
            this.Height = 60;
            this.Controls.Add(this.label);
        }

        public void SetText(string text)
        {
            this.label.Text = text;
        }
    }
}
