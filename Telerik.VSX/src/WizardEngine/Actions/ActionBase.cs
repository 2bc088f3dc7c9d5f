/*
 * Base for wizard actions: the explicit IAction.Execute casts the context to WizardContext and
 * forwards to the typed abstract Execute, and GetPropertyValue reads typed arguments.
 */
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine.Actions
{
    public abstract class ActionBase : IAction
    {
        #region IAction Members

        public abstract void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments);

        void IAction.Execute(IWizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            Execute((WizardContext)wizardContext, arguments);
        }

        #endregion

        #region Protected methods

        protected PropertyType GetPropertyValue<PropertyType>(string propertyName, IPropertyDataDictionary arguments)
        {
            PropertyType result;
            result = default(PropertyType);
            if (arguments.ContainsKey(propertyName))
            {
                // A missing key yields default(PropertyType), such as 0 or null; a stored value of
                // another type throws InvalidCastException.
                result = (PropertyType)arguments[propertyName].Value;
            }
            return result;
        }
        #endregion
    }
}
