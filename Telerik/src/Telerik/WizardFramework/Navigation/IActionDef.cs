/*
 * An action to run, the arguments it reads, the conditions it runs under and its error setting.
 */
using System.Collections.Generic;

namespace Telerik.WizardFramework.Navigation
{
    public interface IActionDef
    {
        IAction Action { get; }

        bool ContinueOnError { get; }

        IList<IArgument> Input { get; }

        IList<ICondition> ExecuteConditions { get; }
    }
}
