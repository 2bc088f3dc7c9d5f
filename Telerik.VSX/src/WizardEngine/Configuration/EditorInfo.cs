/*
 * XML-serializable description of a field's editor. The Type attribute names the editor, and every
 * other attribute or child element of the editor node is captured raw through XmlAnyAttribute and
 * XmlAnyElement, so each control can read its own settings from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    [Serializable]
    public class EditorInfo
    {
        private string type;
        private List<XmlAttribute> customAttributes;
        private List<XmlElement> customElements;

        /// <summary>
        /// Both lists start empty and have no setters, so CustomAttributes and CustomElements never
        /// return null.
        /// </summary>
        public EditorInfo()
        {
            this.customAttributes = new List<XmlAttribute>();
            this.customElements = new List<XmlElement>();
        }

        /// <remarks/>
        [XmlAttribute]
        public virtual string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <remarks/>
        [XmlAnyAttribute]
	    public List<XmlAttribute> CustomAttributes
	    {
	        get { return this.customAttributes; }	        
	    }
	

        /// <remarks/>
        [XmlAnyElement]
	    public List<XmlElement> CustomElements
	    {
	        get { return this.customElements; }	        
	    }
    }
}
