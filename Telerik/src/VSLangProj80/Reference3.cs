using System;
using System.Runtime.InteropServices;
namespace VSLangProj80
{
    /// <summary>
    /// Adds SpecificVersion. References are held as Reference and cast to this interface when
    /// needed.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("5021602E-2025-4299-88D2-0A92E8B41ADF")]
    public interface Reference3 : VSLangProj2.Reference2, VSLangProj.Reference
    {
        [DispId(120)]
        bool SpecificVersion { get; [param: In] set; }
    }
}
