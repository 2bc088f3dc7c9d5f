namespace Telerik.VSX.WizardEngine.Helpers
{
    /// <summary>
    /// One entry of the wizard's log.
    /// </summary>
    public interface ILogItem
    {
        string Title { get; }

        string SubTitle { get; }

        string Details { get; }

        string Result { get; }

        LogItemType LogItemType { get; }
    }
}
