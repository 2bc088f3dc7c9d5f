/*
 * Kinds of reference change: added, changed, or removed.
 */
namespace Telerik.VSX.CommandStateResolving
{
    public enum ReferenceChange
    {
        Added,
        Changed,
        Removed
    }
}
