namespace Telerik.VSX.Controls.UI
{
    /// <summary>
    /// A field UI that can be disabled, with a message saying why.
    /// </summary>
    public interface IEnableStateUI
    {
        void SetEnabledState(bool enabled);

        void SetDisabledStateMessage(string message);
    }
}
