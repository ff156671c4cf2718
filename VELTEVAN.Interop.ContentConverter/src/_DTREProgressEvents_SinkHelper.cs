namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    /// <summary>
    ///  Defines a sink for interface _DTREProgressEvents
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTREProgressEvents_SinkHelper : VELTEVAN.Interop.FoundationObjectInterfaces._DTREProgressEvents {
        
        /// <summary>
        /// Null until a handler is added to ProgressUpdate; while null, ProgressUpdate returns
        /// without invoking anything and cancel is false.
        /// </summary>
        public _DTREProgressEvents_ProgressUpdateEventHandler m_ProgressUpdateDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise; remove_ProgressUpdate passes it to Unadvise,
        /// so it must not change after Advise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source for each progress update. Setting cancel to true through the
        /// handler's out parameter is how a caller asks to stop.
        /// </summary>
        public void ProgressUpdate(object sender, uint numComplete, uint numTotal, string statusMessage, out bool cancel) {
              if ((this.m_ProgressUpdateDelegate != null)) {
                this.m_ProgressUpdateDelegate((sender), (numComplete), (numTotal), (statusMessage), out cancel);
                return;
              }
              cancel = false;
        }
        
        internal _DTREProgressEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ProgressUpdateDelegate = null;
        }
    }
}
