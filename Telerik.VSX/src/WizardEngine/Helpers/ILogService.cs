namespace Telerik.VSX.WizardEngine.Helpers
{
    /// <summary>
    /// The log that actions write their outcome to.
    /// </summary>
    public interface ILogService
    {
        void Reset();

        void Error(string title, string subTitle, string details);

        void Warning(string title, string subTitle, string details);

        void Success(string title, string subTitle, string details);

        void Info(string title, string subTitle, string details);
    }
}
