/*
 * Describes a page set in the scenario XML by its Type attribute and its Input and Output argument
 * lists, and creates the matching IContainablePageSet on request. The type name is resolved
 * through TypeResolver, and the instance is created with its parameterless constructor. The new
 * instance is then handed both argument lists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

using Telerik.VSX.Internal;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// A serializable representation of a pageset.
    /// </summary>
    [Serializable()]
	[XmlType(AnonymousType=true,Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    public class PageSetInfo : WizardItemInfo
    {
        private List<ArgumentInfo> output;
        private List<ArgumentInfo> input;

        public PageSetInfo(): base()
        {
            this.input = new List<ArgumentInfo>();
            this.output = new List<ArgumentInfo>();
        }

        [XmlAttribute]
        public string Type { get; set; }

        [XmlArray(ElementName = "Input")]
        [XmlArrayItem("Argument", typeof(ArgumentInfo))]
        public List<ArgumentInfo> Input
        {
            // Getter-only, so XmlSerializer fills the list by adding each Argument element under
            // Input.
            get
            {
                return this.input;
            }
        }

        [XmlArray(ElementName = "Output")]
        [XmlArrayItem("Argument", typeof(ArgumentInfo))]
        public List<ArgumentInfo> Output
        {
            get
            {
                return this.output;
            }
        }

        internal IContainablePageSet GetTypedPageSetInstance()
        {
            Type type = TypeResolver.GetTypeFromString(this.Type);
            // An unresolvable type name fails here with an ArgumentException, before Activator is
            // reached.
            if (type == null)
            {
                throw new ArgumentException("PageSet type could not be resolved!");
            }

            IContainablePageSet result = (IContainablePageSet)Activator.CreateInstance(type);
            // The lists passed are this definition's own list objects, not copies.
            result.PopulateArguments(this.Input, this.Output);

            return result;
        }
    }
}
