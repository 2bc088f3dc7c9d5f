/*
 * Describes one wizard page read from the scenario XML: its title, description, fields and an
 * optional visibility condition. It also carries runtime flags for data validity and visibility,
 * which are not serialized and start as true. On the first read through IWizardItemDef, the
 * visibility condition is turned into a live condition object and cached. Its resolved type is
 * created by Activator and given each non-empty custom XML attribute as a property. Container is
 * likewise runtime state that is set from outside.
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
    /// A serializable representation of a page.
    /// </summary>
	[Serializable()]
	[XmlType(AnonymousType=true,Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
    public class PageInfo : WizardItemInfo, IWizardPageDef, IWizardItemDef
    {
        private List<FieldInfo> fields;
        private string title;
        private string description;
        /// <summary>
        /// Serialized form of the condition; pageVisibilityCondition holds the object built from
        /// it.
        /// </summary>
        private ConditionInfo visibilityCondition;

        private ICondition pageVisibilityCondition;
        private bool visibilityConditionInitialized;
        /// <summary>
        /// Not serialized; a page counts as valid and visible until something clears these flags.
        /// </summary>
        private bool isDataValid = true;
        private bool isVisible = true;

        public PageInfo(): base()
        {
            this.fields = new List<FieldInfo>();
        }

        [XmlIgnore]
        public IWizardItemContainer Container { get; set; }

        /// <summary>
        /// XmlSerializer fills this getter-only list by adding each Field element found under
        /// Fields.
        /// </summary>
        [XmlArray(ElementName = "Fields")]
        [XmlArrayItem("Field", typeof(FieldInfo))]
        public List<FieldInfo> Fields
        {
            get
            {
                return this.fields;
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [XmlIgnore]
        public bool IsDataValid
        { 
            get
            {
                return this.isDataValid;
            }
            set
            {
                this.isDataValid = value;
            }
        }

        [XmlIgnore]
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }
            set
            {
                this.isVisible = value;
            }
        }

        public ConditionInfo VisibilityCondition
        {
            get
            {
                return this.visibilityCondition;
            }
            set
            {
                this.visibilityCondition = value;
            }
        }

        [XmlIgnore]
        ICondition IWizardItemDef.VisibilityCondition
        {
            get
            {
                // Built once per instance, so changes to VisibilityCondition after the first read
                // are not reflected.
                if (!this.visibilityConditionInitialized)
                {
                    this.visibilityConditionInitialized = true;
                    if (this.visibilityCondition != null)
                    {
                        Type type = TypeResolver.GetTypeFromString(this.visibilityCondition.Type);
                        IDescribableCondition describableCondition = Activator.CreateInstance(type) as IDescribableCondition;

                        foreach (XmlAttribute attribute in this.visibilityCondition.CustomAttributes)
                        {
                            // Empty attribute values are skipped, leaving the condition's own
                            // default for that property.
                            if (!string.IsNullOrEmpty(attribute.Value))
                            {
                                describableCondition.SetProperty(attribute.Name, attribute.Value);
                            }
                        }
                        this.pageVisibilityCondition = describableCondition;
                    }
                    else
                    {
                        // No condition element gives null as the page's visibility condition.
                        this.pageVisibilityCondition = null;
                    }
                }

                return this.pageVisibilityCondition;
            }
        }

        [XmlIgnore]
        public IList<IActionDef> Actions
        {
            get
            {
                return null;
            }
        }

        public void Init(IPropertyDataDictionary gatheredData)
        {
        }
    }
}
