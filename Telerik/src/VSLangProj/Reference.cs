using System;
using System.Runtime.InteropServices;
namespace VSLangProj
{
    /// <summary>
    /// Local interop declaration. TypeIdentifier with this Guid makes it equivalent at run time to
    /// the interop interface with the same GUID. Its members stand in the interop interface's order,
    /// the ones not used here too, as a call takes the member's slot in the interface, not its name.
    /// </summary>
    [ComImport, TypeIdentifier]
    [Guid("35D6FB50-35B6-4C81-B91C-3930B0D95386")]
    public interface Reference
    {
        [DispId(1)]
        EnvDTE.DTE DTE { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        References Collection { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        EnvDTE.Project ContainingProject { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        void Remove();
        [DispId(5)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        prjReferenceType Type { get; }
        [DispId(7)]
        string Identity { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(8)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(9)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(10)]
        string Culture { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(11)]
        int MajorVersion { get; }
        [DispId(12)]
        int MinorVersion { get; }
        [DispId(13)]
        int RevisionNumber { get; }
        [DispId(14)]
        int BuildNumber { get; }
        [DispId(15)]
        bool StrongName { get; }
        [DispId(16)]
        EnvDTE.Project SourceProject { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(17)]
        bool CopyLocal { get; [param: In] set; }
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Extender([In, MarshalAs(UnmanagedType.BStr)] string ExtenderName);
        [DispId(19)]
        object ExtenderNames { get; }
        [DispId(20)]
        string ExtenderCATID { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(21)]
        string PublicKeyToken { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(22)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
