using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    /// <summary>
    /// Sink for progress events; carries one subscriber delegate and its connection cookie.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTREProgressEvents_SinkHelper : _DTREProgressEvents
    {
        public _DTREProgressEvents_ProgressUpdateEventHandler m_ProgressUpdateDelegate;

        public int m_dwCookie;

        /// <summary>
        /// A_5 is passed on as an out argument, so a handler must assign it; the value goes back to
        /// the COM caller as the cancel flag. Without a handler it is false: not cancelled.
        /// </summary>
        public void ProgressUpdate(object A_1, uint A_2, uint A_3, string A_4, out bool A_5)
        {
            if (m_ProgressUpdateDelegate != null)
            {
                m_ProgressUpdateDelegate(A_1, A_2, A_3, A_4, out A_5);
                return;
            }
            A_5 = false;
        }

        /// <summary>
        /// Cookie 0 until the provider stores the value returned by Advise.
        /// </summary>
        internal _DTREProgressEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressUpdateDelegate = null;
        }
    }
}
