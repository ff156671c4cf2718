/*
 * Forwards FileChanged and FileDeleted calls from COM to the delegates the event provider sets,
 * and ignores a call whose delegate is null.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTRERepositoryFileEvents_SinkHelper : _DTRERepositoryFileEvents
    {
        public _DTRERepositoryFileEvents_FileChangedEventHandler m_FileChangedDelegate;

        public _DTRERepositoryFileEvents_FileDeletedEventHandler m_FileDeletedDelegate;

        /// <summary>
        /// Assigned from Advise by the provider, whose remove passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void FileChanged(string A_1)
        {
            // A sink made for FileDeleted has no FileChanged delegate, so this call does nothing
            // for it.
            if (m_FileChangedDelegate != null)
            {
                m_FileChangedDelegate(A_1);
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

        internal _DTRERepositoryFileEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FileChangedDelegate = null;
            m_FileDeletedDelegate = null;
        }
    }
}
