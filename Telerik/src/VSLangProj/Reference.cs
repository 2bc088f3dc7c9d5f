using System;
using System.Runtime.InteropServices;
namespace VSLangProj
{
    /// <summary>
    /// Local interop declaration. TypeIdentifier with this Guid makes it equivalent at run time to
    /// the interop interface with the same GUID. Only the members used here are declared.
    /// </summary>
    [ComImport, TypeIdentifier]
    [Guid("35D6FB50-35B6-4C81-B91C-3930B0D95386")]
    public interface Reference
    {
        [DispId(4)]
        void Remove();
        [DispId(5)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(8)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(17)]
        bool CopyLocal { get; [param: In] set; }
        [DispId(21)]
        string PublicKeyToken { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(22)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
