/*
 * Base for wizard field controls: it pairs a model with a UI built from a FieldInfo description,
 * tracks valid and busy flags, and turns named model properties into typed output values. The host
 * calls CreateChildren first, which builds the model and then the UI. The UI comes from a creator
 * delegate that by default calls CreateUI with the editor's type name. Init then runs InitModel,
 * InitUI, the UI's own Init with the context, and PostInit, in that order. SetValidState and
 * SetBusyState raise their events only when the flag changes. WizardControl adds typed Model and
 * UI views over the same objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Controls
{
    public abstract class WizardControlBase : IWizardControl, IEventRaiser
    {
        /// <summary>
        /// Turns a TypeCode name into a System type name; TypeCode.Int32 gives "System.Int32".
        /// </summary>
        private const string TypeCodeFormatString = "System.{0}";
        private IWizardControlUI ui;
        private IWizardControlModel model;
        private FieldInfo fieldInfo;
        private EventHandlerList events;
        private bool isValid;
        private bool isBusy;
        private object validStateChangedEvent = new object();
        private object busyStateChangedEvent = new object();
        /// <summary>
        /// Replaceable factory for the UI. CreateChildren invokes it, so SetUICreator has an effect
        /// only if it is called before CreateChildren.
        /// </summary>
        private CreateUI uiCreator;

        public WizardControlBase(FieldInfo fieldInfo)
        {
            this.fieldInfo = fieldInfo;

            // The lambda reads fieldInfo.Editor.Type when CreateChildren invokes it, not when the
            // object is constructed.
            this.uiCreator = new CreateUI(() => { return this.CreateUI(this.fieldInfo.Editor.Type); });
        }

        public event EventHandler ValidStateChanged
        {
            add
            {
                Events.AddHandler(validStateChangedEvent, value);
            }

            remove
            {
                Events.RemoveHandler(validStateChangedEvent, value);
            }
        }

        public event EventHandler BusyStateChanged
        {
            add
            {
                Events.AddHandler(busyStateChangedEvent, value);
            }

            remove
            {
                Events.RemoveHandler(busyStateChangedEvent, value);
            }
        }

        public bool IsValid
        {
            get
            {
                return this.isValid;
            }

            // The protected setters change the flag without raising ValidStateChanged; only
            // SetValidState raises it.
            protected set
            {
                this.isValid = value;
            }
        }

        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }

            // As with IsValid, this setter raises no event; SetBusyState does.
            protected set
            {
                this.isBusy = value;
            }
        }

        public IWizardControlUI UI
        {
            get
            {
                return ui;
            }
        }

        public IWizardControlModel Model
        {
            get
            {
                return this.model;
            }
        }

        public EventHandlerList Events
        {
            get
            {
                // The list is created on first access, so subscribing or raising through Events
                // never meets null.
                if (this.events == null)
                {
                    this.events = new EventHandlerList();
                }

                return events;
            }
        }

        protected FieldInfo FieldInfo
        {
            get
            {
                return this.fieldInfo;
            }
        }

        public virtual void CreateChildren()
        {
            // The model is created before the UI, and both must exist before Init, whose steps use
            // them.
            this.model = CreateModel();
            this.ui = this.uiCreator();
        }

        public virtual void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            InitModel(allPropertyValues, context);

            InitUI();

            // Runs after InitUI and before PostInit.
            UI.Init(context);

            PostInit();
        }

        public virtual void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            return;
        }

        public void PopulateCollectedValues(IPropertyDataDictionary gatheredData)
        {
            Type type;
            object value;
            // Each output argument with a non-empty property name and a TypeCode other than Empty
            // is read through GetPropertyValue and added under the argument's Name. For example,
            // PropertyName "Path" with TypeCode.String yields a PropertyData holding the value and
            // typeof(string).
            foreach (ArgumentInfo argument in FieldInfo.Output)
            {
                if (!string.IsNullOrEmpty(argument.PropertyName) && argument.TypeCode != TypeCode.Empty)
                {
                    // Every TypeCode name other than Empty names a core System type, so the lookup
                    // resolves without an assembly qualifier.
                    type = Type.GetType(string.Format(TypeCodeFormatString, argument.TypeCode));
                    value = GetPropertyValue(argument.PropertyName);
                    gatheredData.Add(argument.Name, new PropertyData(value, type));
                }
            }
        }

        public abstract object GetPropertyValue(string propertyName);

        public void SetValidState(bool isValid)
        {
            // Returns early when nothing changed, so ValidStateChanged fires only on a real
            // transition.
            if (IsValid == isValid)
            {
                return;
            }

            this.isValid = isValid;
            EventArgs args = EventArgs.Empty;
            OnValidStateChanged(args);
        }

        public void SetBusyState(bool isBusy)
        {
            // Same guard as SetValidState: BusyStateChanged fires only when the flag actually
            // flips.
            if (this.IsBusy == isBusy)
            {
                return;
            }

            this.isBusy = isBusy;
            EventArgs args = EventArgs.Empty;
            OnBusyStateChanged(args);
        }

        public virtual StopProcessingResult StopProcessing()
        {
            return StopProcessingResult.OK;
        }

        void IWizardControl.Init(IPropertyDataDictionary allPropertyValues, IWizardContext context)
        {
            // Explicit interface members cast the context to WizardContext and throw
            // InvalidCastException for any other IWizardContext.
            this.Init(allPropertyValues, (WizardContext)context);
        }

        void IWizardControl.ReInit(IPropertyDataDictionary allPropertyValues, IWizardContext context)
        {
            this.ReInit(allPropertyValues, (WizardContext)context);
        }

        public virtual void PostAddToControls()
        {
            return;
        }

        internal void SetUICreator(CreateUI uiCreator)
        {
            this.uiCreator = uiCreator;
        }

        /// <summary>
        /// The first attribute with a matching name wins. bool.Parse throws FormatException for a
        /// value that is present but not "true" or "false", instead of falling back to the default.
        /// </summary>
        protected static bool SafeGetAttributeValue(IList<XmlAttribute> attributes, string attributeName, bool defaultValue)
        {
            foreach (XmlAttribute item in attributes)
            {
                if (item.Name == attributeName)
                {
                    return bool.Parse(item.Value);
                }
            }

            return defaultValue;
        }

        protected static string SafeGetAttributeValue(IList<XmlAttribute> attributes, string attributeName, string defaultValue)
        {
            foreach (XmlAttribute item in attributes)
            {
                if (item.Name == attributeName)
                {
                    return item.Value;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// node.Attributes is null for nodes that are not elements, so a non-element node throws
        /// NullReferenceException here.
        /// </summary>
        protected static string SafeGetAttributeValue(XmlNode node, string attributeName, string defaultValue)
        {
            if (node.Attributes[attributeName] == null)
            {
                return defaultValue;
            }

            return node.Attributes[attributeName].Value;
        }

        protected static bool SafeGetAttributeValue(XmlNode node, string attributeName, bool defaultValue)
        {
            if (node.Attributes[attributeName] == null)
            {
                return defaultValue;
            }

            return bool.Parse(node.Attributes[attributeName].Value);
        }

        /// <summary>
        /// Unlike the bool overloads, an unparsable value does not throw: the scan moves on to any
        /// later attribute with the same name, so a lone "abc" yields defaultValue.
        /// </summary>
        protected static int SafeGetAttributeValue(IList<XmlAttribute> attributes, string attributeName, int defaultValue)
        {
            int result;
            foreach (XmlAttribute item in attributes)
            {
                if (item.Name == attributeName)
                {
                    if (int.TryParse(item.Value, out result))
                    {
                        return result;
                    }
                }
            }

            return defaultValue;
        }

        protected abstract IWizardControlModel CreateModel();

        protected abstract IWizardControlUI CreateUI(string typeName);

        protected abstract void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context);

        protected abstract void InitUI();

        protected virtual void PostInit()
        {
            return;
        }

        protected virtual void OnValidStateChanged(EventArgs e)
        {
            EventHelper.RaiseEvent(this, validStateChangedEvent, e);
        }

        protected virtual void OnBusyStateChanged(EventArgs e)
        {
            EventHelper.RaiseEvent(this, busyStateChangedEvent, e);
        }
    }

    /// <summary>
    /// The typed properties hide rather than override the base ones and cast the objects held by
    /// the base class. Callers holding a WizardControlBase reference still get the untyped members,
    /// and a mismatched CreateModel or CreateUI result throws InvalidCastException on access.
    /// </summary>
    public abstract class WizardControl<TModel, TUI> : WizardControlBase
        where TModel : IWizardControlModel
        where TUI : IWizardControlUI
    {
        protected WizardControl(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public virtual new TModel Model
        {
            get
            {
                return (TModel)base.Model;
            }
        }

        public virtual new TUI UI
        {
            get
            {
                return (TUI)base.UI;
            }
        }
    }
}
