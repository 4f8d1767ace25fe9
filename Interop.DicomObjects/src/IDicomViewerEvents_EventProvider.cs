/*
 * Connects .NET delegates to the viewer's COM connection point for its event interface. The
 * runtime calls an add_ or remove_ method whenever a handler is attached or detached. The first
 * add_ runs Init, which asks the container given to the constructor for the connection point. Each
 * add_ then advises a fresh sink helper holding that one delegate and keeps it in a single list
 * shared by all events. A remove_ unadvises the first helper whose delegate for that event
 * matches, and it releases the connection point when that helper was the last one in the list.
 * Each add_, remove_ and Finalize locks on the provider itself.
 */
namespace DicomObjects {
    internal sealed partial class IDicomViewerEvents_EventProvider : IDicomViewerEvents_Event, System.IDisposable {
        /// <summary>
        /// Set at construction and kept for the provider's lifetime. Each Init asks it afresh for
        /// the connection point, including after a release has cleared the other two fields.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sink helpers for every event kind in one list, in the order they were advised.
        /// The remove_ methods search it from the front and use its size before removal to decide
        /// whether to release the connection point. It is null before the first add_ and after the
        /// last remove_ or Finalize.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means not connected. The add_ methods test this field to decide whether
        /// Init must run, and it is set together with the helper list in Init and cleared together
        /// with it in remove_ and Finalize.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event sink interface and starts an empty helper
        /// list. Callers hold the lock and call it only when the connection point is null. If
        /// FindConnectionPoint fails, the COM error surfaces as an exception, the connection point
        /// stays null, and the add_ that called it adds nothing.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid sinkid;
            // Sixteen bytes is the length that the Guid byte-array constructor requires. Together
            // they form the id of the outgoing interface that FindConnectionPoint matches against.
            byte[] guidBytes = new byte[16];
            guidBytes[0] = 150;
            guidBytes[1] = 175;
            guidBytes[2] = 58;
            guidBytes[3] = 133;
            guidBytes[4] = 156;
            guidBytes[5] = 228;
            guidBytes[6] = 208;
            guidBytes[7] = 17;
            guidBytes[8] = 163;
            guidBytes[9] = 3;
            guidBytes[10] = 0;
            guidBytes[11] = 64;
            guidBytes[12] = 199;
            guidBytes[13] = 17;
            guidBytes[14] = 6;
            guidBytes[15] = 108;
            sinkid = new System.Guid(guidBytes);
            // The container returns the connection point for that id. Nothing is advised yet, so
            // no sink is connected until an add_ method calls Advise.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref sinkid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A fresh list on each Init; any helpers from before a release were already unadvised
            // and dropped.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Attaches one handler by giving it a sink helper of its own. The helper is advised on the
        /// shared connection point, and the cookie that Advise returns is stored in it so that
        /// remove_InfoMessage or Finalize can later unadvise exactly this connection. Two
        /// InfoMessage handlers mean two helpers and two cookies.
        /// </summary>
        public void add_InfoMessage(IDicomViewerEvents_InfoMessageEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // Connects lazily: the first add_ of any event, or the first one after the
                // connection point was released, runs Init, and later calls reuse the connection
                // point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never stored and the finally below still
                // releases the lock, so the list stays as it was.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_InfoMessageDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first helper, in list order, whose InfoMessage delegate equals the one
        /// given. Example: helpers [Click, InfoMessage, KeyUp] give a count of 3. The match is at
        /// index 1, so it is removed and unadvised, and since 1 &lt; 3 the loop stops with the
        /// connection point kept for the other two.
        /// </summary>
        public void remove_InfoMessage(IDicomViewerEvents_InfoMessageEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null when nothing has been added since construction or since the
                // last release; in that case removing does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The list holds helpers made by different add_ methods, and each one has
                        // only its own event's delegate assigned, so the null test passes over the
                        // others. Delegate equality compares target and method, so a newly built
                        // delegate for the same method still matches.
                        if (((helper.m_InfoMessageDelegate != null) 
                                    && helper.m_InfoMessageDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so 1 < count means that at least one
                            // helper of any event is still advised. With a count of 1 the list is
                            // now empty: the connection point is released and both fields are
                            // cleared, so the next add_ runs Init again.
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_InfoMessage, but it assigns only the data-changed delegate. The whole
        /// body runs under the provider's monitor, so a concurrent add or remove on another thread
        /// waits until this one has stored its helper.
        /// </summary>
        public void add_OnDataChanged(IDicomViewerEvents_OnDataChangedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is recorded only after Advise returns. It is the only key that
                // Unadvise accepts, so this is what lets the helper be disconnected later.
                helper.m_dwCookie = cookie;
                helper.m_OnDataChangedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Leaves everything unchanged when no helper carries an equal data-changed delegate, for
        /// instance when the handler was never added or was already removed. No exception is thrown
        /// for an unknown handler.
        /// </summary>
        public void remove_OnDataChanged(IDicomViewerEvents_OnDataChangedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnDataChangedDelegate != null) 
                                    && helper.m_OnDataChangedDelegate.Equals(EventSink))) {
                            // The helper leaves the list before Unadvise runs. The loop breaks
                            // right after either way, so removing at index does not disturb the
                            // iteration.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Attaching the same display-changed handler twice advises two helpers, which gives the
        /// connection point two connections for it; two matching removes are needed to detach both.
        /// </summary>
        public void add_OnDisplayChanged(IDicomViewerEvents_OnDisplayChangedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is stored before the delegate is set. Both assignments happen under
                // the lock, before the helper is added to the list that remove_ and Finalize read.
                helper.m_dwCookie = cookie;
                helper.m_OnDisplayChangedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When there are duplicates, each call takes out only the earliest matching helper and
        /// then breaks. Later duplicates stay advised until further removes reach them.
        /// </summary>
        public void remove_OnDisplayChanged(IDicomViewerEvents_OnDisplayChangedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnDisplayChangedDelegate != null) 
                                    && helper.m_OnDisplayChangedDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            // Reached only when this helper was the last one in the list.
                            // ReleaseComObject drops the provider's hold on the runtime wrapper of
                            // the connection point, and clearing both fields then marks the
                            // provider as disconnected.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each call advises its own sink, so N handlers attached across all events give N helpers
        /// in the list, each with the cookie from its own Advise.
        /// </summary>
        public void add_ImageReceived(IDicomViewerEvents_ImageReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Using a new helper for each subscription is what lets each remove_ unadvise
                // exactly one connection by its cookie.
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ImageReceivedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The search skips helpers for other events, but the release decision counts them too. So
        /// removing the last image-received handler keeps the connection point while, for example,
        /// a KeyDown handler remains.
        /// </summary>
        public void remove_ImageReceived(IDicomViewerEvents_ImageReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ImageReceivedDelegate != null) 
                                    && helper.m_ImageReceivedDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Monitor.Enter is reentrant for the thread that owns it, and Init runs inside this locked
        /// region with no lock of its own.
        /// </summary>
        public void add_KeyDown(IDicomViewerEvents_KeyDownEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this field is set on the helper. Other events' remove_ methods test their
                // own fields, which this method leaves unset, so only remove_KeyDown matches it.
                helper.m_KeyDownDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example with a single helper: count is 1 and the KeyDown helper at index 0 matches, so
        /// it is removed and unadvised. Because 1 &lt; 1 is false, the connection point is released
        /// and both fields become null.
        /// </summary>
        public void remove_KeyDown(IDicomViewerEvents_KeyDownEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyDownDelegate != null) 
                                    && helper.m_KeyDownDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The lock is taken before the null test on the connection point, so two threads adding
        /// their first handlers at the same time cannot both run Init; the second sees the
        /// connection point the first one set.
        /// </summary>
        public void add_KeyPress(IDicomViewerEvents_KeyPressEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyPressDelegate = EventSink;
                // Appended at the end, which sets the order in which remove_ methods find
                // duplicates: the earliest added is found first.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Unadvise throws, the helper has already left the list, the exception reaches the
        /// caller, and the finally releases the lock.
        /// </summary>
        public void remove_KeyPress(IDicomViewerEvents_KeyPressEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyPressDelegate != null) 
                                    && helper.m_KeyPressDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Reports no failure of its own; errors from Init or Advise propagate to whoever attached
        /// the handler.
        /// </summary>
        public void add_KeyUp(IDicomViewerEvents_KeyUpEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyUpDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks only at m_KeyUpDelegate of each helper. A handler attached through add_KeyDown is
        /// not matched here, because that method never sets this field.
        /// </summary>
        public void remove_KeyUp(IDicomViewerEvents_KeyUpEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyUpDelegate != null) 
                                    && helper.m_KeyUpDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Still works after Dispose or Finalize: those clear the connection point, so this call
        /// runs Init again against the same container and starts a new list.
        /// </summary>
        public void add_Click(IDicomViewerEvents_ClickEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Delegate.Equals compares invocation targets and methods, so `-=` with a fresh delegate
        /// for the same instance method finds the helper. The same method bound to a different
        /// object instance does not match.
        /// </summary>
        public void remove_Click(IDicomViewerEvents_ClickEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ClickDelegate != null) 
                                    && helper.m_ClickDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With a count of 2, for example one Click helper and one MouseMove
                            // helper, removing the Click one breaks here and the MouseMove
                            // connection stays advised.
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Holds the monitor across the COM Advise call, so a slow or blocking Advise delays every
        /// other add and remove on this provider until it returns.
        /// </summary>
        public void add_DblClick(IDicomViewerEvents_DblClickEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DblClickDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The loop bound is the size read at entry and the body breaks on the first match, so at
        /// most one helper is removed per call.
        /// </summary>
        public void remove_DblClick(IDicomViewerEvents_DblClickEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DblClickDelegate != null) 
                                    && helper.m_DblClickDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Disconnects by the cookie saved when this helper was advised; the
                            // connection is identified by the cookie, not by the delegate.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advising happens immediately rather than being deferred until the event first occurs;
        /// from Advise on, the connection point holds the new helper as a sink.
        /// </summary>
        public void add_MouseDown(IDicomViewerEvents_MouseDownEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Reads the list under the same monitor that the add_ methods hold while they store
        /// helpers, so a concurrent add completes either before or after this search.
        /// </summary>
        public void remove_MouseDown(IDicomViewerEvents_MouseDownEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseDownDelegate != null) 
                                    && helper.m_MouseDownDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            // Releasing here depends on the whole list becoming empty, not on the
                            // last MouseDown handler going away.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each handler attached costs one Advise call on the connection point; handlers are not
        /// grouped into a shared sink.
        /// </summary>
        public void add_MouseMove(IDicomViewerEvents_MouseMoveEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If MouseMove handlers were attached as A, B, A, removing A takes out the first A and
        /// leaves B, A; a second removal of A takes out the remaining one.
        /// </summary>
        public void remove_MouseMove(IDicomViewerEvents_MouseMoveEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseMoveDelegate != null) 
                                    && helper.m_MouseMoveDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Needs the constructor's container to be non-null. With a null container the cast
        /// succeeds, and the first add_ fails inside Init with a NullReferenceException.
        /// </summary>
        public void add_MouseUp(IDicomViewerEvents_MouseUpEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The null test on the list also covers the state after Finalize, when the helpers were
        /// unadvised and the list cleared; any remove after that does nothing.
        /// </summary>
        public void remove_MouseUp(IDicomViewerEvents_MouseUpEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseUpDelegate != null) 
                                    && helper.m_MouseUpDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// EventSink is the handler the runtime passes for `+=` on the event. The helper, and
        /// therefore the handler, stays referenced from the list until a matching remove or
        /// Finalize drops it.
        /// </summary>
        public void add_QueryRequest(IDicomViewerEvents_QueryRequestEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_QueryRequestDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches by delegate equality rather than reference identity. A multicast delegate
        /// matches only one with the same invocation list in the same order.
        /// </summary>
        public void remove_QueryRequest(IDicomViewerEvents_QueryRequestEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_QueryRequestDelegate != null) 
                                    && helper.m_QueryRequestDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Init is called only when the connection point is null, so every helper advised since the
        /// last Init shares one connection point and can be unadvised through it.
        /// </summary>
        public void add_EventReport(IDicomViewerEvents_EventReportEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EventReportDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Walks indices 0 to count−1 of a list that mixes all event kinds. Every remove_ method
        /// uses this same search; only the delegate field being compared differs.
        /// </summary>
        public void remove_EventReport(IDicomViewerEvents_EventReportEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_EventReportDelegate != null) 
                                    && helper.m_EventReportDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The helper is created before Advise is called, because Advise takes the sink object
        /// itself; the cookie can only be assigned afterwards.
        /// </summary>
        public void add_AssociationRequest(IDicomViewerEvents_AssociationRequestEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AssociationRequestDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Does not touch AssociationRequest2 helpers: that event has its own remove method and
        /// field, so handlers attached to one event are invisible to the other event's search.
        /// </summary>
        public void remove_AssociationRequest(IDicomViewerEvents_AssociationRequestEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_AssociationRequestDelegate != null) 
                                    && helper.m_AssociationRequestDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Calls from several threads are serialized by the provider's monitor, and the order of
        /// helpers in the list then follows the order in which the threads acquired the lock.
        /// </summary>
        public void add_ActionComplete(IDicomViewerEvents_ActionCompleteEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ActionCompleteDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When several ActionComplete helpers exist, only the first equal one is removed. Helpers
        /// holding other handlers for the same event are passed over because their delegates
        /// differ.
        /// </summary>
        public void remove_ActionComplete(IDicomViewerEvents_ActionCompleteEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ActionCompleteDelegate != null) 
                                    && helper.m_ActionCompleteDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            // After this, m_ConnectionPoint is null, and the next add_ of any
                            // event calls FindConnectionPoint again on the container kept from
                            // construction.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Separate from add_ImageReceived: it fills m_ImageReceivedAsyncDelegate, so
        /// remove_ImageReceived does not find these helpers.
        /// </summary>
        public void add_ImageReceivedAsync(IDicomViewerEvents_ImageReceivedAsyncEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ImageReceivedAsyncDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Does nothing when the list exists but holds no equal ImageReceivedAsync delegate; the
        /// loop runs to count and exits without changing anything.
        /// </summary>
        public void remove_ImageReceivedAsync(IDicomViewerEvents_ImageReceivedAsyncEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ImageReceivedAsyncDelegate != null) 
                                    && helper.m_ImageReceivedAsyncDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The helper is advised before it is added to the list. Because the lock is held, remove_
        /// and Finalize cannot run in the gap between the two steps.
        /// </summary>
        public void add_NormalisedReceived(IDicomViewerEvents_NormalisedReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_NormalisedReceivedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the same monitor as the add_ methods, so it cannot interleave with Init or with an
        /// Advise on another thread.
        /// </summary>
        public void remove_NormalisedReceived(IDicomViewerEvents_NormalisedReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_NormalisedReceivedDelegate != null) 
                                    && helper.m_NormalisedReceivedDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Attaching a DrawStart handler on a provider that already has DrawEnd handlers reuses the
        /// existing connection point and appends a helper after theirs.
        /// </summary>
        public void add_DrawStart(IDicomViewerEvents_DrawStartEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DrawStartDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A DrawStart helper placed after DrawEnd helpers is found once the search has skipped
        /// them. index is its position in the whole list, which is why RemoveAt uses it directly.
        /// </summary>
        public void remove_DrawStart(IDicomViewerEvents_DrawStartEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DrawStartDelegate != null) 
                                    && helper.m_DrawStartDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Separate from add_DrawEnd2: each event has its own helper field, and attaching one does
        /// not attach the other.
        /// </summary>
        public void add_DrawEnd(IDicomViewerEvents_DrawEndEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DrawEndDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Tests only m_DrawEndDelegate, so a handler attached through add_DrawEnd2 is not matched
        /// here.
        /// </summary>
        public void remove_DrawEnd(IDicomViewerEvents_DrawEndEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DrawEndDelegate != null) 
                                    && helper.m_DrawEndDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Once Advise succeeds, the connection is active even before the helper is listed. Add on
        /// an ArrayList can grow its storage but makes no COM call.
        /// </summary>
        public void add_VerifyReceived(IDicomViewerEvents_VerifyReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_VerifyReceivedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// With an empty but non-null list, such as after Init when the first Advise failed, count
        /// is 0 and the loop body never runs.
        /// </summary>
        public void remove_VerifyReceived(IDicomViewerEvents_VerifyReceivedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_VerifyReceivedDelegate != null) 
                                    && helper.m_VerifyReceivedDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Does nothing to prevent duplicates, so the list may hold several helpers with equal
        /// OnFrameChanging delegates.
        /// </summary>
        public void add_OnFrameChanging(IDicomViewerEvents_OnFrameChangingEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFrameChangingDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans from index 0, so when several OnFrameChanging delegates are equal, the one
        /// attached earliest is the one disconnected.
        /// </summary>
        public void remove_OnFrameChanging(IDicomViewerEvents_OnFrameChangingEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OnFrameChangingDelegate != null) 
                                    && helper.m_OnFrameChangingDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Fills only m_AssociationRequest2Delegate; in this class only remove_AssociationRequest2
        /// compares that field.
        /// </summary>
        public void add_AssociationRequest2(IDicomViewerEvents_AssociationRequest2EventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AssociationRequest2Delegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: helpers [AssociationRequest, AssociationRequest2] with a count of 2. The first
        /// helper fails the null test on this field, and the second matches at index 1, so it is
        /// removed and unadvised. Since 1 &lt; 2, the loop breaks and the connection point is kept
        /// for the first helper.
        /// </summary>
        public void remove_AssociationRequest2(IDicomViewerEvents_AssociationRequest2EventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_AssociationRequest2Delegate != null) 
                                    && helper.m_AssociationRequest2Delegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// If Init throws here, no helper is created and the connection point stays null, so the
        /// next add_ of any event tries Init again.
        /// </summary>
        public void add_AssociationClosed(IDicomViewerEvents_AssociationClosedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AssociationClosedDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvise is called with the provider's lock held, so any other add or remove waits until
        /// the COM call returns.
        /// </summary>
        public void remove_AssociationClosed(IDicomViewerEvents_AssociationClosedEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_AssociationClosedDelegate != null) 
                                    && helper.m_AssociationClosedDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The helper references the stored delegate and the list references the helper, so the
        /// handler's target object stays reachable until it is removed or Finalize clears the list.
        /// </summary>
        public void add_ActionUpdate(IDicomViewerEvents_ActionUpdateEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ActionUpdateDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// For a list of one ActionUpdate helper whose delegate differs from EventSink, the loop
        /// runs once, finds no match, and leaves the connection point advised.
        /// </summary>
        public void remove_ActionUpdate(IDicomViewerEvents_ActionUpdateEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ActionUpdateDelegate != null) 
                                    && helper.m_ActionUpdateDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The steps run in a fixed order: Init before Advise, Advise before storing the cookie,
        /// and the cookie before listing. This ensures every helper in the list has a cookie for
        /// Unadvise.
        /// </summary>
        public void add_DrawEnd2(IDicomViewerEvents_DrawEnd2EventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DrawEnd2Delegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_DrawEnd2Delegate. The release branch below runs only when this helper was
        /// the only entry in the list.
        /// </summary>
        public void remove_DrawEnd2(IDicomViewerEvents_DrawEnd2EventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DrawEnd2Delegate != null) 
                                    && helper.m_DrawEnd2Delegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each wheel handler attached adds one more sink to the connection point; this method sets
        /// no limit on how many.
        /// </summary>
        public void add_MouseWheel(IDicomViewerEvents_MouseWheelEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseWheelDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// index counts from the front of the whole list, and count is fixed at entry. Breaking
        /// right after RemoveAt keeps that stale count from being used on the shortened list.
        /// </summary>
        public void remove_MouseWheel(IDicomViewerEvents_MouseWheelEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseWheelDelegate != null) 
                                    && helper.m_MouseWheelDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Catches no errors, so a failing Init or Advise shows up at the `+=` that attached the
        /// draw-exception handler.
        /// </summary>
        public void add_DrawException(IDicomViewerEvents_DrawExceptionEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IDicomViewerEvents_SinkHelper helper = new IDicomViewerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DrawExceptionDelegate = EventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only on m_DrawExceptionDelegate. When this helper is the last one in the list,
        /// the provider returns to the unconnected state it had right after construction, with only
        /// the container kept.
        /// </summary>
        public void remove_DrawException(IDicomViewerEvents_DrawExceptionEventHandler EventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IDicomViewerEvents_SinkHelper helper = ((IDicomViewerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DrawExceptionDelegate != null) 
                                    && helper.m_DrawExceptionDelegate.Equals(EventSink))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((1 < count)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. No COM call happens until the first add_, so a provider whose
        /// events nobody subscribes to never looks up a connection point.
        /// </summary>
        public IDicomViewerEvents_EventProvider(object container) {
            // The cast asks the object for IConnectionPointContainer and throws
            // InvalidCastException if the object does not provide it. A null container passes the
            // cast and fails later in Init.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the cleanup in Finalize, which unadvises every listed helper and releases the
        /// connection point. A second call does nothing, because Finalize then finds the connection
        /// point null.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            // Once cleanup has run, tells the runtime not to call a finalizer for this object as
            // well.
            System.GC.SuppressFinalize(this);
        }
    }
}
