/*
 * Manages event subscriptions on a COM object. The constructor keeps the object as an
 * IConnectionPointContainer. Init looks up the connection point for the ITallalorPicEngEvents
 * interface and starts an empty list of sink helpers. Dispose unadvises each stored helper by its
 * cookie and releases the connection point. Until Init has run, the connection point is null and
 * Dispose only suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace DorviVex
{
    internal sealed class ITallalorPicEngEvents_EventProvider : ITallalorPicEngEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            Guid eventsGuid = typeof(ITallalorPicEngEvents).GUID;
            // The events interface GUID is read from the managed type's Guid attribute, so it must
            // match the IID the native object exposes or no connection point is found.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public ITallalorPicEngEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the object does not implement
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
                // Releasing the wrapper drops the reference to the native connection point; the
                // field is then nulled so a second Dispose skips this block.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
            }
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
