using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    /// <summary>
    /// Registered for /configuration/runtime so that section takes the base ignore behaviour during
    /// web.config merging.
    /// </summary>
    class RuntimeSectionMerger : IgnoredSectionMerger
    {
    }
}
