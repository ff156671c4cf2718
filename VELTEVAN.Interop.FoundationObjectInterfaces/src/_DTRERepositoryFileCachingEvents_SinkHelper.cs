/*
 * COM sink object for caching events. It forwards the segment-available callback and the
 * cache-complete callback to two separate .NET delegates, each only when that delegate is set.
 * With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
 * class interface.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTRERepositoryFileCachingEvents_SinkHelper : _DTRERepositoryFileCachingEvents
    {
        public _DTRERepositoryFileCachingEvents_FileSegmentAvailableEventHandler m_FileSegmentAvailableDelegate;
        public _DTRERepositoryFileCachingEvents_FileCacheCompleteEventHandler m_FileCacheCompleteDelegate;
        /// <summary>
        /// Holds the Advise cookie. The constructor sets it to 0, and nothing in this class changes
        /// it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void FileSegmentAvailable(object A_1, uint A_2, uint A_3)
        {
            if (this.m_FileSegmentAvailableDelegate != null)
            {
                this.m_FileSegmentAvailableDelegate(A_1, A_2, A_3);
            }
        }

        public void FileCacheComplete(object A_1)
        {
            if (this.m_FileCacheCompleteDelegate != null)
            {
                this.m_FileCacheCompleteDelegate(A_1);
            }
        }

        internal _DTRERepositoryFileCachingEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_FileSegmentAvailableDelegate = null;
            this.m_FileCacheCompleteDelegate = null;
        }
    }
}
