/*
 * Declares the COM interface that ApplicationProjectAssemblyReference casts a reference to in
 * order to read or set SpecificVersion, which the plain Reference interface lacks. The cast works
 * only on references that implement this interface. Each inherited member is redeclared with new,
 * so that calls made through this interface keep the interop slot order.
 */
using System;
using System.Runtime.InteropServices;
namespace VSLangProj80
{
    /// <summary>
    /// Adds SpecificVersion. References are held as Reference and cast to this interface when
    /// needed. The members of the interfaces it extends stand first, as in the interop interface,
    /// so that SpecificVersion keeps its slot.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("5021602E-2025-4299-88D2-0A92E8B41ADF")]
    public interface Reference3 : VSLangProj2.Reference2, VSLangProj.Reference
    {
        /// <summary>
        /// Repeats the members of Reference, DispIds 1 to 22 in the same order, so each call made
        /// through Reference3 lands on the slot it has in Reference.
        /// </summary>
        [DispId(1)]
        new EnvDTE.DTE DTE { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        new VSLangProj.References Collection { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        new EnvDTE.Project ContainingProject { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        new void Remove();
        [DispId(5)]
        new string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(6)]
        new VSLangProj.prjReferenceType Type { get; }
        [DispId(7)]
        new string Identity { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(8)]
        new string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(9)]
        new string Description { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(10)]
        new string Culture { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(11)]
        new int MajorVersion { get; }
        [DispId(12)]
        new int MinorVersion { get; }
        [DispId(13)]
        new int RevisionNumber { get; }
        [DispId(14)]
        new int BuildNumber { get; }
        [DispId(15)]
        new bool StrongName { get; }
        [DispId(16)]
        new EnvDTE.Project SourceProject { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(17)]
        new bool CopyLocal { get; [param: In] set; }
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        new object get_Extender([In, MarshalAs(UnmanagedType.BStr)] string ExtenderName);
        [DispId(19)]
        new object ExtenderNames { get; }
        [DispId(20)]
        new string ExtenderCATID { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(21)]
        new string PublicKeyToken { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(22)]
        new string Version { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// RuntimeVersion sits between the 22 Reference members and SpecificVersion, so removing or
        /// moving it would shift SpecificVersion's slot.
        /// </summary>
        [DispId(100)]
        new string RuntimeVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The get and set accessors each take a slot, get first, as with CopyLocal.
        /// </summary>
        [DispId(120)]
        bool SpecificVersion { get; [param: In] set; }
    }
}
