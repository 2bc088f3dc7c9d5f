using System;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// One value gathered by the wizard, with the type it was gathered as.
    /// </summary>
    public class PropertyData
    {
        public PropertyData(object value, Type type)
        {
            this.Value = value;
            this.Type = type;
        }

        public object Value { get; private set; }

        public Type Type { get; private set; }

        public static PropertyData Create<T>(T value)
        {
            return new PropertyData(value, typeof(T));
        }
    }
}
