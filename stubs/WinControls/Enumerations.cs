// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the toggle state of
// check boxes, radio buttons and toggle buttons.
namespace Telerik.VSX.WinControls.Enumerations
{
    /// <summary>
    /// Whether a check box, radio button or toggle button is on: On is Checked, Off is unchecked.
    /// </summary>
    public enum ToggleState
    {
        Off,
        On
    }
}
