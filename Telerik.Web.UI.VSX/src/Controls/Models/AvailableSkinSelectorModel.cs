/*
 * Combo box model that adds an EmptyItemText string to its base.
 */
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.Controls.Models;

namespace Telerik.Web.UI.VSX.Controls.Models
{
	internal class AvailableSkinSelectorModel : ComboBoxModel
	{
		public string EmptyItemText { get; set; }
    }
}
