/*
 * Adds no behaviour of its own; all merging comes from IgnoredSectionMerger.
 */
namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    using Telerik.VSX.Web.WebConfigMerger;

    internal class CodeDomSectionMerger : IgnoredSectionMerger
    {
    }
}
