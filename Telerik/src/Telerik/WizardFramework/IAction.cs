/*
 * An action run with the wizard context and named argument data.
 */
namespace Telerik.WizardFramework
{
    public interface IAction
    {
        void Execute(IWizardContext wizardContext, IPropertyDataDictionary arguments);
    }
}
