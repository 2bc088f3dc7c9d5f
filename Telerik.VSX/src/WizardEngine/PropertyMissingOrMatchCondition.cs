/*
 * A condition that passes when a named property is absent from the property data, or present with
 * a value equal to an expected value. The name and expected value come from the constructor or
 * from SetProperty, and Check requires the name to be set.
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
    public class PropertyMissingOrMatchCondition:IDescribableCondition,ICondition
    {
        private const string PropertyNameKey = "PropertyName";
        private const string ExpectedValueKey = "ExpectedValue";

        public PropertyMissingOrMatchCondition()
        {
        }

        public PropertyMissingOrMatchCondition(string propertyName, object expectedValue)
        {
            this.propertyName = propertyName;
            this.expectedValue = expectedValue;
        }
        #region IDescribableCondition Members

        /// <summary>
        /// Keys are compared with ordinal, case-sensitive equality, and unknown keys are ignored.
        /// The name is stored as value.ToString(), so a non-string value is converted to text.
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
        /// true, Enable true gives true, and Enable false gives false. Equals checks the runtime
        /// type, so the string "True" does not match the boolean true.
        /// </summary>
        public bool Check(IPropertyDataDictionary allPropertyData)
        {
            // An unset name makes Check throw instead of returning a result.
            if (this.propertyName == null)
            {
                throw new Exception(ExceptionText);
            }

            if (!allPropertyData.ContainsKey(this.propertyName))
            {
                return true;
            }

            var propertyData = allPropertyData[this.propertyName];

            return propertyData.Value.Equals(this.expectedValue);           
           
        }
        #endregion
    }
}
