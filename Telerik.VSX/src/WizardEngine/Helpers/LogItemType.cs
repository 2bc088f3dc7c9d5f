/*
 * The kinds of log entry, named as ILogService's four writing methods.
 */
namespace Telerik.VSX.WizardEngine.Helpers
{
    public enum LogItemType
    {
        Error,
        Warning,
        Success,
        Info
    }
}
