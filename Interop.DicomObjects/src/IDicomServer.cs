/*
 * Declares the late-bound IDispatch interfaces of two COM components that listen on ports,
 * IDicomServer and IDicomViewer, plus the IDicomServerEvents dispatch interface and one delegate
 * per event method. Each of the twelve delegates copies the parameter list of the event method
 * with the same name, so .NET handlers receive the arguments the component sends by DispId.
 * Parameters marked ref (isOK, Status) are passed by reference, so a value the handler assigns is
 * visible to the caller after the handler returns. Members with the same name have different
 * DispIds on different interfaces, so the numbers must be kept per interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DicomObjects
{

    [ComImport,
    Guid("EA4AAAE4-3ABE-11D1-A395-0040C711066C"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomServer
    {
        /// <summary>
        /// Returns a bare IDispatch typed as object, so the caller must cast it to the interface it
        /// expects. The Type string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object New([MarshalAs(UnmanagedType.BStr)] string Type);
        /// <summary>
        /// 0x6b is 107, and 0x6c below is 108. IDicomViewer uses the same two numbers for its own
        /// Listen and Unlisten.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6b)]
        bool Listen(int Port);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6c)]
        void Unlisten(int Port);
        /// <summary>
        /// ListenSpecific and UnlistenSpecific are 0xca (202) and 0xcb (203) here, but 210 and 0xd3
        /// (211) on IDicomViewer, so DispIds cannot be copied from one interface to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xca)]
        bool ListenSpecific(int Port, [MarshalAs(UnmanagedType.BStr)] string Address);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xcb)]
        void UnlistenSpecific(int Port, [MarshalAs(UnmanagedType.BStr)] string Address);
        /// <summary>
        /// Certificate is typed object and marshalled as IDispatch, so the declaration places no
        /// narrower type on what can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(500)]
        bool ListenSecure(int Port, [MarshalAs(UnmanagedType.IDispatch)] object Certificate, bool NeedClientCertificate);
    }

    /// <summary>
    /// ComVisible(false) keeps these handler delegates out of what COM sees. They serve only .NET
    /// subscribers and mirror the event interface below.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_ActionCompleteEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.BStr)] string Action,
        [MarshalAs(UnmanagedType.Struct)] object Tag, bool Success, [MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

    /// <summary>
    /// Tag is marshalled as Struct, that is a VARIANT, so whatever VARIANT the component sends
    /// arrives boxed as object.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_ActionUpdateEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.BStr)] string Action, [MarshalAs(UnmanagedType.Struct)] object Tag, [MarshalAs(UnmanagedType.BStr)] string ResponseType, int LastResponse, int LastDataSet, int LastImage);

    [ComVisible(false)]
    public delegate void IDicomServerEvents_AssociationClosedEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    /// <summary>
    /// isOK is passed by reference, so the handler's answer reaches the caller through the value it
    /// assigns, not through a return value.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_AssociationRequest2EventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, ref bool isOK);

    /// <summary>
    /// This event passes CallingAE, CalledAE and CallingIPAddress as BSTRs plus an int Association,
    /// whereas AssociationRequest2 passes a single DicomConnection. Both share the by-reference
    /// isOK.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_AssociationRequestEventHandler([MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE, [MarshalAs(UnmanagedType.BStr)] string CallingIPAddress, int Association, ref bool isOK, [MarshalAs(UnmanagedType.Interface)] DicomContexts Contexts);

    /// <summary>
    /// Status is passed by reference, so the handler can overwrite the value the caller reads after
    /// the call. EventID is a 16-bit short.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_EventReportEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, short EventID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset, ref int Status);

    [ComVisible(false)]
    public delegate void IDicomServerEvents_ImageReceivedAsyncEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.Interface)] DicomImage Image);

    /// <summary>
    /// ImageReceived identifies the link by an int Association, while ImageReceivedAsync passes a
    /// DicomConnection and has no Status to write back.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_ImageReceivedEventHandler([MarshalAs(UnmanagedType.Interface)] DicomImage ReceivedImage, int Association, ref int Status);

    [ComVisible(false)]
    public delegate void IDicomServerEvents_InfoMessageEventHandler(short InfoType, [MarshalAs(UnmanagedType.BStr)] string Text);

    [ComVisible(false)]
    public delegate void IDicomServerEvents_NormalisedReceivedEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    [ComVisible(false)]
    public delegate void IDicomServerEvents_QueryRequestEventHandler([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    /// <summary>
    /// VerifyReceived carries only the by-reference Status, so the value a handler leaves there is
    /// its only effect on the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomServerEvents_VerifyReceivedEventHandler(ref int Status);

    /// <summary>
    /// Event methods are matched only by DispId. The numbers are 2, 3, 4, 0x65 to 0x69 (101 to
    /// 105), 200, 500, 0x1f5 (501) and 0x1ff (511).
    /// </summary>
    [ComImport, Guid("60716840-3ABF-11D1-A395-0040C711066C"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomServerEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void QueryRequest([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void ImageReceived([MarshalAs(UnmanagedType.Interface)] DicomImage ReceivedImage, int Association, ref int Status);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void InfoMessage(short InfoType, [MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x65)]
        void EventReport([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, short EventID, [MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset, ref int Status);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x66)]
        void AssociationRequest([MarshalAs(UnmanagedType.BStr)] string CallingAE, [MarshalAs(UnmanagedType.BStr)] string CalledAE, [MarshalAs(UnmanagedType.BStr)] string CallingIPAddress, int Association, ref bool isOK, [MarshalAs(UnmanagedType.Interface)] DicomContexts Contexts);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x67)]
        void ActionComplete([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.BStr)] string Action, [MarshalAs(UnmanagedType.Struct)] object Tag, bool Success, [MarshalAs(UnmanagedType.BStr)] string ErrorMessage);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x68)]
        void ImageReceivedAsync([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.Interface)] DicomImage Image);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x69)]
        void NormalisedReceived([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(200)]
        void VerifyReceived(ref int Status);
        /// <summary>
        /// DispId 500 is also used by ListenSecure on IDicomServer, but DispIds are scoped to each
        /// interface, so the two do not collide.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(500)]
        void AssociationRequest2([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, ref bool isOK);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1f5)]
        void AssociationClosed([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1ff)]
        void ActionUpdate([MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [MarshalAs(UnmanagedType.BStr)] string Action, [MarshalAs(UnmanagedType.Struct)] object Tag, [MarshalAs(UnmanagedType.BStr)] string ResponseType, int LastResponse, int LastDataSet, int LastImage);
    }

    /// <summary>
    /// IDicomViewer repeats the New, Listen and ListenSecure members of IDicomServer under its own
    /// DispIds and adds label and position members.
    /// </summary>
    [ComImport,
    Guid("853AAF95-E49C-11D0-A303-0040C711066C"),
    TypeLibType(TypeLibTypeFlags.FDispatchable),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDicomViewer
    {
        /// <summary>
        /// -550 is the standard DISPID_REFRESH, so late-bound clients that call the stock Refresh
        /// method reach this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-550)]
        void Refresh();
        /// <summary>
        /// New is DispId 10 here rather than the 4 used by IDicomServer.New. Like that one, it
        /// returns a bare IDispatch that the caller must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object New([MarshalAs(UnmanagedType.BStr)] string ObjectType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6b)]
        bool Listen(int Port);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6c)]
        void Unlisten(int Port);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x6f)]
        void DrawLabel([MarshalAs(UnmanagedType.Interface)] DicomLabel Label);
        /// <summary>
        /// ImageXPosition and ImageYPosition take the same (x, y) pair and each return one int, so
        /// a full position needs both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xc9)]
        int ImageXPosition(int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xca)]
        int ImageYPosition(int x, int y);
        /// <summary>
        /// The three bools are passed by value in the order ViewerLabels, ImageCellLabels,
        /// ImageTiedLabels. Swapping them still compiles, since all three are bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xd0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DicomLabels LabelHits(int x, int y, bool ViewerLabels, bool ImageCellLabels, bool ImageTiedLabels);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        bool ListenSpecific(int Port, [MarshalAs(UnmanagedType.BStr)] string Address);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xd3)]
        void UnlistenSpecific(int Port, [MarshalAs(UnmanagedType.BStr)] string Address);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(500)]
        bool ListenSecure(int Port, [MarshalAs(UnmanagedType.IDispatch)] object Certificate, bool NeedClientCertificate);
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX, the number containers use for a control's about
        /// dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
}
