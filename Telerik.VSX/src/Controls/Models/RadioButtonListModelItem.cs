namespace Telerik.VSX.Controls.Models
{
	/// <summary>
	/// Represents a radio button list item.
	/// </summary>
	public class RadioButtonListModelItem
    {
        /// <summary>
        /// One item of a radio button list: its checked state, caption and tag.
        /// </summary>
        public bool IsChecked
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public string Tag
        {
            get;
            set;
        }
    }
}
