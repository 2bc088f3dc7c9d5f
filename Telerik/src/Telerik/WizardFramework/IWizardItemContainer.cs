using System.Collections.Generic;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// An item that holds other items; the wizard shows its items in its place.
    /// </summary>
    public interface IWizardItemContainer : IWizardItemDef
    {
        IList<IWizardItemDef> Items { get; }
    }
}
