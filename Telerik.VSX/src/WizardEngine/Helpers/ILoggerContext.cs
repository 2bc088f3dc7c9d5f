namespace Telerik.VSX.WizardEngine.Helpers
{
    /// <summary>
    /// A context that carries the log.
    /// </summary>
    public interface ILoggerContext
    {
        LogService LogService { get; }
    }
}
