/*
 * Event sink whose public cookie holds the value from advising it on a connection point; the
 * provider later passes that cookie to Unadvise.
 */
using System.Runtime.InteropServices;


namespace DorviVex
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITallalorPicEngEvents_SinkHelper : ITallalorPicEngEvents
    {
        // Methods
        internal ITallalorPicEngEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }

        // Fields
        public int m_dwCookie;
    }
}
