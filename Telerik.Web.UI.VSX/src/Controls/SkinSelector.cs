/*
 * A wizard page that lists skin packs, lets the user check packs and pick one default skin, and
 * hands both choices back to the wizard through GetPropertyValue. InitModel sets an empty starting
 * state, and ReInit rebuilds the packs from the wizard's property values and project before
 * RefreshUI pushes the model into the UI. UI events toggle a pack's Checked flag and recompute the
 * suggested skins, falling back to the "None" text when the current selection drops out. The page
 * is valid only while the lister has found at least one pack.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Controls.UI;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardFramework;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls
{
    /// <summary>
    /// Page for setting which skins to use in the telerik web application.
    /// </summary>
    internal class SkinSelector : WizardControl<SkinSelectorModel, SkinSelectorUI>
    {
        /// <summary>
        /// Names the wizard asks for in GetPropertyValue; DefaultSkinName is also read from the
        /// incoming values as the preselected skin on the first fill.
        /// </summary>
        const string DefaultSkinPropertyName = "DefaultSkinName";
        const string SelectedSkinAssemblyReferencesPropertyName = "SelectedSkinAssemblyReferences";
        
        public SkinSelector(FieldInfo fieldInfo)
			: base(fieldInfo)
		{
        }

        /// <summary>
        /// Returns the selected default skin, which may be the "None" text, or a new list of the
        /// checked packs' load information; any other name throws NotSupportedException.
        /// </summary>
        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == DefaultSkinPropertyName)
            {
                return Model.SelectedDefaultSkin;
            }
            else if (propertyName == SelectedSkinAssemblyReferencesPropertyName)
            {
                return GetCheckedAssemblies();
            }
            
            throw new System.NotSupportedException(propertyName);
        }

        /// <summary>
        /// The base ReInit runs first, then the model is rebuilt, and only then is the UI redrawn,
        /// because RefreshUI reads everything from the rebuilt model.
        /// </summary>
        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);

            ReInitModel(allPropertyValues, context);
            RefreshUI();
        }

        /// <summary>
        /// SelectedDefaultSkin starts at the "None" text, which is also the fallback value
        /// TrySetSelectedModelValue and RefreshSuggestedDefaultSkins use.
        /// </summary>
        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            Model.EmptyItemText = "None";
            Model.SkinPacks = new List<SkinPack>();
            Model.SelectedDefaultSkin = Model.EmptyItemText;
            Model.SuggestedDefaultSkins = new List<string>();
        }

        protected void ReInitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        { 
            // The selected skin is stored, the skin packs are recreated and the model is updated with the new packs
            string selectedModelValue = Model.SelectedDefaultSkin;
            // Only the first fill takes the preselected skin; later ones keep the user's choice.
            string preselectedSkinName = Model.SkinPacks.Count == 0 ? ExtractPreselectedSkin(allPropertyValues) : null;
            SkinPackLister lister = CreateSkinLister(allPropertyValues, context.Project, context.DistributionInfo);
            
            Model.SkinPacks = lister.SkinPacks;
            // "None" is prepended only when at least one skin was found, so an empty suggestion
            // list stays empty.
            Model.SuggestedDefaultSkins = SkinAggregator.GetAvailableSkins(Model.SkinPacks);
            if (Model.SuggestedDefaultSkins.Count > 0)
            { 
                Model.SuggestedDefaultSkins.Insert(0, Model.EmptyItemText);
            }

            // The earlier choice survives only if some new pack still lists it; otherwise it
            // becomes "None".
            TrySetSelectedModelValue(selectedModelValue);

            // On the first fill the preselected name then overrides that result. For example, an
            // earlier "None" and a preselected skin found in a pack give that skin, while a
            // preselected name found in no pack resets the selection to "None".
            if (!string.IsNullOrEmpty(preselectedSkinName))
            { 
                TrySetSelectedModelValue(preselectedSkinName);
            }
        }

        protected override void InitUI()
        {
            // Wires the UI's two change events to the handlers below, which keep the model in step
            // with the user's clicks.
            this.UI.CheckBoxCheckedChanged += new System.EventHandler<EventArg>(UI_CheckBoxCheckedChanged);
            this.UI.ListBoxCheckedChanged += new System.EventHandler<EventArg>(UI_ListBoxCheckedChanged);
        }

        protected void RefreshUI()
        {
			// Clears the UI, then reloads packs, suggestions and selection in that order. Validity
			// depends only on whether any pack exists, not on whether any pack is checked.
			this.UI.ClearSkins();
			this.UI.SetSkinPacks(Model.SkinPacks);
			this.UI.SetDefaultSkinSuggestions(Model.SuggestedDefaultSkins);
			this.UI.SetDefaultSkinSelection(Model.SelectedDefaultSkin);

            SetValidState(Model.SkinPacks.Count > 0);
        }

        protected override IWizardControlModel CreateModel()
        {
            return new SkinSelectorModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new SkinSelectorUI();
        }

        private SkinPackLister CreateSkinLister(IPropertyDataDictionary allPropertyValues, IProjectWrap project, Telerik.VSX.DistributionListing.Serialization.DistributionInfo distributionInfo)
        {
            // A missing MainAssemblyLoadInformation key, or a non-string value, passes null to the
            // lister.
            string mainAssemblyLoadInformation = GetStringProperty("MainAssemblyLoadInformation", allPropertyValues);

            // The project-aware lister is used only when the key exists and its value is true; the
            // cast throws if the value is not a bool.
            if (allPropertyValues.ContainsKey("ShouldPrecheckSkinAssemblies") && (bool)allPropertyValues["ShouldPrecheckSkinAssemblies"].Value)
            {
                return new ProjectSkinPackLister(mainAssemblyLoadInformation, project, distributionInfo);
            }

            return new SkinPackLister(mainAssemblyLoadInformation, distributionInfo);
        }

        /// <summary>
        /// Returns the stored default skin name, or an empty string when the key is missing or maps
        /// to null; both an empty string and a null value make ReInitModel skip the override.
        /// </summary>
        private string ExtractPreselectedSkin(IPropertyDataDictionary allPropertyValues)
        {
            PropertyData selectedSkinProperty;
            if (allPropertyValues.TryGetValue(DefaultSkinPropertyName, out selectedSkinProperty) && selectedSkinProperty != null)
            { 
                return (string)selectedSkinProperty.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Accepts the name only if some pack lists it among its skins, whether or not that pack is
        /// checked; the first match ends the search, and no match yields the "None" text.
        /// </summary>
        private void TrySetSelectedModelValue(string selectedModelValue)
        { 
			foreach (SkinPack skinPack in Model.SkinPacks)
			{
				foreach (string skinName in skinPack.Skins)
				{
					if (skinName == selectedModelValue)
					{
						Model.SelectedDefaultSkin = selectedModelValue;
						return;
					}
				}
			}

			Model.SelectedDefaultSkin = Model.EmptyItemText;
        }

        private string GetStringProperty(string propertyName, IPropertyDataDictionary allPropertyValues)
        {
            string value = null;

            // Returns null when the key is absent or its value is not a string.
            if (allPropertyValues.ContainsKey(propertyName))
            {
                value = allPropertyValues[propertyName].Value as string;
            }

            return value;        
        }

        void UI_CheckBoxCheckedChanged(object sender, System.EventArgs args)
        {
            // The event data names the pack; toggling comes first so the suggestions are
            // recomputed from the new Checked states before the UI is redrawn.
            string packName = ((EventArg)args).EventData as string;

            ChangeSkinPackState(packName);
            RefreshSuggestedDefaultSkins();
            RefreshUI();
        }

        void UI_ListBoxCheckedChanged(object sender, System.EventArgs args)
        {
            // Stores the list's selection as given, without checking it against the suggestions.
            string selectedDefaultSkin = ((EventArg)args).EventData as string;
            Model.SelectedDefaultSkin = selectedDefaultSkin;
        }

        private void RefreshSuggestedDefaultSkins()
        {
            // As in ReInitModel, "None" is prepended when some skin exists.
            Model.SuggestedDefaultSkins = SkinAggregator.GetAvailableSkins(Model.SkinPacks);
            if (Model.SuggestedDefaultSkins.Count > 0)
            {
                Model.SuggestedDefaultSkins.Insert(0, Model.EmptyItemText);
            }
            
            // If the recomputed list no longer contains the selection, it resets to "None". With
            // no skins at all the list is empty, so this branch also runs and leaves "None".
            if (!Model.SuggestedDefaultSkins.Contains(Model.SelectedDefaultSkin))
            {
                // The currently selected skin is no more - reset it
                Model.SelectedDefaultSkin = Model.EmptyItemText;
            }
        }

        private void ChangeSkinPackState(string packName)
        {
            // Only the first pack with that name is toggled; an unknown or null name leaves every
            // pack unchanged.
            SkinPack skinPackToChange = Model.SkinPacks.FirstOrDefault(sp => sp.PackName == packName);
            if (skinPackToChange != null)
            {
                skinPackToChange.Checked = !skinPackToChange.Checked;
            }
        }

        private List<string> GetCheckedAssemblies()
        {
            List<string> results = new List<string>();
 
            // Results follow the order of Model.SkinPacks, and unchecked packs are skipped.
            foreach (SkinPack skinPack in Model.SkinPacks)
            {
                if (skinPack.Checked)
                {
                    results.Add(skinPack.LoadInformation);
                }
            }

            return results;
        }
    }
}
