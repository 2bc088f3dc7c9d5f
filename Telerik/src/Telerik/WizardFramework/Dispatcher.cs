/*
 * Backs IDispatcher with one ordered list of page-and-data pairs that every member reads.
 * PageActions walks the list for actions, and GetAllGatheredData folds it into a new dictionary on
 * each call. SetPageData and RemovePageData edit the list, matching pages by reference.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// Keeps the data of the visited pages in visit order. Gathered data is the predefined data,
    /// then the data a subclass adds, then each visited page's data; later values win.
    /// </summary>
    public abstract class Dispatcher : IDispatcher
    {
        /// <summary>
        /// A list rather than a dictionary keeps the visit order that PageActions and the layering
        /// of data depend on; SetPageData keeps each page in it at most once.
        /// </summary>
        private readonly List<KeyValuePair<IWizardPageDef, IPropertyDataDictionary>> visitedPages =
            new List<KeyValuePair<IWizardPageDef, IPropertyDataDictionary>>();

        public IPropertyDataDictionary PredefinedData { protected get; set; }

        public abstract IList<IWizardItemDef> Items { get; }

        public IList<IActionDef> PageActions
        {
            get
            {
                List<IActionDef> actions = new List<IActionDef>();
                foreach (KeyValuePair<IWizardPageDef, IPropertyDataDictionary> visitedPage in this.visitedPages)
                {
                    // A page whose action list is null adds nothing; null entries inside a list
                    // are skipped as well.
                    if (visitedPage.Key.Actions == null)
                    {
                        continue;
                    }
                    foreach (IActionDef action in visitedPage.Key.Actions)
                    {
                        if (action != null)
                        {
                            actions.Add(action);
                        }
                    }
                }
                return actions;
            }
        }

        public static void MergePropertyData(IPropertyDataDictionary target, IPropertyDataDictionary source)
        {
            if (source == null)
            {
                return;
            }
            foreach (KeyValuePair<string, PropertyData> item in source)
            {
                // The indexer overwrites an existing key, e.g. key Name set to A by one source and
                // B by a later one ends as B.
                target[item.Key] = item.Value;
            }
        }

        public IPropertyDataDictionary GetAllGatheredData()
        {
            // A new dictionary each call, so callers may change the result without touching the
            // stored page dictionaries.
            IPropertyDataDictionary result = new PropertyDataDictionary();
            MergePropertyData(result, this.PredefinedData);
            this.AddDefinedData(result);
            foreach (KeyValuePair<IWizardPageDef, IPropertyDataDictionary> visitedPage in this.visitedPages)
            {
                MergePropertyData(result, visitedPage.Value);
            }
            return result;
        }

        public void SetPageData(IWizardPageDef page, IPropertyDataDictionary data)
        {
            // Removing first moves a revisited page to the end, so its new data overrides pages
            // visited since, e.g. visits A, B, A leave the order B, A.
            this.RemovePageData(page);
            this.visitedPages.Add(new KeyValuePair<IWizardPageDef, IPropertyDataDictionary>(page, data));
        }

        public void RemovePageData(IWizardPageDef page)
        {
            this.visitedPages.RemoveAll(visitedPage => visitedPage.Key == page);
        }

        /// <summary>
        /// Adds the data that the wizard's definition gives before any page.
        /// </summary>
        protected virtual void AddDefinedData(IPropertyDataDictionary data)
        {
        }
    }
}
