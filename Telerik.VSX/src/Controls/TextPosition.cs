namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Which side of its check box a check box field's text stands on.
    /// </summary>
    public enum TextPosition
    {
        Left,
        Right
    }
}
