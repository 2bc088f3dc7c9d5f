/*
 * Kind of load string: Path for rooted paths and GAC for everything else.
 */
namespace Telerik.VSX.Internal
{
    public enum AssemblyWrapType
    {
        Path = 0,
        GAC = 1
    }
}
