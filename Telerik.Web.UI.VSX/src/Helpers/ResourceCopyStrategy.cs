/*
 * Lists three resource copy modes: existing files, everything, or existing subdirectories.
 */
namespace Telerik.Web.UI.VSX.Helpers
{
    public enum ResourceCopyStrategy
    {
        ExistingFiles,
        CopyEverything,
        ExistingSubDirectories
    }
}
