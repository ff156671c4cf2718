/*
 * Implements the protected segments events interface for COM and hands each incoming call to the
 * matching delegate set by the event provider, skipping calls whose delegate is null.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    /// <summary>
    /// ClassInterface None leaves COM only the implemented events interface to call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTREProtectedSegmentsEvents_SinkHelper : _DTREProtectedSegmentsEvents
    {
        public _DTREProtectedSegmentsEvents_SegmentAccessChangedEventHandler m_SegmentAccessChangedDelegate;

        public _DTREProtectedSegmentsEvents_SegmentDetailsChangedEventHandler m_SegmentDetailsChangedDelegate;

        /// <summary>
        /// Cookie from Advise; the provider's remove gives it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void SegmentAccessChanged(object A_1)
        {
            if (m_SegmentAccessChangedDelegate != null)
            {
                m_SegmentAccessChangedDelegate(A_1);
                return;
            }
        }

        public void SegmentDetailsChanged(object A_1)
        {
            if (m_SegmentDetailsChangedDelegate != null)
            {
                m_SegmentDetailsChangedDelegate(A_1);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks.
        /// </summary>
        internal _DTREProtectedSegmentsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SegmentAccessChangedDelegate = null;
            m_SegmentDetailsChangedDelegate = null;
        }
    }
}
