/*
 * Runs a wizard and reports whether it finished, was cancelled or failed.
 */
namespace Telerik.WizardFramework
{
    public interface IWizard
    {
        DataCollectionResult CollectData();
    }
}
