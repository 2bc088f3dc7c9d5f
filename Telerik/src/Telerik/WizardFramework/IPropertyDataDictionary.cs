using System.Collections.Generic;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// Gathered values by key.
    /// </summary>
    public interface IPropertyDataDictionary : IDictionary<string, PropertyData>
    {
    }
}
