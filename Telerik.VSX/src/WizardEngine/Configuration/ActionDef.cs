/*
 * Pairs a wizard action with its continue-on-error flag, the conditions that gate its execution
 * and a list of input arguments.
 */
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardEngine.Configuration
{
    public class ActionDef : IActionDef
    {
        private IList<IArgument> input;
        private IList<ICondition> executeConditions;

		/// <summary>
		/// Defaults to ContinueOnError false and a new, empty condition list.
		/// </summary>
		public ActionDef(IAction action)
			: this(action, false, new List<ICondition>())
        {
		}


        public ActionDef(IAction action, bool continueOnError, IList<ICondition> executeConditions)
        {
            this.Action = action;
            this.ContinueOnError = continueOnError;
            // The list is stored as passed, so later changes made by the caller show through
            // ExecuteConditions, and a null list stays null.
            this.executeConditions = executeConditions;
		}
				

		#region IActionDef Members

		public IAction Action
		{
			get;
            set;
		}

		public bool ContinueOnError
		{
			get;
            set;
        }

        public IList<IArgument> Input
        {
            get 
            {
                // Created on first access and reused after that, so arguments added through this
                // property are kept.
                if (this.input == null)
                {
                    this.input = new List<IArgument>();
                }

                return this.input;
            }
        }

        public IList<ICondition> ExecuteConditions
        {
            get { return this.executeConditions; }
        }

		#endregion
	}
}
