using System.Runtime.InteropServices;


namespace DorviVex
{
    /// <summary>
    /// The engine's source dispinterface, found on its connection point container by this Guid.
    /// </summary>
    [ComImport, Guid("6A1A4BEC-8DB7-11D5-9948-0060B0C344A9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITallalorPicEngEvents
    {
    }
}
