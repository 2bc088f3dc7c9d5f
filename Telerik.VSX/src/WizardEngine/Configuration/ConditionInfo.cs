/*
 * Holds one XML-serialized condition element from a scenario definition: its Type attribute plus
 * any other attributes on the element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Telerik.VSX.WizardEngine.Configuration
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://telerik.com/Schemas/VSX/ScenarioDefinition")]
    public class ConditionInfo
    {
        private string type;
        private List<XmlAttribute> customAttributes;

        public ConditionInfo()
        {
            this.customAttributes =  new List<XmlAttribute>();
        }

        #region IConditionInfo Members

        [XmlAttribute]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// XmlAnyAttribute gathers the attributes not mapped to another member; the list is created
        /// in the constructor, so it is not null after construction.
        /// </summary>
        [XmlAnyAttribute]
        public List<XmlAttribute> CustomAttributes
        {
            get { return customAttributes; }
        }

        #endregion
    }
}
