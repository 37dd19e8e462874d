using System.Runtime.InteropServices;


namespace DorviVex
{
    /// <summary>
    /// Managed side of the engine's events, joined to its connection point by the event provider.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(ITallalorPicEngEvents), typeof(ITallalorPicEngEvents_EventProvider))]
    public interface ITallalorPicEngEvents_Event
    {
    }
}
