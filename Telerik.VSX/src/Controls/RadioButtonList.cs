/*
 * Drives a wizard radio-button group. InitModel builds the item list from the field's Items XML
 * and seeds the selected tag and title. InitUI pushes that model into a RadioButtonListUI once,
 * and PostInit reads the selection back and decides validity. After PostInit, each UI selection
 * change copies the selected text and tag into the model, and GetPropertyValue serves them to the
 * wizard. The sync-initiator subclass adds a SyncNeeded event, raised after PostInit and after
 * every selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Controls
{
    public class RadioButtonList : EnableStateWizardControl<RadioButtonListModel, RadioButtonListUI>
    {
        #region Constants

        /// <summary>
        /// Names of XML elements, attributes and property keys matched against the field's editor
        /// configuration and the gathered property values; renaming one breaks that matching.
        /// </summary>
        private const string IsCheckedPropertyName = "IsChecked";
        private const string SelectedTagPropertyName = "SelectedTag";
        private const string ItemsProperty = "Items";
        private const string ItemNodeName = "Item";
        private const string ItemTextAttributeName = "Text";
        private const string ItemTagAttributeName = "Tag";
        private const string SelectedTextPropertyName = "SelectedText";
        private const string LabelPropertyName = "Title";

        #endregion

        #region Members

        /// <summary>
        /// initialized guards the one-time SelectionChanged subscription in PostInit, and
        /// uiInitialized guards the one-time UI fill in InitUI, so each method tracks its own first
        /// run.
        /// </summary>
        private bool initialized = false;
        private bool uiInitialized;

        #endregion

        public RadioButtonList(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // Starts valid; PostInit later recomputes the state from the items and the selection.
            SetValidState(true);
        }

        /// <summary>
        /// Gets the value of a given control property.
        /// </summary>
        /// <param name="propertyName">Name of the control property.</param>
        /// <returns>The value of the requested control property.</returns>
        public override object GetPropertyValue(string propertyName)
        {
            // Only SelectedTag and SelectedText can be read, and any other name throws
            // NotImplementedException; the values are those last copied from the UI by PostInit or
            // a selection change.
            if (propertyName == SelectedTagPropertyName)
            {
                return Model.SelectedTag;
            }
            if (propertyName == SelectedTextPropertyName)
            {
                return Model.SelectedText;
            }
            throw new NotImplementedException();
        }

        #region Overrides

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // Clearing first keeps a repeated initialization from duplicating items.
            Model.Items.Clear();
            EditorInfo editorInfo = FieldInfo.Editor;

            // Only the first custom element named Items is used; without one the list stays empty,
            // which later makes PostInit mark the control invalid.
            XmlElement itemsElement = FindElement(editorInfo.CustomElements, ItemsProperty);
            if (itemsElement != null)
            {
                PopulateItems(itemsElement.ChildNodes);
            }

            // The stored value must be a string or the cast throws; the tag is only applied to the
            // UI later, in InitUI.
            if (allPropertyValues.ContainsKey(SelectedTagPropertyName))
            {
                Model.SelectedTag = (string)allPropertyValues[SelectedTagPropertyName].Value;
            }

            // The label comes from the Title custom attribute, defaulting to an empty string
            // before formatting.
            string text = Telerik.VSX.WizardEngine.Controls.WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, LabelPropertyName, string.Empty);
            Model.Title = TextFormatter.FormatControlLabelText(text);
        }

        protected override void InitUI()
        {
            // The base initialization runs on every call, even when the UI fill below is skipped.
            base.InitUI();

            // initialize the UI only once
            if (uiInitialized)
            {
                return;
            }

            UI.SetTitle(Model.Title);
            UI.ClearItems();
            UI.AddItems(Model.Items);
            // An empty or missing tag leaves the UI's selection untouched.
            if (!string.IsNullOrEmpty(Model.SelectedTag))
            {
                UI.SetSelectedTag(Model.SelectedTag);
            }

            uiInitialized = true;
        }

        protected override void PostInit()
        {
            // The model is overwritten with what the UI reports, so an initial SelectedTag from
            // InitModel is replaced by the UI's actual selection.
            Model.SelectedText = UI.GetSelectedText();
            Model.SelectedTag = UI.GetSelectedTag();

            // Valid only when at least one item exists and the selected text is non-empty; for
            // example, three items with an empty selected text leave the control invalid.
            SetValidState(Model.Items.Count > 0 && !string.IsNullOrEmpty(Model.SelectedText));

            // Subscribing once keeps repeated PostInit calls from stacking handlers and running
            // OnSelectionChanged several times per change.
            if (!this.initialized)
            {
                this.UI.SelectionChanged += new EventHandler(UI_SelectionChanged);
                this.initialized = true;
            }
        }

        protected override IWizardControlModel CreateModel()
        {
            return new RadioButtonListModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new RadioButtonListUI();
        }

        /// <summary>
        /// Virtual so the sync subclass can add its notification after the model has been updated.
        /// </summary>
        protected virtual void OnSelectionChanged()
        {
            Model.SelectedText = UI.GetSelectedText();
            Model.SelectedTag = UI.GetSelectedTag();
        }

        #endregion

        #region Private methods

        private void UI_SelectionChanged(object sender, EventArgs e)
        {
            OnSelectionChanged();
        }

        private void AddItem(XmlNode itemNode)
        {
            RadioButtonListModelItem item = new RadioButtonListModelItem();
            item.Text = Telerik.VSX.WizardEngine.Controls.WizardControlBase.SafeGetAttributeValue(itemNode, ItemTextAttributeName, string.Empty);
            item.Tag = Telerik.VSX.WizardEngine.Controls.WizardControlBase.SafeGetAttributeValue(itemNode, ItemTagAttributeName, string.Empty);
            // IsChecked defaults to false when the attribute is absent, while Text and Tag default
            // to empty strings.
            item.IsChecked = Telerik.VSX.WizardEngine.Controls.WizardControlBase.SafeGetAttributeValue(itemNode, IsCheckedPropertyName, false);
            Model.Items.Add(item);
        }

        private XmlElement FindElement(IList<XmlElement> elements, string elementName)
        {
            // Linear search by exact, case-sensitive element name; returns null when nothing
            // matches.
            foreach (XmlElement element in elements)
            {
                if (element.Name == elementName)
                {
                    return element;
                }
            }

            return null;
        }

        private void PopulateItems(XmlNodeList itemElements)
        {
            // Text, comments and elements with any other name are skipped, so only Item children
            // become entries.
            foreach (XmlNode itemNode in itemElements)
            {
                if (itemNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (itemNode.Name != ItemNodeName)
                {
                    continue;
                }

                AddItem(itemNode);
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds a SyncNeeded notification to the radio list, raised after PostInit and after every
    /// selection change, each time once the model already holds the current selection.
    /// </summary>
    internal class RadioButtonListSyncInitiator : RadioButtonList, ISyncInitiator
    {
        #region Private Members
        /// <summary>
        /// Per-instance key under which SyncNeeded handlers are stored in the Events list.
        /// </summary>
        private object syncNeededEvent = new object();
        #endregion

        public RadioButtonListSyncInitiator(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public event EventHandler SyncNeeded
        {
            add { Events.AddHandler(syncNeededEvent, value); }
            remove { Events.RemoveHandler(syncNeededEvent, value); }
        }


        protected override void PostInit()
        {
            base.PostInit();

            // Raised after base.PostInit so listeners see the selection already copied into the
            // model.
            this.RaiseSyncNeeded();
        }

        protected override void OnSelectionChanged()
        {
            base.OnSelectionChanged();
            this.RaiseSyncNeeded();
        }

        private void RaiseSyncNeeded()
        {
            EventHelper.RaiseEvent(this, syncNeededEvent);
        }
    }
}
