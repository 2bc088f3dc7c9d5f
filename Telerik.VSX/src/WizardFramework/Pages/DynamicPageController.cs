using System;
using System.Collections.Generic;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Helpers;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardFramework.Pages
{
    /// <summary>
    /// A page built from a scenario file's page: one wizard control per field. Each control gets
    /// the gathered values its Input arguments name, under the arguments' property names, and
    /// writes its Output arguments into the page's data. The page is valid when all its controls
    /// are.
    /// </summary>
    internal class DynamicPageController : WizardPageController<DynamicPageUI>
    {
        private readonly List<KeyValuePair<FieldInfo, IWizardControl>> controls = new List<KeyValuePair<FieldInfo, IWizardControl>>();
        private IPropertyDataDictionary allGatheredData;

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardContext, allGatheredData);
            this.allGatheredData = allGatheredData;
            this.UI.SetTitle(pageDefinition.Title);

            if (this.controls.Count == 0)
            {
                this.CreateControls(((PageInfo)pageDefinition).Fields);
            }
            else
            {
                this.ReInitControls(null);
            }
            this.UpdateState();
        }

        public override void PostAddToControls()
        {
            foreach (KeyValuePair<FieldInfo, IWizardControl> control in this.controls)
            {
                control.Value.PostAddToControls();
            }
        }

        public override StopProcessingResult StopProcessing(bool force)
        {
            foreach (KeyValuePair<FieldInfo, IWizardControl> control in this.controls)
            {
                StopProcessingResult result = control.Value.StopProcessing();
                if (result != StopProcessingResult.OK)
                {
                    return result;
                }
            }
            return StopProcessingResult.OK;
        }

        public override IPropertyDataDictionary GetData()
        {
            IPropertyDataDictionary data = new PropertyDataDictionary();
            foreach (KeyValuePair<FieldInfo, IWizardControl> control in this.controls)
            {
                control.Value.PopulateCollectedValues(data);
            }
            return data;
        }

        protected override DynamicPageUI CreateUI()
        {
            return new DynamicPageUI();
        }

        private void CreateControls(IList<FieldInfo> fields)
        {
            foreach (FieldInfo field in fields)
            {
                IWizardControl control = CreateControl(field);
                control.CreateChildren();
                // A field that asks for a sync as it initialises (e.g. AssemblyInformationBlock)
                // has the fields before it given their input again.
                if (control is ISyncInitiator)
                {
                    ((ISyncInitiator)control).SyncNeeded += this.Control_SyncNeeded;
                }
                control.Init(this.GetControlInput(field, this.GetCurrentData()), this.WizardContext);
                control.ValidStateChanged += this.Control_StateChanged;
                control.BusyStateChanged += this.Control_StateChanged;
                this.controls.Add(new KeyValuePair<FieldInfo, IWizardControl>(field, control));
            }

            // The fields' UIs dock to the top; docking stacks the last added control first, so the
            // fields are added from the last to the first to stand in the file's order.
            for (int i = this.controls.Count - 1; i >= 0; i--)
            {
                this.UI.AddControl(this.controls[i].Value);
                this.controls[i].Value.UI.PostAddToParent();
            }
        }

        private static IWizardControl CreateControl(FieldInfo field)
        {
            Type controlType;
            if (WizardControlResolver.Instance.WizardControls.TryGetValue(field.Editor.Type, out controlType))
            {
                return (IWizardControl)Activator.CreateInstance(controlType, field);
            }
            return new CustomWizardControl(field);
        }

        /// <summary>
        /// The values named by the field's Input arguments, each under its property name.
        /// </summary>
        private IPropertyDataDictionary GetControlInput(FieldInfo field, IPropertyDataDictionary data)
        {
            List<IArgument> arguments = new List<IArgument>(field.Input.ToArray());
            IPropertyDataDictionary filteredData = new DataFilterer(data).GetFilteredData(arguments);
            IPropertyDataDictionary input = new PropertyDataDictionary();
            foreach (IArgument argument in arguments)
            {
                if (filteredData.ContainsKey(argument.Name))
                {
                    input[argument.PropertyName] = filteredData[argument.Name];
                }
            }
            return input;
        }

        /// <summary>
        /// Gives every control but the initiator its input again, from the gathered data with this
        /// page's current values over it.
        /// </summary>
        private void ReInitControls(IWizardControl initiator)
        {
            IPropertyDataDictionary data = this.GetCurrentData();
            foreach (KeyValuePair<FieldInfo, IWizardControl> control in this.controls)
            {
                if (control.Value != initiator)
                {
                    control.Value.ReInit(this.GetControlInput(control.Key, data), this.WizardContext);
                }
            }
        }

        /// <summary>
        /// The gathered data with the values of this page's fields made so far over it.
        /// </summary>
        private IPropertyDataDictionary GetCurrentData()
        {
            IPropertyDataDictionary data = new PropertyDataDictionary();
            Dispatcher.MergePropertyData(data, this.allGatheredData);
            Dispatcher.MergePropertyData(data, this.GetData());
            return data;
        }

        private void UpdateState()
        {
            bool valid = true;
            bool busy = false;
            foreach (KeyValuePair<FieldInfo, IWizardControl> control in this.controls)
            {
                valid &= control.Value.IsValid;
                busy |= control.Value.IsBusy;
            }
            this.SetValidState(valid);
            this.SetBusyState(busy);
        }

        private void Control_StateChanged(object sender, EventArgs e)
        {
            this.UpdateState();
        }

        private void Control_SyncNeeded(object sender, EventArgs e)
        {
            this.ReInitControls((IWizardControl)sender);
        }
    }
}
