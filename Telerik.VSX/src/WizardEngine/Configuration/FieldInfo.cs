/*
 * XML-serializable description of a scenario field: its editor, plus Input and Output lists read
 * from Argument elements. The lists are created with the object and have only getters, so they are
 * never null, while the editor stays null until it is set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    [Serializable]
    public class FieldInfo
    {
        private EditorInfo editor;
        private List<ArgumentInfo> output = new List<ArgumentInfo>();
        private List<ArgumentInfo> input = new List<ArgumentInfo>();

        /// <remarks/>
        public virtual EditorInfo Editor
        {
            get
            {
                return this.editor;
            }
            set
            {
                this.editor = value;
            }
        }        

        /// <remarks/>
        [XmlArray(ElementName = "Input")]
        [XmlArrayItem("Argument", typeof(ArgumentInfo))]
        public List<ArgumentInfo> Input
        {
            get
            {
                return this.input;
            }
        }

        /// <remarks/>
        [XmlArray(ElementName = "Output")]
        [XmlArrayItem("Argument", typeof(ArgumentInfo))]
        public List<ArgumentInfo> Output
        {
            get
            {
                return this.output;
            }
        }

        /// <summary>
        /// Assigns the same field as the Editor setter but bypasses that property, so an override
        /// of the virtual Editor setter does not run here.
        /// </summary>
        public void SetEditor(EditorInfo editor)
        {
            this.editor = editor;
        }        
        
    }
}
