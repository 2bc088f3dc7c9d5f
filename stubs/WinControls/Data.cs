// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the change event of
// a grid's collections.
using System.Collections.Specialized;

namespace Telerik.VSX.WinControls.Data
{
    /// <summary>
    /// Raised when a collection such as a grid's SelectedRows changes.
    /// </summary>
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
