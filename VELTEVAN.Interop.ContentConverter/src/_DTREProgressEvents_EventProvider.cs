/*
 * Connects managed ProgressUpdate handlers to the COM object's progress connection point. Each
 * added handler gets its own sink helper, which is advised on the connection point and kept in a
 * list together with its cookie. Removing a handler unadvises its sink. The connection point is
 * looked up lazily on the first add and released when the last sink is removed, so the next add
 * looks it up again. Add and remove both lock on the provider instance, so the list and the
 * connection point change together.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Collections;
    
    internal sealed partial class _DTREProgressEvents_EventProvider : _DTREProgressEvents_Event, System.IDisposable {
        /// <summary>
        /// The reference is weak so the provider does not keep the container alive. Init casts and
        /// calls through Target, so the container must still be alive when the first handler is
        /// added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler, in the order they were added. It is null before the
        /// first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Asks the container for the connection point whose interface id is built from the byte
        /// table, then starts a new, empty sink list.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint = default(IConnectionPoint);
            System.Guid tmpIID = new System.Guid(new byte[] {
                        26,
                        180,
                        76,
                        11,
                        227,
                        123,
                        40,
                        73,
                        152,
                        250,
                        36,
                        164,
                        179,
                        10,
                        5,
                        18});
            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = ((IConnectionPoint)(tmpConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate { add {
            _DTREProgressEvents_SinkHelper tmpSinkHelper;
            int tmpdwCookie;
            // Locking on this serializes add and remove, so Init runs only once per connection and
            // the list and the connection point are never seen half updated.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                tmpSinkHelper = new _DTREProgressEvents_SinkHelper();
                tmpdwCookie = 0;
                // Advise returns the cookie that Unadvise needs later, which is why it is stored
                // on the sink. If Advise throws, the sink is never added to the list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpdwCookie);
                tmpSinkHelper.m_dwCookie = tmpdwCookie;
                // Adding the same handler twice creates two sinks, so the COM object then calls
                // that handler twice per update.
                tmpSinkHelper.m_ProgressUpdateDelegate = value;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose delegate equals value. Removing a handler that was
        /// never added does nothing.
        /// </summary>
        remove {
            int tmpEventSinkCount;
            int tmpEventSinkCounter;
            _DTREProgressEvents_SinkHelper tmpSinkHelper;
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    tmpEventSinkCount = this.m_aEventSinkHelpers.Count;
                    tmpEventSinkCounter = 0;
                    if ((0 < tmpEventSinkCount)) {
                        do {
                            tmpSinkHelper = ((_DTREProgressEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpEventSinkCounter]));
                            if (((tmpSinkHelper.m_ProgressUpdateDelegate != null) 
                                        && tmpSinkHelper.m_ProgressUpdateDelegate.Equals(value))) {
                                // The sink leaves the list before its connection is unadvised.
                                this.m_aEventSinkHelpers.RemoveAt(tmpEventSinkCounter);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpEventSinkCount is the count before removal, so a value above
                                // 1 means other sinks remain and the connection point is kept.
                                // Example: with two sinks, removing one keeps the point, while
                                // removing the last one releases it and nulls both fields, so the
                                // next add calls Init again.
                                if ((tmpEventSinkCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            tmpEventSinkCounter = (tmpEventSinkCounter + 1);
                        }
                        while ((tmpEventSinkCounter < tmpEventSinkCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        }
        
        /// <summary>
        /// Only a weak reference is kept. The cast throws InvalidCastException if container does
        /// not implement IConnectionPointContainer.
        /// </summary>
        public _DTREProgressEvents_EventProvider(object container) {
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Calls Release and then SuppressFinalize, so the garbage collector skips finalization of
        /// this instance.
        /// </summary>
        public void Dispose() {
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
