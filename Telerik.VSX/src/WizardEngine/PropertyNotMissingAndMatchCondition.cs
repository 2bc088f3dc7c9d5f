/*
 * A condition that passes only when a named property is present in the property data and its value
 * equals an expected value; unlike PropertyMissingOrMatchCondition, a missing property fails the
 * check. Both settings arrive through SetProperty, since the only constructor takes no arguments.
 */
using System;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// Checks if the specified propertyName exists in the executionContext and if so - checks if the value matches the expectedValue.
    /// </summary>
    public class PropertyNotMissingAndMatchCondition : IDescribableCondition, ICondition
    {
        private const string PropertyNameKey = "PropertyName";
        private const string ExpectedValueKey = "ExpectedValue";

        public PropertyNotMissingAndMatchCondition()
        {
        }
        #region IDescribableCondition Members

        /// <summary>
        /// Only the exact keys PropertyName and ExpectedValue are accepted; any other name is
        /// ignored.
        /// </summary>
        public void SetProperty(string name, object value)
        {
            if (name == PropertyNameKey)
            {
                this.propertyName = value.ToString();
            }

            if (name == ExpectedValueKey)
            {
                this.expectedValue = value;
            }
        }

        #endregion

        #region ICondition Members
        private const string ExceptionText = "Invalid visibility condition!";
        private string propertyName;
        private object expectedValue;

        /// <summary>
        /// For example, with PropertyName "Enable" and ExpectedValue true: no Enable entry gives
        /// false, Enable true gives true, and Enable false gives false.
        /// </summary>
        public bool Check(IPropertyDataDictionary allPropertyData)
        {
            // Check throws until PropertyName has been set through SetProperty.
            if (this.propertyName == null)
            {
                throw new Exception(ExceptionText);
            }

            if (!allPropertyData.ContainsKey(this.propertyName))
            {
                return false;
            }

            var propertyData = allPropertyData[this.propertyName];

            return propertyData.Value.Equals(this.expectedValue);

        }
        #endregion
    }
}
