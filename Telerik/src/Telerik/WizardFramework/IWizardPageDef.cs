using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework
{
    public interface IWizardPageDef : IWizardItemDef
    {
        string Title { get; }

        string Description { get; }

        bool IsDataValid { get; set; }

        bool IsVisible { get; set; }

        /// <summary>
        /// The container the page was reached through, or null for a top-level page.
        /// </summary>
        IWizardItemContainer Container { get; set; }

        /// <summary>
        /// Actions to run after the wizard when the page was visited; may be null.
        /// </summary>
        IList<IActionDef> Actions { get; }

        void Init(IPropertyDataDictionary gatheredData);
    }
}
