using System.ComponentModel;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// An object whose event handlers are kept in an EventHandlerList, so EventHelper can raise them.
    /// </summary>
    public interface IEventRaiser
    {
        EventHandlerList Events { get; }
    }
}
