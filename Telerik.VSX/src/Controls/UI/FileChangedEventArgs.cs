/*
 * Event data carrying a single path string, set in the constructor and read-only afterwards.
 */
using System;

namespace Telerik.VSX.Controls.UI
{
    public class FileChangedEventArgs : EventArgs
    {
        public FileChangedEventArgs(string filePath)
        {
            this.BrowsedPath = filePath;
        }

        public string BrowsedPath { get; private set; }
    }
}
