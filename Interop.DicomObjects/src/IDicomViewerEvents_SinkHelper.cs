/*
 * Receives viewer events through COM and hands each one to its own delegate field, so .NET
 * handlers can be attached one event at a time. Each interface method checks its field and calls
 * it with the same arguments. Ref parameters are passed straight through, so a handler's changes
 * reach the COM caller. When a field is null the call does nothing and ref values return
 * unchanged. With no class interface and a hidden type-library entry, COM sees this object only as
 * the viewer-events interface.
 */
using DicomObjects;


namespace DicomObjects
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IDicomViewerEvents_SinkHelper : IDicomViewerEvents
    {
        /// <summary>
        /// Each event gets one public delegate field, which may be null. A combined delegate calls
        /// all its handlers in order, and for ref parameters each handler sees the value left by
        /// the one before.
        /// </summary>
        public IDicomViewerEvents_InfoMessageEventHandler m_InfoMessageDelegate;
        public IDicomViewerEvents_OnDataChangedEventHandler m_OnDataChangedDelegate;
        public IDicomViewerEvents_OnDisplayChangedEventHandler m_OnDisplayChangedDelegate;
        public IDicomViewerEvents_ImageReceivedEventHandler m_ImageReceivedDelegate;
        public IDicomViewerEvents_KeyDownEventHandler m_KeyDownDelegate;
        public IDicomViewerEvents_KeyPressEventHandler m_KeyPressDelegate;
        public IDicomViewerEvents_KeyUpEventHandler m_KeyUpDelegate;
        public IDicomViewerEvents_ClickEventHandler m_ClickDelegate;
        public IDicomViewerEvents_DblClickEventHandler m_DblClickDelegate;
        public IDicomViewerEvents_MouseDownEventHandler m_MouseDownDelegate;
        public IDicomViewerEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IDicomViewerEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IDicomViewerEvents_QueryRequestEventHandler m_QueryRequestDelegate;
        public IDicomViewerEvents_EventReportEventHandler m_EventReportDelegate;
        public IDicomViewerEvents_AssociationRequestEventHandler m_AssociationRequestDelegate;
        public IDicomViewerEvents_ActionCompleteEventHandler m_ActionCompleteDelegate;
        public IDicomViewerEvents_ImageReceivedAsyncEventHandler m_ImageReceivedAsyncDelegate;
        public IDicomViewerEvents_NormalisedReceivedEventHandler m_NormalisedReceivedDelegate;
        public IDicomViewerEvents_DrawStartEventHandler m_DrawStartDelegate;
        public IDicomViewerEvents_DrawEndEventHandler m_DrawEndDelegate;
        public IDicomViewerEvents_VerifyReceivedEventHandler m_VerifyReceivedDelegate;
        public IDicomViewerEvents_OnFrameChangingEventHandler m_OnFrameChangingDelegate;
        public IDicomViewerEvents_AssociationRequest2EventHandler m_AssociationRequest2Delegate;
        public IDicomViewerEvents_AssociationClosedEventHandler m_AssociationClosedDelegate;
        public IDicomViewerEvents_ActionUpdateEventHandler m_ActionUpdateDelegate;
        public IDicomViewerEvents_DrawEnd2EventHandler m_DrawEnd2Delegate;
        public IDicomViewerEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        public IDicomViewerEvents_DrawExceptionEventHandler m_DrawExceptionDelegate;

        /// <summary>
        /// Cookie slot for this sink, zero until set from outside; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// With no handler attached, the message ID and text are simply dropped.
        /// </summary>
        public void InfoMessage(short MessageID, string Message)
        {
            if (m_InfoMessageDelegate != null)
                m_InfoMessageDelegate(MessageID, Message);
        }

        public void OnDataChanged()
        {
            if (m_OnDataChangedDelegate != null)
                m_OnDataChangedDelegate();
        }

        public void OnDisplayChanged()
        {
            if (m_OnDisplayChangedDelegate != null)
                m_OnDisplayChangedDelegate();
        }

        /// <summary>
        /// Cancel and RejectCode are by ref, so what the handler writes goes back to the COM
        /// caller. Without a handler both keep the values the caller supplied.
        /// </summary>
        public void ImageReceived(DicomImage Image, int Instance, ref bool Cancel, ref int RejectCode)
        {
            if (m_ImageReceivedDelegate != null)
                m_ImageReceivedDelegate(Image, Instance, ref Cancel, ref RejectCode);
        }

        /// <summary>
        /// A handler may overwrite KeyCode and the caller sees the new code; Shift is read-only
        /// here.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift)
        {
            if (m_KeyDownDelegate != null)
                m_KeyDownDelegate(ref KeyCode, Shift);
        }

        /// <summary>
        /// KeyChar is by ref, so a handler can replace the character, for example setting it to 0
        /// returns 0 to the caller.
        /// </summary>
        public void KeyPress(ref short KeyChar)
        {
            if (m_KeyPressDelegate != null)
                m_KeyPressDelegate(ref KeyChar);
        }

        public void KeyUp(ref short KeyCode, short Shift)
        {
            if (m_KeyUpDelegate != null)
                m_KeyUpDelegate(ref KeyCode, Shift);
        }

        /// <summary>
        /// Click and DblClick carry no data; only the handler's side effects matter.
        /// </summary>
        public void Click()
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }

        public void DblClick()
        {
            if (m_DblClickDelegate != null)
                m_DblClickDelegate();
        }

        /// <summary>
        /// Button, Shift and the x, y position are forwarded exactly as received, with no unit or
        /// coordinate conversion in this class.
        /// </summary>
        public void MouseDown(short Button, short Shift, int x, int y)
        {
            if (m_MouseDownDelegate != null)
                m_MouseDownDelegate(Button, Shift, x, y);
        }

        public void MouseMove(short Button, short Shift, int x, int y)
        {
            if (m_MouseMoveDelegate != null)
                m_MouseMoveDelegate(Button, Shift, x, y);
        }

        public void MouseUp(short Button, short Shift, int x, int y)
        {
            if (m_MouseUpDelegate != null)
                m_MouseUpDelegate(Button, Shift, x, y);
        }

        /// <summary>
        /// The connection object is passed on as is; the handler gets the same reference the COM
        /// caller sent.
        /// </summary>
        public void QueryRequest(DicomConnection Connection)
        {
            if (m_QueryRequestDelegate != null)
                m_QueryRequestDelegate(Connection);
        }

        /// <summary>
        /// Status is by ref, so the handler chooses the status value returned for the report; with
        /// no handler Status stays as given.
        /// </summary>
        public void EventReport(DicomConnection Connection, short EventTypeID, DicomDataSet Request, ref int Status)
        {
            if (m_EventReportDelegate != null)
                m_EventReportDelegate(Connection, EventTypeID, Request, ref Status);
        }

        /// <summary>
        /// Accept is by ref and decides the request if a handler sets it. ConnectionAccepted is
        /// passed by value, so the handler can only work through that object.
        /// </summary>
        public void AssociationRequest(string AE, string RemoteHost, string TransferSyntaxes, int Options, ref bool Accept, DicomContexts ConnectionAccepted)
        {
            if (m_AssociationRequestDelegate != null)
                m_AssociationRequestDelegate(AE, RemoteHost, TransferSyntaxes, Options, ref Accept, ConnectionAccepted);
        }

        /// <summary>
        /// All arguments are by value, so the handler can observe the completed action but cannot
        /// change what the caller sees.
        /// </summary>
        public void ActionComplete(DicomConnection Connection, string ServiceType, object Request, bool Status, string Message)
        {
            if (m_ActionCompleteDelegate != null)
                m_ActionCompleteDelegate(Connection, ServiceType, Request, Status, Message);
        }

        /// <summary>
        /// Cancel is by ref; a handler setting it to true passes that back to the caller.
        /// </summary>
        public void ImageReceivedAsync(DicomConnection Connection, DicomImage Image, ref bool Cancel)
        {
            if (m_ImageReceivedAsyncDelegate != null)
                m_ImageReceivedAsyncDelegate(Connection, Image, ref Cancel);
        }

        public void NormalisedReceived(DicomConnection Connection)
        {
            if (m_NormalisedReceivedDelegate != null)
                m_NormalisedReceivedDelegate(Connection);
        }

        public void DrawStart()
        {
            if (m_DrawStartDelegate != null)
                m_DrawStartDelegate();
        }

        public void DrawEnd()
        {
            if (m_DrawEndDelegate != null)
                m_DrawEndDelegate();
        }

        /// <summary>
        /// retVal is by ref, so the handler's value is what the COM caller reads back.
        /// </summary>
        public void VerifyReceived(ref int retVal)
        {
            if (m_VerifyReceivedDelegate != null)
                m_VerifyReceivedDelegate(ref retVal);
        }

        /// <summary>
        /// Frame and Total arrive by value, so the handler cannot alter the frame change from here.
        /// </summary>
        public void OnFrameChanging(int Frame, int Total)
        {
            if (m_OnFrameChangingDelegate != null)
                m_OnFrameChangingDelegate(Frame, Total);
        }

        /// <summary>
        /// Same pattern as AssociationRequest, but the handler gets the whole connection and only
        /// Accept flows back.
        /// </summary>
        public void AssociationRequest2(DicomConnection Connection, ref bool Accept)
        {
            if (m_AssociationRequest2Delegate != null)
                m_AssociationRequest2Delegate(Connection, ref Accept);
        }

        public void AssociationClosed(DicomConnection Connection)
        {
            if (m_AssociationClosedDelegate != null)
                m_AssociationClosedDelegate(Connection);
        }

        /// <summary>
        /// Progress values such as position and total are forwarded unchanged; no ratio or
        /// percentage is computed here.
        /// </summary>
        public void ActionUpdate(DicomConnection Connection, string ServiceType, object Request, string label, int position, int total, int Status)
        {
            if (m_ActionUpdateDelegate != null)
                m_ActionUpdateDelegate(Connection, ServiceType, Request, label, position, total, Status);
        }

        public void DrawEnd2(int Status)
        {
            if (m_DrawEnd2Delegate != null)
                m_DrawEnd2Delegate(Status);
        }

        public void MouseWheel(int Delta, short Shift, int x, int y)
        {
            if (m_MouseWheelDelegate != null)
                m_MouseWheelDelegate(Delta, Shift, x, y);
        }

        /// <summary>
        /// Cancel is by ref, so the handler can return a choice for the failed draw; status and
        /// message are read-only.
        /// </summary>
        public void DrawException(int status, string exceptionMessage, ref bool cancel)
        {
            if (m_DrawExceptionDelegate != null)
                m_DrawExceptionDelegate(status, exceptionMessage, ref cancel);
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks. Every field is set to
        /// its default (zero cookie, null delegates), so a new sink forwards nothing until its
        /// fields are assigned.
        /// </summary>
        internal IDicomViewerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_InfoMessageDelegate = null;
            m_OnDataChangedDelegate = null;
            m_OnDisplayChangedDelegate = null;
            m_ImageReceivedDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_QueryRequestDelegate = null;
            m_EventReportDelegate = null;
            m_AssociationRequestDelegate = null;
            m_ActionCompleteDelegate = null;
            m_ImageReceivedAsyncDelegate = null;
            m_NormalisedReceivedDelegate = null;
            m_DrawStartDelegate = null;
            m_DrawEndDelegate = null;
            m_VerifyReceivedDelegate = null;
            m_OnFrameChangingDelegate = null;
            m_AssociationRequest2Delegate = null;
            m_AssociationClosedDelegate = null;
            m_ActionUpdateDelegate = null;
            m_DrawEnd2Delegate = null;
            m_MouseWheelDelegate = null;
            m_DrawExceptionDelegate = null;
        }
    }
}
