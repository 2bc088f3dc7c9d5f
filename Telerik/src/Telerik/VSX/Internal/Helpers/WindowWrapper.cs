/*
 * Wraps a native window handle, given as an int, in an IWin32Window for Windows Forms calls that
 * take an owner window.
 */
using System;

using System.Windows.Forms;

namespace Telerik.VSX.Internal.Helpers
{
    class WindowWrapper : IWin32Window
    {
        private IntPtr hwnd;

        public WindowWrapper(int hwnd)
        {
            this.hwnd = new IntPtr(hwnd);
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return hwnd; }
        }

        #endregion
    }
}
