using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// Holds what a wizard run shows and gathers: its items, the data given before it started and
    /// the data of each page visited.
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Data known before the wizard starts; may be null.
        /// </summary>
        IPropertyDataDictionary PredefinedData { set; }

        /// <summary>
        /// The pages and page sets in their order.
        /// </summary>
        IList<IWizardItemDef> Items { get; }

        /// <summary>
        /// The actions of the visited pages, in the order of the visits.
        /// </summary>
        IList<IActionDef> PageActions { get; }

        IPropertyDataDictionary GetAllGatheredData();

        void SetPageData(IWizardPageDef page, IPropertyDataDictionary data);

        void RemovePageData(IWizardPageDef page);
    }
}
