/*
 * Declares one event, ReferencesChanged, which delivers ReferenceChangedEventArgs to subscribers.
 */
namespace Telerik.VSX.CommandStateResolving
{
    using System;

    public interface IProjectReferenceMonitor
    {
        event EventHandler<ReferenceChangedEventArgs> ReferencesChanged;        
    }
}
