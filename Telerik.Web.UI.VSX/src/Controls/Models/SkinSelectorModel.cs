/*
 * Plain data model for a skin selector wizard control, holding the skin packs, the chosen default
 * skin, suggested defaults and EmptyItemText.
 */
using System.Collections.Generic;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls.Models
{
    internal class SkinSelectorModel : IWizardControlModel
    {
		public IList<SkinPack> SkinPacks { get; set; }
		public string SelectedDefaultSkin { get; set; }
        public List<string> SuggestedDefaultSkins { get; set; }

		public string EmptyItemText { get; set; }
	}
}
