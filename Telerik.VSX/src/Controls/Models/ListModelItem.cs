/*
 * Holds the display text, value and optional warning for one list entry.
 */
namespace Telerik.VSX.Controls.Models
{
    public class ListModelItem 
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public string Warning { get; set; }
    }
}
