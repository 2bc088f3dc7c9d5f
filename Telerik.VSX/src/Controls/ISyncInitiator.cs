using System;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// A field whose changes the other fields of its page follow.
    /// </summary>
    public interface ISyncInitiator
    {
        event EventHandler SyncNeeded;
    }
}
