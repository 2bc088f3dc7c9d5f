/*
 * A wizard combo box that lists the skins available for the project's main control assembly, led
 * by an empty choice. Skin names come from the project's skin packs for the assembly load
 * information found in the property dictionary. The model is filled during InitModel and again on
 * each ReInit, and the control's valid state follows whether items exist and one is selected. The
 * empty item's text comes from the ScenarioPageNoneItemText editor attribute and falls back to
 * "None".
 */
using System.Collections.Generic;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class AvailableSkinSelector : ComboBox
    {
        #region Public properties
        /// <summary>
        /// Gets the selected skin internal name
        /// </summary>
        public string SelectedSkinName
        {
            get
            {
                return Model.SelectedItemValue;
            }
        }

        /// <summary>
        /// Gets or sets the text to be used for the empty item
        /// </summary>
        public string EmptyItemText
        {
            get
            {
                return this.Model.EmptyItemText;
            }
            // Pushes the whole item list to the UI again, so a renamed empty item shows at once.
            set
            {
                this.Model.EmptyItemText = value;
                this.UI.SetItems(this.Model.Items);
            }
        }
        #endregion

        protected AvailableSkinSelectorModel Model
        {
            get
            {
                return (AvailableSkinSelectorModel)base.Model;
            }
        }

        public AvailableSkinSelector(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        /// <summary>
        /// A value is returned from the dictionary if it exists, otherwise the default value is returned
        /// </summary>
        public TValue GetValueOrDefault<TValue>(string key, IPropertyDataDictionary allPropertyValues, TValue defaultValue)
        {
            PropertyData propertyData;
            // A key that is present but holds null also returns defaultValue; a stored value of
            // another type makes the cast throw InvalidCastException.
            if (allPropertyValues.TryGetValue(key, out propertyData) && propertyData != null)
            {
                return (TValue)propertyData.Value;
            }
            return defaultValue;
        }

        public virtual void SetModelSkins(string mainLoadInformation, IProjectWrap project, Telerik.VSX.DistributionListing.Serialization.DistributionInfo distributionInfo)
        {
            ProjectSkinPackLister skinPackLister = new ProjectSkinPackLister(mainLoadInformation, project, distributionInfo);
            List<string> availableSkins = SkinAggregator.GetAvailableSkins(skinPackLister.SkinPacks);

            // The None entry is added only when at least one skin exists, so a project without
            // skins gets an empty list rather than a lone None.
            if (availableSkins.Count > 0)
            {
                availableSkins.Insert(0, "None");
            }

            SetModelItems(availableSkins);
            // When the first item's text is None, it is relabelled with the configured empty text,
            // e.g. the ScenarioPageNoneItemText attribute value.
            if (Model.Items.Count > 0 && Model.Items[0].Text == "None")
            {
                Model.Items[0].Text = EmptyItemText;
            }
        }

        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);
            PopulateSkins(allPropertyValues, context);
            RefreshUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.InitModel(allPropertyValues, context);
            // Must be set before PopulateSkins, because SetModelSkins copies this text into the
            // first item.
            EmptyItemText = WizardControlBase.SafeGetAttributeValue(base.FieldInfo.Editor.CustomAttributes, "ScenarioPageNoneItemText", "None");
            PopulateSkins(allPropertyValues, context);
            // A previously chosen skin is restored if one is stored; an empty or missing value
            // leaves the selection the model already has.
            string selectedSkin = GetValueOrDefault("SelectedValue", allPropertyValues, string.Empty);

            if (!string.IsNullOrEmpty(selectedSkin))
            {
                TrySetSelectedModelValue(selectedSkin);
            }

            Model.Label = Title;
        }

        protected override IWizardControlModel CreateModel()
        {
            return new AvailableSkinSelectorModel();
        }

        #region Private/Internal methods
        private void PopulateSkins(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            PropertyData propertyData;
            // Without a MainAssemblyLoadInformation entry, both the items and the valid state stay
            // unchanged. An empty load string keeps the old items but still recomputes validity.
            if (allPropertyValues.TryGetValue("MainAssemblyLoadInformation", out propertyData))
            {
                string loadInfo = (string)propertyData.Value;
                if (!string.IsNullOrEmpty(loadInfo))
                {
                    SetModelSkins(loadInfo, context.Project, context.DistributionInfo);
                }

                // Valid only when items exist and the selected value is non-empty; for example,
                // None plus two skins with an empty selected value is invalid.
                base.SetValidState(Model.Items.Count > 0 && !string.IsNullOrEmpty(Model.SelectedItemValue));
            }
        }
        #endregion

        private const string Title = "Skin:";
    }
}
