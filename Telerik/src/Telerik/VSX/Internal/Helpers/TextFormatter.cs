namespace Telerik.VSX.Internal.Helpers
{
    /// <summary>
    /// Formats the texts that scenario files give for titles and field labels. They are shown as
    /// written.
    /// </summary>
    public static class TextFormatter
    {
        public static string FormatTitleText(string text)
        {
            return text;
        }

        public static string FormatControlLabelText(string text)
        {
            return text;
        }
    }
}
