/*
 * Dictionary-backed gathered values; keys compare with the default case-sensitive ordinal
 * comparer.
 */
using System.Collections.Generic;

namespace Telerik.WizardFramework
{
    public class PropertyDataDictionary : Dictionary<string, PropertyData>, IPropertyDataDictionary
    {
    }
}
