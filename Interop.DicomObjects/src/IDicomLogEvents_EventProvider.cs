/*
 * Looks up the COM connection point for one outgoing log-event interface on a source object's
 * connection-point container. It keeps that point and a list for sink helpers. The constructor
 * only stores the container, so Init must run before either field is used.
 */
using DicomObjects;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace DicomObjects
{
    internal sealed partial class IDicomLogEvents_EventProvider : IDicomLogEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint CP = null;    // Set on loan from the connectionpoint container
            Guid guid = new Guid(new byte[] { 0x7a, 0x5c, 0xbe, 0xe1, 0xce, 0xae, 0xd4, 0x49, 0xb8, 0xd0, 0xbf, 0x98, 0xba, 0xf2, 0x3b, 0x9e });

            // The GUID above selects the connection point. The point found becomes the shared
            // field, and the helper list starts empty here rather than in the constructor.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out CP);
            m_ConnectionPoint = CP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IDicomLogEvents_EventProvider(Object ConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)ConnectionPointContainer;
        }

        // IDispose
        public void Dispose()
        {
            // Runs the Finalize cleanup now, then tells the garbage collector not to run it again.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    };
}
