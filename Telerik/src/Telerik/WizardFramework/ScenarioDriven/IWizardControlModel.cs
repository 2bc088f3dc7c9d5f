namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// The data behind one wizard field.
    /// </summary>
    public interface IWizardControlModel
    {
    }
}
