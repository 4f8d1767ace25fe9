/*
 * A COM sink for log events that holds only a public cookie, set to zero on construction; COM sees
 * it only through the log-events interface.
 */
using DicomObjects;

namespace DicomObjects
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IDicomLogEvents_SinkHelper : IDicomLogEvents
    {
        public int m_dwCookie;
        internal IDicomLogEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
