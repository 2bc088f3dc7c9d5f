/*
 * Hosts an arbitrary Windows Forms control, named by a type string, as a wizard field. CreateUI
 * resolves and instantiates the type, InitModel only stores the gathered property values, and
 * InitUI then configures the control in three passes: scalar properties from the editor's XML
 * attributes, input arguments from the gathered values, and list properties rebuilt from the
 * editor's child XML elements. There is no model; GetPropertyValue reads values straight from the
 * hosted control by property name through property descriptors.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls.UI;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Internal;
using System.ComponentModel;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Controls
{
    internal class CustomWizardControl : WizardControlBase
    {
        /// <summary>
        /// Set by InitModel and read by InitUI, so InitUI depends on InitModel having run first.
        /// </summary>
        private IPropertyDataDictionary allPropertyValues;

        public CustomWizardControl(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // Starts valid, and nothing in this class changes that.
            IsValid = true;
        }

        public new CustomWizardControlUI UI
        {
            get
            {
                // The cast holds because CreateUI either throws or returns a
                // CustomWizardControlUI.
                return (CustomWizardControlUI)base.UI;
            }
        }

        /// <summary>
        /// This method returns the value of the given property on the control instance.
        /// </summary>
        /// <param name="propertyName">The name of the property that should be returned.</param>
        /// <returns>The value of the property with the given name.</returns>
        public override object GetPropertyValue(string propertyName)
        {
            // A name matching no property gives a null descriptor, so the GetValue call then
            // throws NullReferenceException.
            return GetPropertyValue(UI.Control, propertyName);
        }

        #region Overrides

        protected override IWizardControlModel CreateModel()
        {
            return null;
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            // A type name that resolves to no type, or to something that isn't a Control, ends in
            // ArgumentException.
            Control control = CreateObjectInstance(typeName) as Control;

            if (control == null)
            {
                throw new ArgumentException("Could not resolve Editor Type", "EditorType");
            }

            return new CustomWizardControlUI(control);
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.allPropertyValues = allPropertyValues;
        }

        protected override void InitUI()
        {
            // Order matters: configured attribute values are applied first, gathered input values
            // then override any property set by both, and the composite lists are rebuilt last.
            Initializer.PopulateCustomProperties(FieldInfo.Editor.CustomAttributes, UI.Control);
            Initializer.SetInputProperties(FieldInfo.Input, UI.Control, allPropertyValues);
            Initializer.PopulateCustomCompositeProperties(FieldInfo, UI.Control);
        }
        #endregion

        #region Private members
        private static object CreateObjectInstance(string typeName)
        {
            // Returns null when the name resolves to no type; otherwise the type's public
            // parameterless constructor creates the instance.
            Type objectType = TypeResolver.GetTypeFromString(typeName);

            if (objectType != null)
            {
                return Activator.CreateInstance(objectType);
            }

            return null;
        }

        private static object GetPropertyValue(Control control, string propertyName)
        {
            // Reading looks descriptors up by type through PropertyDescriptorCache, while
            // SetPropertyValue asks TypeDescriptor for the instance's properties.
            PropertyDescriptorCollection propertyDescriptors = PropertyDescriptorCache.GetProperties(control.GetType());
            PropertyDescriptor propertyDescriptor = propertyDescriptors[propertyName];
            return propertyDescriptor.GetValue(control);
        }

        private static void SetPropertyValue(Control control, string propertyName, object propertyValue)
        {
            PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(control);
            PropertyDescriptor propertyDescriptor = propertyDescriptors[propertyName];
            propertyDescriptor.SetValue(control, propertyValue);
        }
        #endregion

        #region Nested types
        private class Initializer
        {
            public static void PopulateCustomProperties(IEnumerable<XmlAttribute> attributes, Control control)
            {
                SetCustomProperties(attributes, control);
            }

            public static void SetInputProperties(IList<ArgumentInfo> arguments, Control control, IPropertyDataDictionary allGatheredData)
            {
                foreach (ArgumentInfo argument in arguments)
                {
                    // An argument is applied only when the gathered data holds a non-null value
                    // under its PropertyName; otherwise the control keeps its configured value.
                    object data = null;
                    if (allGatheredData.ContainsKey(argument.PropertyName))
                    {
                        data = allGatheredData[argument.PropertyName].Value;
                    }

                    if (data != null)
                    {
                        SetControlProperty(control, argument.PropertyName, data);
                    }
                }
            }

            public static void PopulateCustomCompositeProperties(FieldInfo fieldInfo, Control control)
            {
                // Each custom element names a list property of the control, its children name the
                // item types to create, and their attributes set each item's properties; for
                // example, an element with two resolvable children leaves that list cleared and
                // then holding two new instances.
                if (fieldInfo.Editor.CustomElements == null)
                {
                    return;
                }

                foreach (XmlElement element in fieldInfo.Editor.CustomElements)
                {
                    // The property's value is treated as an IList and cleared first, so the list
                    // holds only what the XML describes.
                    PropertyDescriptor compositeProperty = TypeDescriptor.GetProperties(control)[element.Name];

                    ((System.Collections.IList)compositeProperty.GetValue(control)).Clear();

                    foreach (XmlElement childElement in element.ChildNodes)
                    {
                        object childElementInstance = CreateObjectInstance(childElement.Name);

                        if (childElementInstance == null)
                        {
                            // A child whose name resolves to no type ends the whole method,
                            // leaving this list partly filled and any later custom elements
                            // unprocessed.
                            return;
                        }

                        SetCustomProperties(childElement.Attributes, childElementInstance);

                        ((System.Collections.IList)compositeProperty.GetValue(control)).Add(childElementInstance);
                    }
                }
            }

            private static void SetCustomProperties(System.Collections.IEnumerable attributes, object container)
            {
                PropertyDescriptorCollection properties = PropertyDescriptorCache.GetProperties(container.GetType());

                foreach (XmlAttribute xmlAttribute in attributes)
                {
                    SetCustomProperty(container, properties, xmlAttribute);
                }

                // BeginInit and EndInit run back to back after every attribute is set, so an
                // ISupportInitialize component completes its initialization once with all values
                // in place.
                ISupportInitialize supportInitialize = container as ISupportInitialize;

                if (supportInitialize != null)
                {
                    supportInitialize.BeginInit();
                    supportInitialize.EndInit();
                }
            }

            private static void SetCustomProperty(object instance, PropertyDescriptorCollection properties, XmlAttribute xmlAttribute)
            {
                PropertyDescriptor property = properties[xmlAttribute.Name];

                // Attributes that match no property, or match a read-only one, are ignored without
                // error.
                if (property == null || property.IsReadOnly)
                {
                    return;
                }

                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);

                try
                {
                    object propertyValue;
                    // string and object properties take the raw attribute text; any other type
                    // goes through its converter, so "42" becomes the int 42 for an Int32
                    // property.
                    if (property.PropertyType.IsAssignableFrom(typeof(string)))
                    {
                        propertyValue = xmlAttribute.Value;
                    }
                    else
                    {
                        propertyValue = converter.ConvertFromString(xmlAttribute.Value);
                    }
                    
                    property.SetValue(instance, propertyValue);

                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // The setter's inner exception is rethrown so callers see the setter's own
                    // error rather than the reflection wrapper.
                    throw ex.InnerException;
                }
            }

            private static void SetControlProperty(Control control,
                                                    string propertyName,
                                                    object propertyValue)
            {
                SetPropertyValue(control, propertyName, propertyValue);
            }
        }
        #endregion
    }
}
