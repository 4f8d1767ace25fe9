/*
 * Provides the teardown that Dispose calls. It holds the same monitor as the add_ and remove_
 * methods, disconnects each listed helper by the cookie stored in it, then nulls both fields. Any
 * exception is swallowed rather than reaching the caller.
 */
namespace DicomObjects
{
    internal sealed partial class IDicomViewerEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink helper still attached and releases the connection point.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IDicomViewerEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Releasing the wrapper and clearing the fields makes the next add_ run Init
                    // again against the same container.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception) { }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
