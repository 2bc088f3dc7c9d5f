/*
 * A scenario's wizard: its pages and page sets, in the order shown.
 */
using System.Collections.Generic;

namespace Telerik.WizardFramework.ScenarioDriven
{
    public interface IWizardDef
    {
        IList<IWizardItemDef> Pages { get; }
    }
}
