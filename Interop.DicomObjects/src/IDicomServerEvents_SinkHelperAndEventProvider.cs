/*
 * Forwards events that a COM server raises through a connection point to .NET delegates. The
 * provider wraps an object that must implement IConnectionPointContainer; the first add_ call
 * finds the connection point for the event interface, and each add_ call creates a new sink
 * helper, advises it there, stores the cookie on it and keeps it in one list shared by all event
 * kinds. The server calls every event method on each advised helper, and a helper forwards only
 * the event whose delegate it holds. Each remove_ call unadvises one matching helper and releases
 * the connection point when none remain; Dispose unadvises the rest, all under a lock on the
 * provider.
 */
namespace DicomObjects
{
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices.ComTypes; 
using System.Runtime.InteropServices; 

/// <summary>
/// FHidden hides the type from type library browsers, and ClassInterfaceType.None means no class
/// interface is generated, so COM reaches this object only through IDicomServerEvents, the
/// interface passed to Advise.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IDicomServerEvents_SinkHelper : IDicomServerEvents
    {
        /// <summary>
        /// The provider sets just one of the delegate fields on each helper it creates, so on any
        /// given helper all the other delegate fields stay null.
        /// </summary>
        public IDicomServerEvents_QueryRequestEventHandler m_QueryRequestDelegate = null;
        public void QueryRequest(DicomConnection Connection)
        {
            // The server calls this method on every advised helper, whichever event it was created
            // for; this null check is what makes helpers built for other events ignore the call.
            if (m_QueryRequestDelegate != null)
                m_QueryRequestDelegate(Connection);
        }
        public IDicomServerEvents_ImageReceivedEventHandler m_ImageReceivedDelegate = null;
        /// <summary>
        /// Status is passed by ref so the handler's value goes back to the server once the call
        /// returns.
        /// </summary>
        public void ImageReceived(DicomImage ReceivedImage, int Association, ref int Status)
        {
            // With no handler the call does nothing, so Status reaches the server with the value
            // the server passed in.
            if (m_ImageReceivedDelegate != null)
                m_ImageReceivedDelegate(ReceivedImage, Association, ref Status);
        }
        public IDicomServerEvents_InfoMessageEventHandler m_InfoMessageDelegate = null;
        /// <summary>
        /// The event carries no by-ref argument, so nothing the handler does flows back to the
        /// server through this call.
        /// </summary>
        public void InfoMessage(short InfoType, string Text)
        {
            if (m_InfoMessageDelegate != null)
                m_InfoMessageDelegate(InfoType, Text);
        }
        public IDicomServerEvents_EventReportEventHandler m_EventReportDelegate = null;
        /// <summary>
        /// Status is by ref, so a value the handler sets is returned to the server.
        /// </summary>
        public void EventReport(DicomConnection Connection, short EventID, DicomDataSet dataset, ref int Status)
        {
            // An unhandled call leaves Status exactly as the server supplied it, the same as in
            // ImageReceived.
            if (m_EventReportDelegate != null)
                m_EventReportDelegate(Connection, EventID, dataset, ref Status);
        }
        public IDicomServerEvents_AssociationRequestEventHandler m_AssociationRequestDelegate = null;
        /// <summary>
        /// isOK is by ref, so the handler's choice is returned to the server once the call returns.
        /// With no handler, isOK keeps whatever the server passed in.
        /// </summary>
        public void AssociationRequest(string CallingAE, string CalledAE, string CallingIPAddress, int Association, ref bool isOK, DicomContexts Contexts)
        {
            if (m_AssociationRequestDelegate != null)
                m_AssociationRequestDelegate(CallingAE, CalledAE, CallingIPAddress, Association, ref isOK, Contexts);
        }
        public IDicomServerEvents_ActionCompleteEventHandler m_ActionCompleteDelegate = null;
        /// <summary>
        /// Tag is forwarded as the same object the server supplied, with no cast or conversion, so
        /// the handler must know what type to expect.
        /// </summary>
        public void ActionComplete(DicomConnection Connection, string Action, object Tag, bool Success, string ErrorMessage)
        {
            if (m_ActionCompleteDelegate != null)
                m_ActionCompleteDelegate(Connection, Action, Tag, Success, ErrorMessage);
        }
        public IDicomServerEvents_ImageReceivedAsyncEventHandler m_ImageReceivedAsyncDelegate = null;
        /// <summary>
        /// Both arguments go to the handler untouched; the helper itself keeps no reference to the
        /// connection or image after the call returns.
        /// </summary>
        public void ImageReceivedAsync(DicomConnection Connection, DicomImage Image)
        {
            if (m_ImageReceivedAsyncDelegate != null)
                m_ImageReceivedAsyncDelegate(Connection, Image);
        }
        public IDicomServerEvents_NormalisedReceivedEventHandler m_NormalisedReceivedDelegate = null;
        public void NormalisedReceived(DicomConnection Connection)
        {
            if (m_NormalisedReceivedDelegate != null)
                m_NormalisedReceivedDelegate(Connection);
        }
        public IDicomServerEvents_VerifyReceivedEventHandler m_VerifyReceivedDelegate = null;
        /// <summary>
        /// Status is by ref, so the handler's value goes back to the server.
        /// </summary>
        public void VerifyReceived(ref int Status)
        {
            // If no handler is attached to this helper, Status is not touched and the server sees
            // its own value.
            if (m_VerifyReceivedDelegate != null)
                m_VerifyReceivedDelegate(ref Status);
        }
        public IDicomServerEvents_AssociationRequest2EventHandler m_AssociationRequest2Delegate = null;
        /// <summary>
        /// isOK is by ref, so the handler's value goes back to the server.
        /// </summary>
        public void AssociationRequest2(DicomConnection Connection, ref bool isOK)
        {
            // With no handler, isOK keeps the value the server passed in.
            if (m_AssociationRequest2Delegate != null)
                m_AssociationRequest2Delegate(Connection, ref isOK);
        }
        public IDicomServerEvents_AssociationClosedEventHandler m_AssociationClosedDelegate = null;
        public void AssociationClosed(DicomConnection Connection)
        {
            if (m_AssociationClosedDelegate != null)
                m_AssociationClosedDelegate(Connection);
        }
        public IDicomServerEvents_ActionUpdateEventHandler m_ActionUpdateDelegate = null;
        /// <summary>
        /// All seven arguments reach the handler in the same order the server gives them; the three
        /// int counters are passed by value, so changes made by the handler do not reach the
        /// server.
        /// </summary>
        public void ActionUpdate(DicomConnection Connection, string Action, object Tag, string ResponseType, int LastResponse, int LastDataSet, int LastImage)
        {
            if (m_ActionUpdateDelegate != null)
                m_ActionUpdateDelegate(Connection, Action, Tag, ResponseType, LastResponse, LastDataSet, LastImage);
        }
        /// <summary>
        /// Cookie that Advise returned for this helper; the provider passes it back to Unadvise so
        /// that exactly this helper is detached. It is zero until the provider stores the Advise
        /// result.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so helpers are created only inside this assembly; the provider creates one per
        /// add_ call.
        /// </summary>
        internal IDicomServerEvents_SinkHelper()
        {
        }
    }

/// <summary>
/// Implements the add_/remove_ pairs of IDicomServerEvents_Event; every subscription, whatever its
/// event, becomes one advised helper in the same list.
/// </summary>
internal sealed class IDicomServerEvents_EventProvider : IDicomServerEvents_Event, IDisposable
{
    /// <summary>
    /// Kept for the provider's whole life so Init can run again after the connection point has been
    /// released by a remove_ call.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;

    /// <summary>
    /// Advised helpers of every event kind; Init creates it, and the last remove_ and Finalize
    /// clear it together with m_ConnectionPoint.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null means not yet looked up or already released; each add_ method tests it to decide
    /// whether Init must run first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the event interface and starts an empty helper list; every
    /// caller already holds the provider lock.
    /// </summary>
    private void Init()
    {
        IConnectionPoint pConnectionPoint=null;
        Guid sinkid;
        // The Guid(byte[]) constructor needs exactly 16 bytes; this value names the event
        // interface whose connection point is requested.
        sinkid=new Guid(new byte[]{0x40,0x68,0x71,0x60,0xbf,0x3a,0xd1,0x11,0xa3,0x95,0x0,0x40,0xc7,0x11,0x6,0x6c});
        // The connection point is looked up only here, so no COM call is made on the container
        // until the first handler is added.
        m_ConnectionPointContainer.FindConnectionPoint(ref sinkid,out pConnectionPoint);
        m_ConnectionPoint = pConnectionPoint;
        // Any earlier list was already set to null when the connection point was released, so a
        // fresh one is started here.
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_QueryRequest(IDicomServerEvents_QueryRequestEventHandler TempDelegate)
    {
        
        // Locks on the provider instance, so add, remove and teardown calls from different threads
        // run one at a time; the finally below releases the lock even if Init or Advise throws.
        Monitor.Enter(this);
        try{
        // Lazy set-up: the first add, or the first add after all handlers were removed, looks the
        // connection point up again.
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        // A new helper per call, even for a delegate already added: adding the same delegate twice
        // makes two helpers and two advises, so it is called twice per event and needs two
        // removes.
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        // Advise registers the helper with the server and returns a cookie; from here on the
        // server may call any event method on this helper.
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        helper.m_QueryRequestDelegate = TempDelegate;
        // The helper joins the list only after Advise succeeded; if Advise throws, nothing is
        // stored.
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
    }

    /// <summary>
    /// Detaches the first helper whose QueryRequest delegate equals TempDelegate; a delegate that
    /// was never added, or a provider with no list, makes this a no-op.
    /// </summary>
    public void remove_QueryRequest(IDicomServerEvents_QueryRequestEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            // count is read once before the loop; this is safe because the loop breaks right after
            // RemoveAt, so it never indexes the shortened list.
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Delegate equality compares target and method, so a new delegate built from the
                // same method on the same object also matches. Helpers for other events have this
                // field null and are skipped.
                if (helper.m_QueryRequestDelegate != null && helper.m_QueryRequestDelegate.Equals(TempDelegate))
                {
                    // Only one helper is removed per call; a delegate added twice still has its
                    // second helper advised after this.
                    m_aEventSinkHelpers.RemoveAt(i);
                    // The stored cookie tells the server which advised sink to drop.
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // count is the list size before removal, so 1 means the list is now empty.
                    // With three helpers, count is 3, two remain and the connection point stays in
                    // use.
                    if (count == 1)
                    {
                        // Releases the runtime callable wrapper's reference to the connection
                        // point.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        // Clearing both fields makes the next add_ call run Init again against the
                        // stored container.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
        
    }

    /// <summary>
    /// Same steps as add_QueryRequest; only the delegate field set on the new helper differs.
    /// </summary>
    public void add_ImageReceived(IDicomServerEvents_ImageReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // This helper forwards only ImageReceived calls, including the by-ref Status its handler
        // sets.
        helper.m_ImageReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
       
        }finally{Monitor.Exit(this);}
    }

    public void remove_ImageReceived(IDicomServerEvents_ImageReceivedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        // remove_ before any add_, or after the last handler was removed, finds a null list and
        // does nothing.
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // The list is shared by all event kinds, so count covers them all. With one
                // QueryRequest helper and one ImageReceived helper, count is 2 here, and removing
                // this one leaves the connection point advised for the QueryRequest handler.
                if (helper.m_ImageReceivedDelegate != null && helper.m_ImageReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        // Reached only when this was the last helper of any kind.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
        
    }

    public void add_InfoMessage(IDicomServerEvents_InfoMessageEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        // If Init throws, the lock is still released by the finally and no helper is created.
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // Each helper holds one delegate and so receives exactly one kind of callback forwarded.
        helper.m_InfoMessageDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_InfoMessage(IDicomServerEvents_InfoMessageEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // A matching delegate stored on a helper for another event is never matched here,
                // because only this field is compared.
                if (helper.m_InfoMessageDelegate != null && helper.m_InfoMessageDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
    }

    public void add_EventReport(IDicomServerEvents_EventReportEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        // Lazily looks the connection point up again if every earlier handler has been removed.
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // Its handler can set Status, which the helper hands back through its by-ref parameter.
        helper.m_EventReportDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_EventReport(IDicomServerEvents_EventReportEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (helper.m_EventReportDelegate != null && helper.m_EventReportDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Releases the shared connection point only when no helper of any kind is
                    // left.
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
    }

    public void add_AssociationRequest(IDicomServerEvents_AssociationRequestEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        // The provider lock is already held, so Init cannot run twice at once from two threads.
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The handler's isOK decision goes back to the server through this helper.
        helper.m_AssociationRequestDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_AssociationRequest(IDicomServerEvents_AssociationRequestEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Only the first equal delegate is found; later duplicates stay advised until
                // removed again.
                if (helper.m_AssociationRequestDelegate != null && helper.m_AssociationRequestDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        // After this, further remove_ calls find a null list and return at once.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }

        
        
        }finally{Monitor.Exit(this);}
    }

    public void add_ActionComplete(IDicomServerEvents_ActionCompleteEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The helper forwards Tag and the other values for ActionComplete only.
        helper.m_ActionCompleteDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_ActionComplete(IDicomServerEvents_ActionCompleteEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Helpers added for other events have a null ActionComplete delegate and are
                // passed over.
                if (helper.m_ActionCompleteDelegate != null && helper.m_ActionCompleteDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        // Releasing happens under the lock, so no add_ call can use the connection
                        // point while it is being cleared.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        
        
        }finally{Monitor.Exit(this);}
        
        
    }

    public void add_ImageReceivedAsync(IDicomServerEvents_ImageReceivedAsyncEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The helper forwards only ImageReceivedAsync calls to this delegate.
        helper.m_ImageReceivedAsyncDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_ImageReceivedAsync(IDicomServerEvents_ImageReceivedAsyncEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Matches by delegate equality, so removing with a delegate built separately from
                // the same method works.
                if (helper.m_ImageReceivedAsyncDelegate != null && helper.m_ImageReceivedAsyncDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
    }

    public void add_NormalisedReceived(IDicomServerEvents_NormalisedReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // Only NormalisedReceived calls reach this delegate; the helper ignores every other event
        // method.
        helper.m_NormalisedReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_NormalisedReceived(IDicomServerEvents_NormalisedReceivedEventHandler TempDelegate)
    {
       
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Null check first, so Equals is never called on a missing delegate.
                if (helper.m_NormalisedReceivedDelegate != null && helper.m_NormalisedReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
    }

    public void add_VerifyReceived(IDicomServerEvents_VerifyReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The helper hands Status back to the server through its by-ref parameter after the
        // handler returns.
        helper.m_VerifyReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_VerifyReceived(IDicomServerEvents_VerifyReceivedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // If no helper matches, the loop runs to count and the call changes nothing.
                if (helper.m_VerifyReceivedDelegate != null && helper.m_VerifyReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
    }

    public void add_AssociationRequest2(IDicomServerEvents_AssociationRequest2EventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The helper returns isOK to the server by reference once this delegate has run.
        helper.m_AssociationRequest2Delegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_AssociationRequest2(IDicomServerEvents_AssociationRequest2EventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (helper.m_AssociationRequest2Delegate != null && helper.m_AssociationRequest2Delegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // count equals 1 only when this was the sole helper of every event kind.
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
    }

    public void add_AssociationClosed(IDicomServerEvents_AssociationClosedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // This helper forwards AssociationClosed calls only.
        helper.m_AssociationClosedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        
        }finally{Monitor.Exit(this);}
    }

    public void remove_AssociationClosed(IDicomServerEvents_AssociationClosedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Stops at the first match, leaving any duplicate subscriptions advised.
                if (helper.m_AssociationClosedDelegate != null && helper.m_AssociationClosedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
    }

    public void add_ActionUpdate(IDicomServerEvents_ActionUpdateEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper helper;
        int cookie;
        helper=new IDicomServerEvents_SinkHelper();
        cookie=0;
        m_ConnectionPoint.Advise(helper,out cookie);
        helper.m_dwCookie = cookie;
        // The helper passes the seven ActionUpdate arguments to this delegate in order.
        helper.m_ActionUpdateDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(helper);
        
        }finally{Monitor.Exit(this);}
        
    }

    public void remove_ActionUpdate(IDicomServerEvents_ActionUpdateEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper helper;
                helper=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (helper.m_ActionUpdateDelegate != null && helper.m_ActionUpdateDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // When this was the only helper, the connection point is released and the next
                    // add_ looks it up again.
                    if (count == 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
        
    }
    /// <summary>
    /// The cast throws InvalidCastException if container does not implement
    /// IConnectionPointContainer; no connection point is looked up until the first add_ call.
    /// </summary>
    public  IDicomServerEvents_EventProvider(object container)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    /// <summary>
    /// Unadvises every sink helper still attached and releases the connection point.
    /// </summary>
    public void Finalize()
    {
        // Takes the same lock as add_ and remove_, so teardown cannot interleave with a
        // subscription change.
        Monitor.Enter(this);
        try{
        // A null connection point means no helpers are advised, so there is nothing to release.
        if (m_ConnectionPoint != null)
        {
            // Every remaining helper is unadvised by its cookie, whatever event it was created
            // for.
            foreach (IDicomServerEvents_SinkHelper helper in m_aEventSinkHelpers)
                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            // Fields are cleared after release, so a second call finds a null connection point and
            // does nothing. An exception from any step is caught and discarded, so this method
            // never throws.
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
        }
        }catch(Exception){}finally{Monitor.Exit(this);}
    }

    /// <summary>
    /// Runs the same teardown as Finalize and can be called more than once.
    /// </summary>
    public void Dispose()
    {
        Finalize();
        // Tells the runtime not to call a finalizer for this object, since teardown has already
        // run.
        GC.SuppressFinalize(this);
    }
}
}
