/*
 * Holds one action entry of an XML scenario definition and turns it into live objects for the
 * wizard framework. The Type attribute names the action class, which TypeResolver resolves and
 * Activator creates on the first read of Action; later reads return that same instance. Execute
 * conditions are built fresh on each read of the IActionDef view, and every non-empty custom XML
 * attribute is passed to the condition by name. Input arguments and unmapped child elements are
 * kept as the serializer read them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

using Telerik.VSX.Internal;

using Telerik.VSX.WizardEngine.Actions;

namespace Telerik.VSX.WizardEngine.Configuration
{
	/// <summary>
	/// A serializable representation of a scenario action.
	/// </summary>
	[Serializable()]
	[XmlType(AnonymousType=true,Namespace="http://schemas.example/Schemas/VSX/ScenarioDefinition")]
	public class ActionInfo: IActionDef
	{
		private List<ArgumentInfo> inputArguments;
		private List<XmlElement> customElements;
		private string type;
        private bool continueOnError;

        /// <summary>
        /// Created lazily by the Action getter; actionSetUp records that creation has been
        /// attempted.
        /// </summary>
        private IAction action;
        private bool actionSetUp;

		public ActionInfo()
		{
		    this.inputArguments = new List<ArgumentInfo>();
		    this.customElements = new List<XmlElement>();
		}

		[XmlAttribute]
		public string Type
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

		[XmlAttribute]
		public bool ContinueOnError
		{
			get
			{
				return this.continueOnError;
			}
			set
			{
				this.continueOnError = value;
			}
		}

		/// <summary>
		/// XmlAnyElement gathers child elements the serializer does not otherwise map and keeps
		/// them on this definition.
		/// </summary>
		[XmlAnyElement]
		public virtual List<XmlElement> CustomElements
		{
			get
			{
				return this.customElements;
			}
		}

		[XmlArray(ElementName = "Input")]
		[XmlArrayItem("Argument", typeof(ArgumentInfo))]
		public List<ArgumentInfo> Input
		{
			get
			{
				return this.inputArguments;
			}
		}

		[XmlIgnore]
		IList<IArgument> IActionDef.Input
		{
			get
			{
				// A new list is built on every read, so adding to or removing from the returned
				// list leaves Input unchanged; the ArgumentInfo objects themselves are shared.
				List<IArgument> arguments = new List<IArgument>();
				foreach (ArgumentInfo info in this.Input)
				{
					arguments.Add(info);
				}

				return arguments;
			}
		}

        [XmlIgnore]
        public IAction Action
        {
            get
            {
                // The flag is set before GetAction runs, so creation is tried at most once per
                // instance, even when it throws.
                if (!this.actionSetUp)
                {
                    this.actionSetUp = true;
                    this.action = this.GetAction();
                }
                return this.action;
            }
        }

        [XmlElement("ExecuteCondition")]
        public ConditionInfo[] ExecuteConditions { get; set; }

        [XmlIgnore]
        IList<ICondition> IActionDef.ExecuteConditions
        {
            get
            {
                List<ICondition> conditions = new List<ICondition>();

                // With no ExecuteCondition elements the array stays null, and an empty list is
                // returned.
                if (this.ExecuteConditions == null)
                {
                    return conditions;
                }

                foreach (ConditionInfo condition in this.ExecuteConditions)
                {
                    Type type = TypeResolver.GetTypeFromString(condition.Type);
                    IDescribableCondition describableCondition = Activator.CreateInstance(type) as IDescribableCondition;

                    foreach (XmlAttribute attribute in condition.CustomAttributes)
                    {
                        // Empty attribute values are skipped, so the condition keeps its own
                        // default for that property.
                        if (!string.IsNullOrEmpty(attribute.Value))
                        {
                            describableCondition.SetProperty(attribute.Name, attribute.Value);
                        }
                    }

                    conditions.Add(describableCondition);
                }

                return conditions;
            }
        }

        protected virtual IAction GetAction()
        {
            Type type = TypeResolver.GetTypeFromString(this.Type);

            IAction action = (IAction)Activator.CreateInstance(type);

            // Actions derived from ConfiguredActionBase get this definition as their ActionInfo;
            // other IAction types are returned as created.
            if (action.GetType().IsSubclassOf(typeof(ConfiguredActionBase)))
            {
                ((ConfiguredActionBase)action).ActionInfo = this;
            }

            return action;
        }
    }
}
