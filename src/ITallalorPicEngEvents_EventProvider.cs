using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace DorviVex
{
    internal sealed partial class ITallalorPicEngEvents_EventProvider : ITallalorPicEngEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The byte order follows the Guid(byte[]) layout, with the first three fields
            // little-endian. It names the event interface looked up on the container.
            Guid gUID = new Guid(new byte[] { 0xec, 0x4b, 0x1a, 0x6a, 0xb7, 0x8d, 0xd5, 0x11, 0x99, 0x48, 0, 0x60, 0xb0, 0xc3, 0x44, 0xa9 });
            m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public ITallalorPicEngEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the object does not expose
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Unadvises every sink helper and releases the connection point, then suppresses finalization.
            if (m_ConnectionPoint != null)
            {
                foreach (ITallalorPicEngEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                m_aEventSinkHelpers.Clear();
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
            }
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Stays null until Init runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
