using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine;
using System.Xml;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WizardEngine.Controls;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Wizard control with NavigationPage FieldCohersion created from the designer.
    /// Rendered as a combobox with a set of predefined static values.
    /// </summary>
    public class ComboBox : EnableStateWizardControl<ComboBoxModel, ComboBoxUI>, ISyncInitiator
    {
        /// <summary>
        /// Public because it is the key looked up in the collected data and the name under which
        /// GetPropertyValue returns the selected value.
        /// </summary>
        public const string SelectedValuePropertyName = "SelectedValue";

        private const string ItemsProperty = "Items";
        private const string ComboBoxItemNodeName = "Item";
        private const string ItemTextAttributeName = "Text";
        private const string ItemValueAttributeName = "Value";
        private const string SelectedTextPropertyName = "SelectedText";
        private const string LabelPropertyName = "Title";
        private const string SyncNeededPropertyName = "SyncNeeded";
        private const string SyncEnabledValue = "True";
        private const string SyncDisabledValue = "False";

        /// <summary>
        /// Keeps PostInit from attaching the selection handler twice when it runs more than once.
        /// </summary>
        private bool subscribed;
        
        /// <summary>
        /// Each instance has its own key into the Events list, so handlers of different combo boxes
        /// stay apart.
        /// </summary>
        private readonly object syncNeededEvent = new object();

        /// <summary>
        /// Constructor which receives the field definition, serialized in the 
        /// scenario definition(.xml) file.
        /// </summary>
        public ComboBox(FieldInfo fieldInfo)
            : base(fieldInfo) { }

        #region events

        /// <summary>
        /// This event should be raised whenever the control
        /// wants to request some sync work to be done, for example,
        /// if the user changes the SelectedText value, it would be good
        /// to let others know about it.
        /// </summary>
        public event EventHandler SyncNeeded
        {
            add { Events.AddHandler(this.syncNeededEvent, value); }
            remove { Events.RemoveHandler(this.syncNeededEvent, value); }
        }

        /// <summary>
        /// Raises the SyncNeeded event
        /// </summary>
        private void RaiseSyncNeededEvent()
        {
            EventHelper.RaiseEvent(this, this.syncNeededEvent);
        }

        #endregion

        #region ScenarioWizardControl Overrides
        /// <summary>
        /// This method should return the value of a property given by the
        /// property name. Initially, when the scenario starts and the user
        /// is navigated through all pages, the property values from all 
        /// ScenarioWizardControls are collected, in order to perform the 
        /// final, build and action steps.
        /// </summary>
        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == SelectedTextPropertyName)
            {
                // Only SelectedText and SelectedValue are supported; any other name returns null
                // instead of throwing.
                return this.Model.SelectedItemText;
            }

            if (propertyName == SelectedValuePropertyName)
            {
                return this.Model.SelectedItemValue;
            }

            return null;
        }
        #endregion ScenarioWizardControl Overrides



        /// <summary>
        /// Sets the items to the UI
        /// Should be used in case, when we want to quickly fill the combo with a set of default items
        /// </summary>
        public virtual void SetModelItems(IList<string> modelItems)
        {
            // Each string becomes both text and value, so "Debug" becomes Text "Debug", Value
            // "Debug". Null or an empty list clears the items.
            if (modelItems == null || modelItems.Count == 0)
            {
                this.SetListModelItems(null);
                return;
            }

            List<ListModelItem> returnModelItems = new List<ListModelItem>();
            foreach (string item in modelItems)
            {
                returnModelItems.Add(new ListModelItem { Text = item, Value = item });
            }

            this.SetListModelItems(returnModelItems);
        }

        /// <summary>
        /// Sets the items, which should appear inside the combobox
        /// Should be used to fill the list, when properties reference:
        /// <example>
        /// an entity, which has a text and a value, like BeginEnd
        /// an existing project in the db, for which we need the project id
        /// etc.
        /// </example>
        /// </summary>
        public virtual void SetListModelItems(IList<ListModelItem> modelItems)
        {
            // Items are cleared first, so empty input leaves no items, an empty value and an
            // invalid state.
            this.Model.Items.Clear();

            if (modelItems == null || modelItems.Count == 0)
            {
                this.Model.SelectedItemValue = string.Empty;
                this.SetValidState(false);
                return;
            }

            foreach (ListModelItem modelItemDict in modelItems)
            {
                this.Model.Items.Add(modelItemDict);
            }

            // A selection that still exists in the new list is kept; otherwise the first item is
            // taken. Only the value is reset here, and SelectedItemText stays as it was.
            if (!this.CheckModelContainsValue(this.Model.SelectedItemValue))
            {
                // This can be null when the first item had no Value attribute, which then fails
                // the validity check below.
                this.Model.SelectedItemValue = this.Model.Items[0].Value;
            }

            // Validity here depends on the value, while InitModel and UISelectionChanged judge it
            // by the text.
            this.SetValidState(this.Model.Items.Count > 0 && !string.IsNullOrEmpty(this.Model.SelectedItemValue));
        }

        /// <summary>
        /// Sets the selected value of the combobox, NOT the text!
        /// We do this, because the text might repeat, but userValues should be unique. 
        /// </summary>
        public virtual void TrySetSelectedModelValue(string selectedModelValue)
        {
            // Does nothing when no item has that value, and it changes neither the text nor the
            // UI.
            foreach (ListModelItem item in Model.Items)
            {
                if (item.Value == selectedModelValue)
                {
                    this.Model.SelectedItemValue = selectedModelValue;
                    break;
                }
            }
        }

        /// <summary>
        /// Gets a preselected property value if any
        /// Useful when some property has been changed through the means of a different property in the wizard.
        /// </summary>
        public string GetPreselectedValue(IPropertyDataDictionary allPropertyValues)
        {
            PropertyData propertyValueObj;
            // Only the SelectedValue key is read; a missing or null entry gives an empty string. A
            // stored value that is not a string makes the cast throw.
            if (allPropertyValues.TryGetValue(ComboBox.SelectedValuePropertyName, out propertyValueObj) && propertyValueObj != null)
            {
                return (string)propertyValueObj.Value;
            }

            return string.Empty;
        }

        #region WizardControl Overrides

        /// <summary>
        /// Init is done mainly via the ScenarioDefinition(.xml). Definition via the wizard is not supported,
        /// although it is possible, by implementing this method.
        /// In this method, we read the values from the wizard definition, create all the controls, setup bindings,
        /// set constraint sizes, anchoring, etc.
        /// XML format:
        /// The "Editor" element is rendered for the current wrapped control. As wrapping element, it has control type and required validation mark.
        /// In addition some basic information about the control label is given via the common attributes and also all
        /// custom properties are stored in the "CustomAttributes".
        /// To add new capabilities to the "ComboBox" type (in addition to the basic wrapped ComboBox capabilities),
        /// which is done via the "CustomElements", three new features were added:
        /// 1. Populate the ComboBox items in order to have some predefined set up options.
        ///   id"Items"
        ///   The format is containing an item with attributes "Text" and our own fix: "Value"
        /// 2. Preselect a value in the ComboBox each time it is displayed in the project.
        ///    Defines which item (TEXT) should be preselected.
        ///   id"SelectedText"
        /// 3. Preselect a value in the ComboBox each time it is displayed in the project.
        ///    Defines which item (VALUE) should be preselected. Overrides, if ("SelectedText") exists.
        ///   id"SelectedValue"
        /// </summary>
        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            //get the items first as they change the selected value
            this.Model.Items.Clear();

            EditorInfo editorInfo = this.FieldInfo.Editor;
            // Only the first custom element named exactly "Items" is used.
            XmlElement comboElement = this.FindElement(editorInfo.CustomElements, ItemsProperty);
            if (comboElement != null)
            {
                this.PopulateItems(comboElement.ChildNodes);
            }

            // Selection is resolved after the items are loaded, because matching by value or text
            // searches Model.Items.
            SetModelSelection(allPropertyValues, editorInfo);

            string label = WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, LabelPropertyName, string.Empty);
            this.Model.Label = TextFormatter.FormatControlLabelText(label);

            // Only exactly "True" or "False" counts; anything else, "true" included, becomes
            // "False", so Convert.ToBoolean never sees an unknown string.
            string syncNeeded = WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, SyncNeededPropertyName, SyncDisabledValue);
            if (syncNeeded != SyncDisabledValue && syncNeeded != SyncEnabledValue)
            {
                syncNeeded = SyncDisabledValue;
            }
            Model.SyncNeeded = Convert.ToBoolean(syncNeeded);

            // Valid needs at least one item and a non-empty text, so an item chosen by value whose
            // Text is empty leaves the control invalid.
            this.SetValidState(this.Model.Items.Count > 0 && !string.IsNullOrEmpty(this.Model.SelectedItemText));

            if (this.Model.SyncNeeded)
            {
                // Listeners get a first SyncNeeded right after the initial selection is resolved,
                // before any user change.
                this.RaiseSyncNeededEvent();
            }
        }

        protected override void InitUI()
        {
            this.RefreshUI();

            base.InitUI();
        }

        protected override void PostInit()
        {
            base.PostInit();
            // Without this flag each extra PostInit would add another handler, and one user change
            // would update the model and raise SyncNeeded several times.
            if (!this.subscribed)
            {
                this.UI.SelectionChanged += this.UISelectionChanged;
                this.subscribed = true;
            }
        }

        protected override IWizardControlModel CreateModel()
        {
            return new ComboBoxModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new ComboBoxUI();
        }
        #endregion WizardControl Overrides

        protected void RefreshUI()
        {
            // Items go in before any selection. Text is applied before value, so when both are set
            // the value selection is applied last. Empty text or value is left to the UI's
            // default.
            this.UI.ClearItems();
            this.UI.SetItems(this.Model.Items);

            //set the selections after items have been set
            if (!string.IsNullOrEmpty(this.Model.SelectedItemText))
            {
                this.UI.SetSelectedText(this.Model.SelectedItemText);
            }

            if (!string.IsNullOrEmpty(this.Model.SelectedItemValue))
            {
                this.UI.SetSelectedValue(this.Model.SelectedItemValue);
            }

            if (!string.IsNullOrEmpty(this.Model.Label))
            {
                this.UI.Title = this.Model.Label;
            }
        }

        /// <summary>
        /// Checks if the model contains the user selected value (i.e. if a String type is not changed in the wizard)
        /// </summary>
        private bool CheckModelContainsValue(string itemValue)
        {
            // Plain string equality: a null itemValue matches an item whose Value is null.
            bool doesContainItemValue = false;
            foreach (ListModelItem item in this.Model.Items)
            {
                if (item.Value == itemValue) 
                {
                    doesContainItemValue = true;
                    break;
                }
            }

            return doesContainItemValue;
        }

        /// <summary>
        /// Finds the selected property value and selected text
        /// No luck here:
        /// The order of priority is:
        /// 1. From the allPropertyValues - if the dictionary does not contain a value for the selected property,
        ///    we can use default values from the defs
        /// 2. From Defaults - via the ScenarioDefinition(.xml)
        /// 3. From the items and its values
        /// </summary>
        private void SetModelSelection(IPropertyDataDictionary allPropertyValues, EditorInfo editor)
        {
            // read the attribute value, for SelectedText from the wizard definition (.rungscenario)
            this.Model.SelectedItemText = WizardControlBase.SafeGetAttributeValue(editor.CustomAttributes, SelectedTextPropertyName, string.Empty);

            // try to override it Here (from the dictionary - take it from the wizard cached data, from a previous run, if available).
            Telerik.WizardFramework.PropertyData propertyTextObj;// override the selected Item Index from the dictionary..
            // A cached dictionary value overrides the scenario attribute; a null entry is ignored.
            if (allPropertyValues.TryGetValue(ComboBox.SelectedTextPropertyName, out propertyTextObj) && propertyTextObj != null)
            {
                this.Model.SelectedItemText = (string)propertyTextObj.Value;
            }

            // read the attribute value, for SelectedValue from the wizard definition (.rungscenario)
            this.Model.SelectedItemValue = WizardControlBase.SafeGetAttributeValue(editor.CustomAttributes, SelectedValuePropertyName, (string)null);

            // try to override it Here (from the dictionary - take it from the wizard cached data, from a previous run, if available).
            Telerik.WizardFramework.PropertyData propertyObj;// override the selected Item Index from the dictionary..
            // Same rule for the value: the dictionary wins over the attribute, and a null entry is
            // ignored.
            if (allPropertyValues.TryGetValue(ComboBox.SelectedValuePropertyName, out propertyObj) && propertyObj != null)
            {
                this.Model.SelectedItemValue = (string)propertyObj.Value;
            }

            //Initial preselection: Priority is that the value is taken precedence over the text
            if (!string.IsNullOrEmpty(this.Model.SelectedItemValue))
            {
                // The value wins over the text. With neither set, the first item is taken; with no
                // items nothing is selected.
                this.EnsureSelectionMatchByValue();
            }
            else if (!string.IsNullOrEmpty(this.Model.SelectedItemText))
            {
                this.EnsureSelectionMatchByText();
            }
            else if (this.Model.Items.Count > 0)
            {
                // The first item's value is taken, and the match by value below fills in its text.
                this.Model.SelectedItemValue = this.Model.Items[0].Value;
                this.EnsureSelectionMatchByValue();
            }
        }

        /// <summary>
        /// Ensures that the selected text and the selected value match. 
        /// To do it, a search among the items by the current selected text is performed..
        /// If something is found, it is being set.
        /// </summary>
        private void EnsureSelectionMatchByText()
        {
            // With no matching text the value stays as it is.
            ListModelItem matchingItem = this.GetMatchingItem(this.Model.Items, Model.SelectedItemValue, Model.SelectedItemText, false);

            if (matchingItem != null && this.Model.SelectedItemValue != matchingItem.Value)
            {
                this.Model.SelectedItemValue = matchingItem.Value;
            }
        }

        /// <summary>
        /// Ensures that the selected text and the selected value match. 
        /// To do it, a search among the items by the current selected value is performed..
        /// If something is found, it is being set.
        /// </summary>
        private void EnsureSelectionMatchByValue()
        {
            // With no matching value the text stays as it is, so a stale text can remain next to
            // an unknown value.
            ListModelItem matchingItem =  this.GetMatchingItem(this.Model.Items, Model.SelectedItemValue, Model.SelectedItemText, true);

            if (matchingItem != null && this.Model.SelectedItemText != matchingItem.Text)
            {
                this.Model.SelectedItemText = matchingItem.Text;
            }
        }

        /// <summary>
        /// Searches if some attribute is mathching the selected property value exists in all items
        /// First the method gets all matching items by value
        /// If only one is found - returns it
        /// If more than one are found, aditional search for matching by text is performed
        /// </summary>
        private ListModelItem GetMatchingItem(IList<ListModelItem> allItems, string value, string text, bool searchByValue)
        {
            string searchedPropertyValue =  searchByValue ? value : text;

            // Matches are collected in list order, which decides the fallback below.
            IList<ListModelItem> matchingItems = this.GetMathingItems(allItems, searchedPropertyValue, searchByValue);

            if (matchingItems.Count == 0)
            {
                return null;
            }

            if (matchingItems.Count == 1)
            {
                return matchingItems[0];
            }

            // more matching items, so an additional search is needed.
            foreach (ListModelItem item in matchingItems)
            {
                if (searchByValue && item.Text == text)
                {
                    return item;
                }

                if (!searchByValue && item.Value == value)
                {
                    return item;
                }
            }

            // With several matches and no tie-break, the first in list order wins. Items
            // ("Release", "r1") and ("Release", "r2") searched by text "Release" give the second
            // when the value is "r2" and the first when it is "x".
            return matchingItems[0];
        }

        /// <summary>
        /// Searches if some attribute is mathching the property value exists
        /// </summary>
        /// <returns>The matching items, or an empty list if there are none</returns>
        private IList<ListModelItem> GetMathingItems(IList<ListModelItem> allItems, string searchedPropertyValue, bool searchByValue)
        {
            IList<ListModelItem> matchingItems = new List<ListModelItem>();
            foreach (ListModelItem item in allItems)
            {
                // Only one of the two checks can apply, so an item is never added twice.
                if (searchByValue && item.Value == searchedPropertyValue)
                {
                    matchingItems.Add(item);
                }

                if (!searchByValue && item.Text == searchedPropertyValue)
                {
                    matchingItems.Add(item);
                }
            }

            return matchingItems;
        }

        private void UISelectionChanged(object sender, EventArgs e)
        {
            // The model follows the UI on every user change, and validity is judged by the text.
            this.Model.SelectedItemText = this.UI.SelectedText;
            this.Model.SelectedItemValue = this.UI.SelectedValue;
            this.SetValidState(this.Model.Items.Count > 0 && !string.IsNullOrEmpty(this.Model.SelectedItemText));

            if (this.Model.SyncNeeded)
            {
                this.RaiseSyncNeededEvent();
            }
        }

        private XmlElement FindElement(IList<XmlElement> elements, string elementName)
        {
            foreach (XmlElement element in elements)
            {
                // Name comparison is case-sensitive and uses the qualified name, so a prefixed
                // "Items" is not found.
                if (element.Name == elementName)
                {
                    return element;
                }
            }

            return null;
        }

        private void PopulateItems(XmlNodeList itemElements)
        {
            foreach (XmlNode xmlItem in itemElements)
            {
                // Comments, text nodes and elements other than "Item" are skipped.
                if (xmlItem.NodeType != XmlNodeType.Element || xmlItem.Name != ComboBox.ComboBoxItemNodeName)
                {
                    //skip this node
                    continue;
                }

                this.AddItem(xmlItem);
            }
        }

        private void AddItem(XmlNode itemNode)
        {
            ListModelItem item = new ListModelItem();
            // A missing Text becomes empty; a missing Value stays null, which never equals a
            // non-empty selected value.
            item.Text = WizardControlBase.SafeGetAttributeValue(itemNode, ComboBox.ItemTextAttributeName, string.Empty);
            item.Value = WizardControlBase.SafeGetAttributeValue(itemNode, ComboBox.ItemValueAttributeName, (string)null);
            this.Model.Items.Add(item);
        }
    }
}
