/*
 * Finds the automation object of a running Visual Studio process by walking the COM Running Object
 * Table. GetDTE compares each registered moniker's display name with the DTE name suffixed by the
 * process id, fetches the first exact match and then releases the enumeration objects. It returns
 * null when no entry matches, for example while the IDE is still starting, which lets
 * ToolboxResetter poll until one appears.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using EnvDTE;

namespace ToolboxItemFixer.Code.Tools
{
    public class DteRetriever
    {
        [DllImport("ole32.dll")]
        private static extern int CreateBindCtx(uint reserved, out IBindCtx ppbc);

        public static DTE GetDTE(int processId)
        {
            // For process id 1234 the name sought is "!VisualStudio.DTE.10.0:1234".
            var vsProgId = "!VisualStudio.DTE.10.0:" + processId;

            object runningObject = null;

            IBindCtx bindCtx = null;
            IRunningObjectTable rot = null;
            IEnumMoniker enumMonikers = null;

            try
            {
                uint fetched = 0;
                // The bind context is needed both to reach the table and to render moniker display
                // names below.
                Marshal.ThrowExceptionForHR(CreateBindCtx(fetched, out bindCtx));
                bindCtx.GetRunningObjectTable(out rot);
                rot.EnumRunning(out enumMonikers);

                IMoniker[] moniker = new IMoniker[1];
                IntPtr numberFetched = IntPtr.Zero;
                // Next returns 0 (S_OK) while it fetched a moniker; the fetched-count pointer may
                // be zero when exactly one element is requested.
                while (enumMonikers.Next(1, moniker, numberFetched) == 0)
                {
                    IMoniker runningObjectMoniker = moniker[0];

                    string name = null;

                    try
                    {
                        if (runningObjectMoniker != null)
                        {
                            runningObjectMoniker.GetDisplayName(bindCtx, null, out name);
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Do nothing, there is something in the ROT that we do not have access to.
                    }

                    if (!string.IsNullOrEmpty(name) && string.Equals(name, vsProgId, StringComparison.Ordinal))
                    {
                        // A failing HRESULT from GetObject becomes an exception, and the finally
                        // block still releases the COM objects.
                        Marshal.ThrowExceptionForHR(rot.GetObject(runningObjectMoniker, out runningObject));
                        break;
                    }
                }
            }
            finally
            {
                if (enumMonikers != null)
                {
                    Marshal.ReleaseComObject(enumMonikers);
                }

                if (rot != null)
                {
                    Marshal.ReleaseComObject(rot);
                }

                if (bindCtx != null)
                {
                    Marshal.ReleaseComObject(bindCtx);
                }
            }

            // runningObject stays null when nothing matched, so the cast returns null.
            return (DTE)runningObject;
        }
    }

}
