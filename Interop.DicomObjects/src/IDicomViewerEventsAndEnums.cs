/*
 * Declares the COM event interface that a viewer raises, one .NET delegate type per event with a
 * matching parameter list, and the enumerations that viewer settings pass around as integers. The
 * interface is dispatch-only, so each event is bound by its DispId and not by the order of its
 * members. Strings cross as BSTRs, objects as COM interfaces, and the one untyped tag as a
 * VARIANT. Parameters passed by ref, such as isAdded, isOK, Status, Handled, KeyCode and KeyAscii,
 * are in/out, so a value a handler writes goes back to the raiser once the handler returns.
 */
namespace DicomObjects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is IDispatch-only and non-extensible, each event is found by the
    /// DispId on its method. Changing an id or a parameter's marshalled type would break the match
    /// with the raising object, while reordering members changes nothing. The ids -600 to -607 are
    /// the standard OLE stock ids for click, double-click, key and mouse events, and the positive
    /// ids are specific to this interface.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("853AAF96-E49C-11D0-A303-0040C711066C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IDicomViewerEvents
    {
        /// <summary>
        /// PreserveSig together with InternalCall marks these as COM-dispatched declarations with
        /// no managed body, and every method here returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void InfoMessage(short InfoType, [In, MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OnDataChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void OnDisplayChanged();
        /// <summary>
        /// The image arrives as a COM interface, and the association is an int. isAdded and Status
        /// are by reference, so whatever the handler leaves in them is what the raiser reads
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void ImageReceived([In, MarshalAs(UnmanagedType.Interface)] DicomImage ReceivedImage, int Association, ref bool isAdded, ref int Status);
        /// <summary>
        /// KeyCode is by reference, so a handler may replace the value the raiser sees after the
        /// event, while Shift is passed in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-603)]
        void KeyPress(ref short KeyAscii);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-600)]
        void Click();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-601)]
        void DblClick();
        /// <summary>
        /// MouseDown, MouseMove and MouseUp share one shape, with short button and modifier values
        /// and int coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-605)]
        void MouseDown(short Button, short Shift, int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-606)]
        void MouseMove(short Button, short Shift, int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-607)]
        void MouseUp(short Button, short Shift, int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void QueryRequest([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        /// <summary>
        /// Status is in/out, so the handler's value is returned to the raiser along with the event
        /// id and data set it received.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(101)]
        void EventReport([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, short EventID, [In, MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset, ref int Status);
        /// <summary>
        /// isOK is the only by-reference argument, so the handler's answer to the request flows
        /// back through it. The AE titles and address arrive as BSTRs, and the contexts arrive as
        /// an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(102)]
        void AssociationRequest([In, MarshalAs(UnmanagedType.BStr)] string CallingAE, [In, MarshalAs(UnmanagedType.BStr)] string CalledAE, [In, MarshalAs(UnmanagedType.BStr)] string CallingIPAddress, int Association, ref bool isOK, [In, MarshalAs(UnmanagedType.Interface)] DicomContexts Contexts);
        /// <summary>
        /// Tag is marshalled as UnmanagedType.Struct, that is a VARIANT, so any VARIANT-compatible
        /// value can come through as object. Success and ErrorMessage report the outcome of the
        /// named action.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(103)]
        void ActionComplete([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.Struct)] object Tag, bool Success, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(104)]
        void ImageReceivedAsync([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.Interface)] DicomImage Image, ref bool isAdded);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(105)]
        void NormalisedReceived([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        /// <summary>
        /// The ids 0xc9 to 0xcc are 201 to 204, for DrawStart, DrawEnd, VerifyReceived and
        /// OnFrameChanging.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc9)]
        void DrawStart();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xca)]
        void DrawEnd();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xcb)]
        void VerifyReceived(ref int Status);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xcc)]
        void OnFrameChanging(int ImageIndex, int Frame);
        /// <summary>
        /// AssociationRequest2 carries the connection object in place of the separate strings that
        /// AssociationRequest takes, and it keeps isOK as an in/out flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(500)]
        void AssociationRequest2([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, ref bool isOK);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(510)]
        void AssociationClosed([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);
        /// <summary>
        /// 0x1ff is 511, between AssociationClosed at 510 and DrawEnd2 at 512. Tag is again a
        /// VARIANT, and the three counters arrive as plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1ff)]
        void ActionUpdate([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.Struct)] object Tag, [In, MarshalAs(UnmanagedType.BStr)] string ResponseType, int LastResponse, int LastDataSet, int LastImage);
        /// <summary>
        /// The device context handle travels as a 32-bit int aliased to stdole.OLE_HANDLE, not as
        /// an IntPtr.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x200)]
        void DrawEnd2([In, ComAliasName("stdole.OLE_HANDLE")] int hDC);
        /// <summary>
        /// Shift is an int here but a short in the other mouse events, so a handler shared between
        /// them needs a conversion. 0x201 is 513.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x201)]
        void MouseWheel(int Shift, short Delta, int x, int y);
        /// <summary>
        /// 0x202 is 514. Handled is in/out, so the handler reports back whether it dealt with the
        /// draw error for the given index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x202)]
        void DrawException(int Index, [In, MarshalAs(UnmanagedType.BStr)] string Message, ref bool Handled);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM type exports. Each one copies the
    /// parameter list and marshalling attributes of its interface method, so arguments can be
    /// passed along unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_ActionCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.Struct)] object Tag, bool Success, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_ActionUpdateEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.BStr)] string Action, [In, MarshalAs(UnmanagedType.Struct)] object Tag, [In, MarshalAs(UnmanagedType.BStr)] string ResponseType, int LastResponse, int LastDataSet, int LastImage);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_AssociationClosedEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_AssociationRequest2EventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, ref bool isOK);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_AssociationRequestEventHandler([In, MarshalAs(UnmanagedType.BStr)] string CallingAE, [In, MarshalAs(UnmanagedType.BStr)] string CalledAE, [In, MarshalAs(UnmanagedType.BStr)] string CallingIPAddress, int Association, ref bool isOK, [In, MarshalAs(UnmanagedType.Interface)] DicomContexts Contexts);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_DblClickEventHandler();
    
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_DrawEndEventHandler();

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_DrawEnd2EventHandler([In, ComAliasName("stdole.OLE_HANDLE")] int hDC);

    /// <summary>
    /// Like the interface method, Handled is by reference here, so a handler's assignment is
    /// visible to whoever invoked the delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_DrawExceptionEventHandler(int Index, [In, MarshalAs(UnmanagedType.BStr)] string Message, ref bool Handled);
    
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_DrawStartEventHandler();
    
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_EventReportEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, short EventID, [In, MarshalAs(UnmanagedType.Interface)] DicomDataSet dataset, ref int Status);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_ImageReceivedAsyncEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection, [In, MarshalAs(UnmanagedType.Interface)] DicomImage Image, ref bool isAdded);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_ImageReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomImage ReceivedImage, int Association, ref bool isAdded, ref int Status);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_InfoMessageEventHandler(short InfoType, [In, MarshalAs(UnmanagedType.BStr)] string Text);

    /// <summary>
    /// By-reference parameters match the interface exactly, since a by-value version would not be
    /// assignment-compatible with the event signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_KeyPressEventHandler(ref short KeyAscii);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_KeyUpEventHandler(ref short KeyCode, short Shift);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_MouseWheelEventHandler(int Shift, short Delta, int x, int y);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_NormalisedReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_OnDataChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IDicomViewerEvents_OnDisplayChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_OnFrameChangingEventHandler(int ImageIndex, int Frame);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_QueryRequestEventHandler([In, MarshalAs(UnmanagedType.Interface)] DicomConnection Connection);

    [ComVisible(false)]
    public delegate void IDicomViewerEvents_VerifyReceivedEventHandler(ref int Status);

    /// <summary>
    /// The values run 0 to 5 with no gaps, and 0 is the static, non-playing state.
    /// </summary>
    public enum doCineMode
    {
        doCineStatic = 0,
        doCineForward = 1,
        doCineReverse = 2,
        doCineRepeat = 3,
        doCineOscillate = 4,
        doCineRepeatReverse = 5
    }

    /// <summary>
    /// The values run 0 to 2, and the default value 0 is doNoSync.
    /// </summary>
    public enum doConnectionMode
    {
        doNoSync = 0,
        doAsync = 1,
        doSync = 2
    }

    /// <summary>
    /// 0 is the default filter. The two custom members, 5 and 6, sit between the built-in
    /// interpolations and the enhance and reduce modes.
    /// </summary>
    public enum doFilterMode
    {
        doFilterDefault = 0,
        doFilterReplicate = 1,
        doFilterBSpline = 2,
        doFilterCubicSpline = 3,
        doFilterMovingAverage = 4,
        doFilterCustomValues = 5,
        doFilterCustomDLL = 6,
        doFilterEdgeEnhance = 7,
        doFilterReduce = 8
    }

    /// <summary>
    /// Each bottom member is its top counterpart plus 8 (0 to 8, 1 to 9, 2 to 10). Bit 8 therefore
    /// picks the bottom row and the low two bits pick left, centre or right.
    /// </summary>
    public enum doLabelAlignment
    {
        doAlignLeft = 0,
        doAlignCentre = 1,
        doAlignRight = 2,
        doAlignBottomLeft = 8,
        doAlignBottomCentre = 9,
        doAlignBottomRight = 10
    }

    /// <summary>
    /// The values run 0 to 11 with no gaps, one per label shape or kind.
    /// </summary>
    public enum doLabelType
    {
        doLabelText = 0,
        doLabelEllipse = 1,
        doLabelRectangle = 2,
        doLabelLine = 3,
        doLabelPolyLine = 4,
        doLabelPolygon = 5,
        doLabelBitmap = 6,
        doLabelSpecial = 7,
        doLabelArc = 8,
        doLabelInterpolated = 9,
        doLabelArrow = 10,
        doLabelRuler = 11
    }

    /// <summary>
    /// No member is 0, so default(doLogType) is an unnamed value and should be set explicitly.
    /// </summary>
    public enum doLogType
    {
        doLogIncoming = 1,
        doLogOutgoing = 2,
        doLogRead = 3,
        doLogWrite = 4
    }

    /// <summary>
    /// Only two values exist, with 0 as the default mode.
    /// </summary>
    public enum doMonitorMode
    {
        doMonitorDefault = 0,
        doMonitorTotokuPortraitMode = 1
    }

    /// <summary>
    /// Apart from doSelectNone, every member is a distinct power of two, so bitwise OR combinations
    /// are possible. For example, 2 OR 4 gives 6, which names no member, and the enum carries no
    /// Flags attribute.
    /// </summary>
    public enum doSelectMode
    {
        doSelectNone = 0,
        doSelectBox = 1,
        doSelectBoxHandles = 2,
        doSelectAllHandles = 4,
        doSelectLimitedEllipseHandles = 8
    }

    /// <summary>
    /// Each edge or corner takes its own bit, from 1 to 0x80, and doShadowAll is their OR:
    /// 1+2+4+8+16+32+64+128 = 255 = 0xff. Any subset of sides can therefore be expressed by OR-ing
    /// members.
    /// </summary>
    public enum doShadowType
    {
        doShadowNone = 0,
        doShadowTopLeft = 1,
        doShadowTop = 2,
        doShadowTopRight = 4,
        doShadowRight = 8,
        doShadowBottomRight = 0x10,
        doShadowBottom = 0x20,
        doShadowBottomLeft = 0x40,
        doShadowLeft = 0x80,
        doShadowAll = 0xff
    }

    /// <summary>
    /// Only linear and sigmoid are defined, and 0, the default, is linear.
    /// </summary>
    public enum doVoiLUTFunction
    {
        doLinear = 0,
        doSigmoid = 1
    }
}
