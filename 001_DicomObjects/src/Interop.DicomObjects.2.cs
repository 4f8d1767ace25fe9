namespace DicomObjects
{
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices.ComTypes; 
using System.Runtime.InteropServices; 

/// <summary>
/// Hidden from type-library browsers, and with no class interface COM sees only IDicomServerEvents.
/// One helper is advised per subscribed handler.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IDicomServerEvents_SinkHelper : IDicomServerEvents
    {
        /// <summary>
        /// Each helper carries exactly one non-null delegate, set by the add_ method that created
        /// it. Every other delegate field stays null, so this helper ignores the events it was not
        /// created for.
        /// </summary>
        public IDicomServerEvents_QueryRequestEventHandler m_QueryRequestDelegate = null;
        public void QueryRequest(DicomConnection a)
        {
            // The server calls every advised sink for every event, so the null check is what drops
            // events this helper does not handle. It also covers the moment between Advise and the
            // delegate being assigned.
            if (m_QueryRequestDelegate != null)
                m_QueryRequestDelegate(a);
        }
        public IDicomServerEvents_ImageReceivedEventHandler m_ImageReceivedDelegate = null;
        /// <summary>
        /// c is passed by ref so the handler's value goes back to the server once the call returns.
        /// </summary>
        public void ImageReceived(DicomImage a, int b, ref int c)
        {
            if (m_ImageReceivedDelegate != null)
                m_ImageReceivedDelegate(a, b, ref c);
        }
        public IDicomServerEvents_InfoMessageEventHandler m_InfoMessageDelegate = null;
        public void InfoMessage(short a, string b)
        {
            if (m_InfoMessageDelegate != null)
                m_InfoMessageDelegate(a, b);
        }
        public IDicomServerEvents_EventReportEventHandler m_EventReportDelegate = null;
        /// <summary>
        /// d is by ref, so a value the handler sets is returned to the server.
        /// </summary>
        public void EventReport(DicomConnection a, short b, DicomDataSet c, ref int d)
        {
            if (m_EventReportDelegate != null)
                m_EventReportDelegate(a, b, c, ref d);
        }
        public IDicomServerEvents_AssociationRequestEventHandler m_AssociationRequestDelegate = null;
        /// <summary>
        /// e is by ref, so the handler's choice is returned to the server once the call returns.
        /// With no handler, e keeps whatever the server passed in.
        /// </summary>
        public void AssociationRequest(string a, string b, string c, int d, ref bool e, DicomContexts f)
        {
            if (m_AssociationRequestDelegate != null)
                m_AssociationRequestDelegate(a, b, c, d, ref e, f);
        }
        public IDicomServerEvents_ActionCompleteEventHandler m_ActionCompleteDelegate = null;
        public void ActionComplete(DicomConnection a, string b, object c, bool d, string e)
        {
            if (m_ActionCompleteDelegate != null)
                m_ActionCompleteDelegate(a, b, c, d, e);
        }
        public IDicomServerEvents_ImageReceivedAsyncEventHandler m_ImageReceivedAsyncDelegate = null;
        public void ImageReceivedAsync(DicomConnection a, DicomImage b)
        {
            if (m_ImageReceivedAsyncDelegate != null)
                m_ImageReceivedAsyncDelegate(a, b);
        }
        public IDicomServerEvents_NormalisedReceivedEventHandler m_NormalisedReceivedDelegate = null;
        public void NormalisedReceived(DicomConnection a)
        {
            if (m_NormalisedReceivedDelegate != null)
                m_NormalisedReceivedDelegate(a);
        }
        public IDicomServerEvents_VerifyReceivedEventHandler m_VerifyReceivedDelegate = null;
        /// <summary>
        /// a is by ref, so the handler's value goes back to the server.
        /// </summary>
        public void VerifyReceived(ref int a)
        {
            if (m_VerifyReceivedDelegate != null)
                m_VerifyReceivedDelegate(ref a);
        }
        public IDicomServerEvents_AssociationRequest2EventHandler m_AssociationRequest2Delegate = null;
        /// <summary>
        /// b is by ref, so the handler's value goes back to the server.
        /// </summary>
        public void AssociationRequest2(DicomConnection a, ref bool b)
        {
            if (m_AssociationRequest2Delegate != null)
                m_AssociationRequest2Delegate(a, ref b);
        }
        public IDicomServerEvents_AssociationClosedEventHandler m_AssociationClosedDelegate = null;
        public void AssociationClosed(DicomConnection a)
        {
            if (m_AssociationClosedDelegate != null)
                m_AssociationClosedDelegate(a);
        }
        public IDicomServerEvents_ActionUpdateEventHandler m_ActionUpdateDelegate = null;
        public void ActionUpdate(DicomConnection a, string b, object c, string d, int e, int f, int g)
        {
            if (m_ActionUpdateDelegate != null)
                m_ActionUpdateDelegate(a, b, c, d, e, f, g);
        }
        /// <summary>
        /// Cookie from IConnectionPoint.Advise. Unadvise needs it to detach this exact sink.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal so that only the provider in this assembly creates and advises helpers.
        /// </summary>
        internal IDicomServerEvents_SinkHelper()
        {
        }
    }

/// <summary>
/// Turns .NET event add/remove into COM connection-point Advise/Unadvise calls. All state is
/// guarded by Monitor on this instance.
/// </summary>
internal sealed class IDicomServerEvents_EventProvider : IDicomServerEvents_Event, IDisposable
{
    private IConnectionPointContainer m_ConnectionPointContainer;

    /// <summary>
    /// One helper per successful add, in subscription order. It is null before the first add and
    /// again after the last helper is removed.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs lazily on the first add, and again after a remove has released the connection point. It
    /// needs the container set by the constructor.
    /// </summary>
    private void Init()
    {
        IConnectionPoint tmp0;
        IConnectionPoint tmp1=null;
        Guid tmp2;
        tmp2=new Guid(new byte[]{0x40,0x68,0x71,0x60,0xbf,0x3a,0xd1,0x11,0xa3,0x95,0x0,0x40,0xc7,0x11,0x6,0x6c});
        // If the container has no connection point for this interface, the call fails here and the
        // add that triggered it does not subscribe.
        m_ConnectionPointContainer.FindConnectionPoint(ref tmp2,out tmp1);
        tmp0 = (IConnectionPoint) tmp1;
        
        m_ConnectionPoint = tmp0;
        // A fresh list replaces any earlier one, because the last remove nulls it together with
        // the connection point.
        m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Subscribes one handler through its own advised sink. Adding the same delegate twice advises
    /// two sinks, and the handler then runs twice per event.
    /// </summary>
    public void add_QueryRequest(IDicomServerEvents_QueryRequestEventHandler TempDelegate)
    {
        
        // Add and remove share this lock, so Init, the list and the connection point never change
        // concurrently.
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp3;
        int tmp4;
        tmp3=new IDicomServerEvents_SinkHelper();
        tmp4=0;
        // Advise comes before the list entry. If it throws, the helper is never tracked, so there
        // is nothing to unadvise.
        m_ConnectionPoint.Advise(tmp3,out tmp4);
        tmp3.m_dwCookie = tmp4;
        tmp3.m_QueryRequestDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp3);
        
        }finally{Monitor.Exit(this);}
    }

    /// <summary>
    /// Detaches the first sink whose QueryRequest delegate equals the given one. If nothing
    /// matches, including when nothing was ever added, the call does nothing.
    /// </summary>
    public void remove_QueryRequest(IDicomServerEvents_QueryRequestEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        // Null when no add has run yet or the last helper has already been removed.
        if (m_aEventSinkHelpers != null)
        {
            // count is read once. The loop stops right after RemoveAt, so the shifted indices are
            // never visited.
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp5;
                tmp5=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                // Delegate equality compares target and method. With duplicate subscriptions, each
                // remove takes out one of them.
                if (tmp5.m_QueryRequestDelegate != null && tmp5.m_QueryRequestDelegate.Equals(TempDelegate))
                {
                    // The helper leaves the list before Unadvise, so even if Unadvise throws, the
                    // helper stays gone from the list.
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp5.m_dwCookie);
                    // count was read before RemoveAt, so a value of 1 means the list is now empty.
                    // For example, with one handler, count is 1 and removing it releases
                    // everything.
                    if (count == 1)
                    {
                        // Releasing the runtime wrapper and nulling both fields forces the next
                        // add to call Init again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    // Only one helper is removed per call.
                    break;
                }
            }
        }
        
        }finally{Monitor.Exit(this);}
        
        
    }

    /// <summary>
    /// Same pattern as add_QueryRequest, storing the ImageReceived delegate.
    /// </summary>
    public void add_ImageReceived(IDicomServerEvents_ImageReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp6;
        int tmp7;
        tmp6=new IDicomServerEvents_SinkHelper();
        tmp7=0;
        m_ConnectionPoint.Advise(tmp6,out tmp7);
        tmp6.m_dwCookie = tmp7;
        tmp6.m_ImageReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp6);
       
        }finally{Monitor.Exit(this);}
    }

    /// <summary>
    /// Removes one ImageReceived subscription, matched by delegate equality.
    /// </summary>
    public void remove_ImageReceived(IDicomServerEvents_ImageReceivedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp8;
                tmp8=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp8.m_ImageReceivedDelegate != null && tmp8.m_ImageReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp8.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the InfoMessage delegate.
    /// </summary>
    public void add_InfoMessage(IDicomServerEvents_InfoMessageEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp9;
        int tmp10;
        tmp9=new IDicomServerEvents_SinkHelper();
        tmp10=0;
        m_ConnectionPoint.Advise(tmp9,out tmp10);
        tmp9.m_dwCookie = tmp10;
        tmp9.m_InfoMessageDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp9);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one InfoMessage subscription, matched by delegate equality.
    /// </summary>
    public void remove_InfoMessage(IDicomServerEvents_InfoMessageEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp11;
                tmp11=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp11.m_InfoMessageDelegate != null && tmp11.m_InfoMessageDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp11.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the EventReport delegate.
    /// </summary>
    public void add_EventReport(IDicomServerEvents_EventReportEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp12;
        int tmp13;
        tmp12=new IDicomServerEvents_SinkHelper();
        tmp13=0;
        m_ConnectionPoint.Advise(tmp12,out tmp13);
        tmp12.m_dwCookie = tmp13;
        tmp12.m_EventReportDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp12);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one EventReport subscription, matched by delegate equality.
    /// </summary>
    public void remove_EventReport(IDicomServerEvents_EventReportEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp14;
                tmp14=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp14.m_EventReportDelegate != null && tmp14.m_EventReportDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp14.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the AssociationRequest delegate.
    /// </summary>
    public void add_AssociationRequest(IDicomServerEvents_AssociationRequestEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp15;
        int tmp16;
        tmp15=new IDicomServerEvents_SinkHelper();
        tmp16=0;
        m_ConnectionPoint.Advise(tmp15,out tmp16);
        tmp15.m_dwCookie = tmp16;
        tmp15.m_AssociationRequestDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp15);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one AssociationRequest subscription, matched by delegate equality.
    /// </summary>
    public void remove_AssociationRequest(IDicomServerEvents_AssociationRequestEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp17;
                tmp17=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp17.m_AssociationRequestDelegate != null && tmp17.m_AssociationRequestDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp17.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the ActionComplete delegate.
    /// </summary>
    public void add_ActionComplete(IDicomServerEvents_ActionCompleteEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp18;
        int tmp19;
        tmp18=new IDicomServerEvents_SinkHelper();
        tmp19=0;
        m_ConnectionPoint.Advise(tmp18,out tmp19);
        tmp18.m_dwCookie = tmp19;
        tmp18.m_ActionCompleteDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp18);
        
        
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one ActionComplete subscription, matched by delegate equality.
    /// </summary>
    public void remove_ActionComplete(IDicomServerEvents_ActionCompleteEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp20;
                tmp20=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp20.m_ActionCompleteDelegate != null && tmp20.m_ActionCompleteDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp20.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the ImageReceivedAsync delegate.
    /// </summary>
    public void add_ImageReceivedAsync(IDicomServerEvents_ImageReceivedAsyncEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp21;
        int tmp22;
        tmp21=new IDicomServerEvents_SinkHelper();
        tmp22=0;
        m_ConnectionPoint.Advise(tmp21,out tmp22);
        tmp21.m_dwCookie = tmp22;
        tmp21.m_ImageReceivedAsyncDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp21);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one ImageReceivedAsync subscription, matched by delegate equality.
    /// </summary>
    public void remove_ImageReceivedAsync(IDicomServerEvents_ImageReceivedAsyncEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp23;
                tmp23=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp23.m_ImageReceivedAsyncDelegate != null && tmp23.m_ImageReceivedAsyncDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp23.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the NormalisedReceived delegate.
    /// </summary>
    public void add_NormalisedReceived(IDicomServerEvents_NormalisedReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp24;
        int tmp25;
        tmp24=new IDicomServerEvents_SinkHelper();
        tmp25=0;
        m_ConnectionPoint.Advise(tmp24,out tmp25);
        tmp24.m_dwCookie = tmp25;
        tmp24.m_NormalisedReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp24);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one NormalisedReceived subscription, matched by delegate equality.
    /// </summary>
    public void remove_NormalisedReceived(IDicomServerEvents_NormalisedReceivedEventHandler TempDelegate)
    {
       
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp26;
                tmp26=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp26.m_NormalisedReceivedDelegate != null && tmp26.m_NormalisedReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp26.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the VerifyReceived delegate.
    /// </summary>
    public void add_VerifyReceived(IDicomServerEvents_VerifyReceivedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp27;
        int tmp28;
        tmp27=new IDicomServerEvents_SinkHelper();
        tmp28=0;
        m_ConnectionPoint.Advise(tmp27,out tmp28);
        tmp27.m_dwCookie = tmp28;
        tmp27.m_VerifyReceivedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp27);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one VerifyReceived subscription, matched by delegate equality.
    /// </summary>
    public void remove_VerifyReceived(IDicomServerEvents_VerifyReceivedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp29;
                tmp29=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp29.m_VerifyReceivedDelegate != null && tmp29.m_VerifyReceivedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp29.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the AssociationRequest2 delegate.
    /// </summary>
    public void add_AssociationRequest2(IDicomServerEvents_AssociationRequest2EventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp30;
        int tmp31;
        tmp30=new IDicomServerEvents_SinkHelper();
        tmp31=0;
        m_ConnectionPoint.Advise(tmp30,out tmp31);
        tmp30.m_dwCookie = tmp31;
        tmp30.m_AssociationRequest2Delegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp30);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one AssociationRequest2 subscription, matched by delegate equality.
    /// </summary>
    public void remove_AssociationRequest2(IDicomServerEvents_AssociationRequest2EventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp32;
                tmp32=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp32.m_AssociationRequest2Delegate != null && tmp32.m_AssociationRequest2Delegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp32.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the AssociationClosed delegate.
    /// </summary>
    public void add_AssociationClosed(IDicomServerEvents_AssociationClosedEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp33;
        int tmp34;
        tmp33=new IDicomServerEvents_SinkHelper();
        tmp34=0;
        m_ConnectionPoint.Advise(tmp33,out tmp34);
        tmp33.m_dwCookie = tmp34;
        tmp33.m_AssociationClosedDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp33);
        
        
        }finally{Monitor.Exit(this);}
    }

    /// <summary>
    /// Removes one AssociationClosed subscription, matched by delegate equality.
    /// </summary>
    public void remove_AssociationClosed(IDicomServerEvents_AssociationClosedEventHandler TempDelegate)
    {
        
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp35;
                tmp35=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp35.m_AssociationClosedDelegate != null && tmp35.m_AssociationClosedDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp35.m_dwCookie);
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
    /// Same pattern as add_QueryRequest, storing the ActionUpdate delegate.
    /// </summary>
    public void add_ActionUpdate(IDicomServerEvents_ActionUpdateEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint == null)
            Init();

        IDicomServerEvents_SinkHelper tmp36;
        int tmp37;
        tmp36=new IDicomServerEvents_SinkHelper();
        tmp37=0;
        m_ConnectionPoint.Advise(tmp36,out tmp37);
        tmp36.m_dwCookie = tmp37;
        tmp36.m_ActionUpdateDelegate = TempDelegate;
        m_aEventSinkHelpers.Add(tmp36);
        
        }finally{Monitor.Exit(this);}
        
    }

    /// <summary>
    /// Removes one ActionUpdate subscription, matched by delegate equality.
    /// </summary>
    public void remove_ActionUpdate(IDicomServerEvents_ActionUpdateEventHandler TempDelegate)
    {
        
        Monitor.Enter(this);
        try{
        if (m_aEventSinkHelpers != null)
        {
            for (int i = 0, count = m_aEventSinkHelpers.Count; i < count; i++)
            {
                IDicomServerEvents_SinkHelper tmp38;
                tmp38=((IDicomServerEvents_SinkHelper) m_aEventSinkHelpers[i]);
                if (tmp38.m_ActionUpdateDelegate != null && tmp38.m_ActionUpdateDelegate.Equals(TempDelegate))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(tmp38.m_dwCookie);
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
    /// The cast throws InvalidCastException at construction if the object is not a connection-point
    /// container. No connection point is looked up until the first add.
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
        Monitor.Enter(this);
        try{
        if (m_ConnectionPoint != null)
        {
            foreach (IDicomServerEvents_SinkHelper helper in m_aEventSinkHelpers)
                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
        }
        }catch(Exception){}finally{Monitor.Exit(this);}
    }

    public void Dispose()
    {
        Finalize();
        GC.SuppressFinalize(this);
    }
}
}
