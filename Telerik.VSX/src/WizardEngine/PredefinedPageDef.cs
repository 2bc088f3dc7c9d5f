using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// A page definition of a page set whose pages share the set's storage.
    /// </summary>
    public interface IPredefinedPageDef<TStorage> : IPredefinedPageDef
    {
        new string Title { get; set; }

        new string Description { get; set; }

        TStorage CommonStorage { get; set; }
    }

    /// <summary>
    /// Defines one hand-made page of a page set: the page is created once, on first show, and
    /// given the set's storage.
    /// </summary>
    public class PredefinedPageDef<TStorage, TPage> : IPredefinedPageDef<TStorage>
        where TStorage : IPageSetDataStorage
        where TPage : IPredefinedPage<TStorage>, new()
    {
        private TPage ui;

        public string Title { get; set; }

        public string Description { get; set; }

        public TStorage CommonStorage { get; set; }

        public bool IsDataValid { get; set; }

        public bool IsVisible { get; set; }

        public IWizardItemContainer Container { get; set; }

        public virtual ICondition VisibilityCondition
        {
            get { return null; }
        }

        public virtual IList<IActionDef> Actions
        {
            get { return null; }
        }

        public TPage UI
        {
            get { return this.ui; }
        }

        IWizardPage IPredefinedPageDef.UI
        {
            get { return this.ui; }
        }

        public void CreateUI()
        {
            if (this.ui == null)
            {
                this.ui = new TPage();
                this.ui.SetStorage(this.CommonStorage);
            }
        }

        public void Init(IPropertyDataDictionary gatheredData)
        {
        }
    }
}
