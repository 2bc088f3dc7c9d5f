using System;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// Event data that carries one value, e.g. the name of the item the user changed.
    /// </summary>
    public class EventArg : EventArgs
    {
        public EventArg(object eventData)
        {
            this.EventData = eventData;
        }

        public object EventData { get; private set; }
    }
}
