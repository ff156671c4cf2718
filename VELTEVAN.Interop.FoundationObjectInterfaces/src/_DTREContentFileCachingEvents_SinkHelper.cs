/*
 * Forwards COM calls on the cache events interface to delegates the event provider stores, and
 * does nothing when the delegate for that call is null.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTREContentFileCachingEvents_SinkHelper : _DTREContentFileCachingEvents
    {

        public _DTREContentFileCachingEvents_CacheTimeAvailableUpdateEventHandler
            m_CacheTimeAvailableUpdateDelegate;

        public _DTREContentFileCachingEvents_CacheOperationCompleteEventHandler
            m_CacheOperationCompleteDelegate;

        /// <summary>
        /// Set by the provider from Advise; the provider's remove passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void CacheTimeAvailableUpdate(int A_1, int A_2, int A_3, int A_4)
        {
            // A null delegate is expected for a sink the provider created for the other event, or
            // before its delegate is set after Advise.
            if (m_CacheTimeAvailableUpdateDelegate != null)
            {
                m_CacheTimeAvailableUpdateDelegate(A_1, A_2, A_3, A_4);
                return;
            }
        }

        public void CacheOperationComplete(object A_1)
        {
            if (m_CacheOperationCompleteDelegate != null)
            {
                m_CacheOperationCompleteDelegate(A_1);
                return;
            }
        }

        internal _DTREContentFileCachingEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CacheTimeAvailableUpdateDelegate = null;
            m_CacheOperationCompleteDelegate = null;
        }
    }
}
