/*
 * Output kinds of a project, numbered 0 to 2 in declaration order; ProjectOutputType casts the raw
 * property value to this enum.
 */
using System;
using System.Runtime.InteropServices;
namespace VSLangProj
{
    [TypeIdentifier("49a1950e-3e35-4595-8cb9-920c64c44d67", "VSLangProj.prjOutputType"), Guid("FB309311-8F09-41E7-8347-68F5A079592D")]
    public enum prjOutputType
    {
        prjOutputTypeWinExe, 
        prjOutputTypeExe, 
        prjOutputTypeLibrary
    }
}
