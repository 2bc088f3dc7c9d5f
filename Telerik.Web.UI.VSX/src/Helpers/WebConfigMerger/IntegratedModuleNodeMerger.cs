/*
 * Tailors the base handler/module merger for module entries: existing entries are located by
 * "name" when removing and by "type" when adding, and two extra type values are appended to the
 * base list of values marked for deletion.
 */
using System.Collections.Generic;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
	internal class IntegratedModuleNodeMerger : HandlerModuleNodeMerger
	{
		protected override string RemoveNodeCheckerAttribute
		{
			get
			{
				return "name";
			}
		}

		protected override string AddNodeCheckerAttribute
		{
			get
			{
				return "type";
			}
		}

		protected override IList<string> GetDeletedAddNodeCheckerAttributeValues()
		{
			IList<string> deletedAddNodeCheckerAttributeValues =
				base.GetDeletedAddNodeCheckerAttributeValues();

			deletedAddNodeCheckerAttributeValues.Add("Telerik.Web.UI.RadCompression");
			//AJAX/Upload merge
			deletedAddNodeCheckerAttributeValues.Add("Telerik.Web.UI.RadUploadHttpModule");
			return deletedAddNodeCheckerAttributeValues;
		}

		/// <summary>
		/// Delegates to the classic module merger's comparison so both kinds of module entries
		/// treat the same type values as equal.
		/// </summary>
		protected override bool AddNodeValuesEqual(string sourceValue, string targetValue)
		{
			return ClassicModuleNodeMerger.CheckAddNodeValuesEqual(sourceValue, targetValue);
		}
	}
}
