/*
 * Receives FileCreated and FileDeleted calls from COM and passes each to the delegate the event
 * provider stored, or does nothing when that delegate is null.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTRERepositoryDirectorEvents_SinkHelper : _DTRERepositoryDirectorEvents
    {
        public _DTRERepositoryDirectorEvents_FileCreatedEventHandler m_FileCreatedDelegate;

        public _DTRERepositoryDirectorEvents_FileDeletedEventHandler m_FileDeletedDelegate;

        /// <summary>
        /// Written by the provider from Advise and read by its remove for Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void FileCreated(object A_1)
        {
            if (m_FileCreatedDelegate != null)
            {
                m_FileCreatedDelegate(A_1);
                return;
            }
        }

        public void FileDeleted(string A_1)
        {
            if (m_FileDeletedDelegate != null)
            {
                m_FileDeletedDelegate(A_1);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal _DTRERepositoryDirectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FileCreatedDelegate = null;
            m_FileDeletedDelegate = null;
        }
    }
}
