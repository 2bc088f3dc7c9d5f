/*
 * Builds a page set whose hand-made pages share one storage object, which the subclass's
 * CreateCommonStorage makes on first access. PopulateArguments keeps the scenario's input and
 * output lists, hands them to the storage and passes them down to nested containable sets.
 * AddNewPage gives each new page definition that same storage before adding it to Items;
 * AddNewPageSet adds a nested set.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// A page set whose pages share one storage, made on the set's input and output arguments;
    /// a scenario names it by type and gives it its arguments.
    /// </summary>
    public abstract class PageSet<TStorage> : PageSet, IContainablePageSet
        where TStorage : IPageSetDataStorage
    {
        private TStorage commonStorage;
        /// <summary>
        /// Creation is tracked apart from commonStorage because TStorage may be a value type, or
        /// the factory may return null; either way CreateCommonStorage runs only once.
        /// </summary>
        private bool storageCreated;

        protected TStorage CommonStorage
        {
            get
            {
                if (!this.storageCreated)
                {
                    this.commonStorage = this.CreateCommonStorage();
                    this.storageCreated = true;
                }
                return this.commonStorage;
            }
        }

        /// <summary>
        /// The nested sets get the same arguments.
        /// </summary>
        public void PopulateArguments(List<ArgumentInfo> input, List<ArgumentInfo> output)
        {
            this.Input = input;
            this.Output = output;
            this.CommonStorage.SetArguments(input, output);
            foreach (IWizardItemDef item in this.Items)
            {
                // Nested sets are populated recursively; plain page definitions are skipped here.
                if (item is IContainablePageSet)
                {
                    ((IContainablePageSet)item).PopulateArguments(input, output);
                }
            }
        }

        protected abstract TStorage CreateCommonStorage();

        protected T AddNewPage<T>() where T : IPredefinedPageDef<TStorage>, new()
        {
            T page = new T();
            // Set before the page is added, so its CreateUI later hands the page this storage.
            page.CommonStorage = this.CommonStorage;
            this.Items.Add(page);
            return page;
        }

        protected T AddNewPage<T>(string title, string description) where T : IPredefinedPageDef<TStorage>, new()
        {
            T page = this.AddNewPage<T>();
            page.Title = title;
            page.Description = description;
            return page;
        }

        protected T AddNewPageSet<T>() where T : IContainablePageSet, new()
        {
            T pageSet = new T();
            this.Items.Add(pageSet);
            return pageSet;
        }
    }
}
