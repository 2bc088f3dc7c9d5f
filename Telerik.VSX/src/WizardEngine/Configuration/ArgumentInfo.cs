/*
 * Describes one action argument read from scenario XML. Name is the key looked up in the collected
 * data, and PropertyName is the key the value is stored under for the action, falling back to Name
 * when unset. TypeCode defaults to String.
 */
using System;
using System.Xml.Serialization;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// This class holds the configuration data for a single argument.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType=true, Namespace="http://telerik.com/Schemas/VSX/ScenarioDefinition")]
    public class ArgumentInfo : Telerik.WizardFramework.Navigation.IArgument
    {
        private string propertyName = null;
        private string name;
        private TypeCode typeCode = TypeCode.String;

        [XmlAttribute()]
        public string Name
        {
            get { return this.name; }
            set { name = value; }
        }

        [XmlAttribute()]
        public string PropertyName
        {
            get
            {
                // Both null and empty fall back, so an argument that sets only Name maps to the
                // same key on both sides.
                if (string.IsNullOrEmpty(propertyName))
                {
                    return this.Name;
                }

                return this.propertyName;
            }
            set { this.propertyName = value; }
        }

        [XmlAttribute()]
        public TypeCode TypeCode
        {
            get { return this.typeCode; }
            set { this.typeCode = value; }
        }
    }
}
