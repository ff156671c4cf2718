/*
 * Receives error callbacks from a COM source through _IFTRPlayerErrorEvents and passes each Code
 * and Description pair to one managed delegate. An int cookie field sits beside the delegate and
 * stays 0 until whoever connects the helper sets it.
 */
#pragma warning disable 1591

namespace VELTEVAN.Interop.ContentPlayer
{
    using System.Runtime.InteropServices;

    using VELTEVAN.Interop.CommonInterfaces;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IFTRPlayerErrorEvents_SinkHelper : _IFTRPlayerErrorEvents
    {
        public _IFTRPlayerErrorEvents_ErrorEventHandler m_ErrorDelegate;

        public int m_dwCookie;

        public void Error(int Code, string Description)
        {
            // A helper with no delegate assigned drops the callback instead of throwing back into
            // the COM caller.
            if ((m_ErrorDelegate != null))
            {
                m_ErrorDelegate(Code, Description);
                return;
            }
        }

        internal _IFTRPlayerErrorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ErrorDelegate = null;
        }
    }
}
#pragma warning restore 1591
