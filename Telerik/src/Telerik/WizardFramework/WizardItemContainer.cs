/*
 * Groups wizard items in a list that callers may change; with no visibility condition of its own,
 * it stays visible unless a subclass overrides it.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework
{
    public class WizardItemContainer : IWizardItemContainer
    {
        private List<IWizardItemDef> items = new List<IWizardItemDef>();

        public IList<IWizardItemDef> Items
        {
            get { return this.items; }
        }

        public virtual ICondition VisibilityCondition
        {
            get { return null; }
        }
    }
}
