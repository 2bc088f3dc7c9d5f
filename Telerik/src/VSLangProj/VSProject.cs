/*
 * Local interop declaration of the VSLangProj project object. The code reaches it by casting a DTE
 * project's Object, then uses its References collection and its owning Project.
 */
using System;
using System.Runtime.InteropServices;
namespace VSLangProj
{
    [ComImport, Guid("2CFB826F-F6BF-480D-A546-95A0381CC411"), TypeIdentifier]
    public interface VSProject
    {
        [DispId(1)]
        References References { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        BuildManager BuildManager { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        EnvDTE.DTE DTE { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        EnvDTE.Project Project { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
