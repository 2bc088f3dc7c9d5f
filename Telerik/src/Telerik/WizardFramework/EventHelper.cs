using System;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// Raises the handlers stored under a key in an IEventRaiser's Events, with the raiser as sender.
    /// </summary>
    public static class EventHelper
    {
        public static void RaiseEvent(IEventRaiser sender, object key)
        {
            RaiseEvent(sender, key, EventArgs.Empty);
        }

        public static void RaiseEvent(IEventRaiser sender, object key, EventArgs e)
        {
            RaiseEvent<EventArgs>(sender, key, e);
        }

        public static void RaiseEvent<TArgs>(IEventRaiser sender, object key, TArgs e) where TArgs : EventArgs
        {
            Delegate handler = sender.Events[key];
            if (handler != null)
            {
                handler.DynamicInvoke(sender, e);
            }
        }
    }
}
