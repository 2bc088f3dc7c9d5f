/*
 * Local interop declaration of the VSLangProj References collection, matched to the real interface
 * by its GUID.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
namespace VSLangProj
{
    [ComImport, TypeIdentifier, DefaultMember("Item"), Guid("B8758EE4-0553-4BC9-8432-440449D35C14")]
    public interface References : IEnumerable
    {
        [DispId(1)]
        EnvDTE.DTE DTE { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(3)]
        EnvDTE.Project ContainingProject { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        int Count { get; }
        /// <summary>
        /// Dispatch ID 0 makes Item the default member. Its index is an untyped object, and
        /// Retrieve passes an assembly name.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Reference Item([In, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Dispatch ID -4 is the standard enumerator slot. The custom marshaler turns the COM
        /// enumerator into an IEnumerator, which lets foreach walk the references in
        /// GetAssemblyReferences.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Reference Find([In, MarshalAs(UnmanagedType.BStr)] string bstrIdentity);
        /// <summary>
        /// Receives the AssemblyWrap's load information, either a path or a display name, and
        /// returns the new reference.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Reference Add([In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
    }
}
