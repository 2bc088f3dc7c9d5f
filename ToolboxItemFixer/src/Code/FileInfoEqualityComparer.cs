/*
 * Treats two FileInfo objects as equal when their full paths match by ordinal, case-sensitive
 * comparison, with hash codes taken from the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ToolboxItemFixer.Code
{
    class FileInfoEqualityComparer : IEqualityComparer<FileInfo>
    {
        public bool Equals(FileInfo x,FileInfo y)
        {
            return x.FullName.Equals(y.FullName);
        }

        public int GetHashCode(FileInfo obj)
        {
            return obj.FullName.GetHashCode();
        }
    }
}
