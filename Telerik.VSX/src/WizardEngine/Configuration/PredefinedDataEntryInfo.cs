/*
 * Holds one predefined data value from the scenario XML: a key attribute, the value as element
 * text and an optional TypeCode attribute. On first read, PropertyData converts the text to the
 * type named by the code and caches the result.
 */
using System;
using System.Xml.Serialization;

using Telerik.VSX.Internal;

using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// A serializable representation of a predefined data entry.
    /// </summary>
	[Serializable()]
	[XmlType(AnonymousType=true,Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    public class PredefinedDataEntryInfo : IDataEntry
    {
        private string key;
        private string value;
        private TypeCode typeCode;

        private PropertyData propertyData;

        [XmlAttribute]
        public string Key
        {
            get { return this.key; }
            set
            {
                this.key = value;
            }
        }

        [XmlText]
        public string Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
            }
        }

        [XmlAttribute]
        public TypeCode TypeCode
        {
            get { return this.typeCode; }
            set { this.typeCode = value; }
        }

        public PropertyData PropertyData
        {
            get
            {
                // Cached after the first conversion, so later changes to Value or TypeCode do not
                // alter the returned PropertyData.
                if (this.propertyData == null)
                {
                    this.propertyData = this.CreatePropertyData();
                }

                return this.propertyData;
            }
        }

        private PropertyData CreatePropertyData()
        {
            // A missing TypeCode attribute leaves the default TypeCode.Empty; it is rewritten to
            // String, so the property reads String afterwards.
            if (this.TypeCode == TypeCode.Empty)
            {
                this.TypeCode = TypeCode.String;
            }

            Type type = TypeResolver.GetTypeFromTypeCode(this.TypeCode);

            // Convert.ChangeType uses the current culture; for example, text 42 with a code
            // resolved to System.Int32 gives the integer 42, while text that cannot be parsed
            // throws.
            object pdValue = Convert.ChangeType(this.value, type);

            return new PropertyData(pdValue, type);
        }
    }
}
