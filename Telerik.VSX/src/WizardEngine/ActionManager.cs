using System;
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.VSX.WizardEngine.Helpers;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// This class manages the execution of actions.
    /// It checks the action conditions and executes the actions if all conditions are satisfied.
    /// </summary>
    public class ActionManager
    {
        private const string ExceptionMessageFormatString = "Error executing custom action {0}: {1}";
        private const string MissingArgumentExceptionMessageFormatString = "Missing arguments in the global data dictionary: {0}{1}";

        private IList<IActionDef> customActions;
        private IPropertyDataDictionary collectedData;
        private WizardContext wizardContext;

        public ActionManager(IList<IActionDef> customActions, IPropertyDataDictionary collectedData, WizardContext wizardContext)
        {
            this.customActions = customActions;
            this.collectedData = collectedData;
            this.wizardContext = wizardContext;
        }

        /// <summary>
        /// Executes all actions, which have to be executed, and checks for errors, etc.
        /// </summary>
        public virtual void ExecActions()
        {
            foreach (IActionDef action in this.customActions)
            {
                // Conditions see all collected data, not only the action's filtered input.
                if (!CheckActionConditions(action))
                {
                    continue;
                }

                try
                {
                    // Argument collection is inside the try, so a missing-argument
                    // ArgumentException goes to the general catch: skipped with ContinueOnError,
                    // otherwise wrapped and rethrown.
                    action.Action.Execute(this.wizardContext, this.GetInputArguments(action));
                }
                catch (VSX.WizardEngine.Actions.ActionFailedException exception)
                {
                    // A failed action without ContinueOnError shows a warning and stops the
                    // remaining actions without throwing; with ContinueOnError the loop just goes
                    // on.
                    if (!action.ContinueOnError)
                    {
                        System.Windows.Forms.MessageBox.Show(exception.Message, "Telerik VS Extensions", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (!action.ContinueOnError)
                    {
                        // Produces e.g. "Error executing custom action MyNamespace.CopyAction:
                        // Access denied".
                        string message = string.Format(ExceptionMessageFormatString, action.Action.GetType(), ex.Message);
                        throw new InvalidOperationException(message, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the action should be executed.
        /// </summary>
        /// <returns>True if the action should be executed.</returns>
        private bool CheckActionConditions(IActionDef actionDefinition)
        {
            // An action with no conditions always runs; the first failing condition ends the
            // check.
            foreach (ICondition condition in actionDefinition.ExecuteConditions)
            {
                if (!condition.Check(this.collectedData))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Collects all input data required to execute the action.
        /// </summary>
        /// <returns>A dictionary containing the input arguments.</returns>
        private IPropertyDataDictionary GetInputArguments(IActionDef actionDefinition)
        {
            // A new filterer per action keeps one action's missing keys out of the next action's
            // report.
            DataFilterer dataFilterer = new DataFilterer(this.collectedData);
            IPropertyDataDictionary filteredData = dataFilterer.GetFilteredData(actionDefinition.Input);

            if (dataFilterer.HasErrors)
            {
                string missingArgsKeysString = dataFilterer.GetMissingDataKeysString(Environment.NewLine);
                // Each missing key goes on its own line after the prefix, e.g. prefix, newline,
                // "A", newline, "B".
                string message = string.Format(MissingArgumentExceptionMessageFormatString, Environment.NewLine, missingArgsKeysString);
                throw new ArgumentException(message);
            }

            // After the error check every input name is in filteredData, so the lookups in
            // GetRemapedData find their keys.
            return this.GetRemapedData(actionDefinition.Input, filteredData);
        }

        /// <summary>
        /// Remaps the values in data as specified in the arguments collection.
        /// Arguments give the correspondence between the name of a data field in the data collection and
        /// the name of the corresponding property in the action class.
        /// </summary>
        private IPropertyDataDictionary GetRemapedData(IList<IArgument> arguments, IPropertyDataDictionary data)
        {
            PropertyDataDictionary returnData = new PropertyDataDictionary();

            foreach (IArgument argument in arguments)
            {
                // An argument with Name "ProjectName" and PropertyName "Title" stores the
                // collected ProjectName value under "Title".
                returnData[argument.PropertyName] = data[argument.Name];
            }

            return returnData;
        }
    }
}
