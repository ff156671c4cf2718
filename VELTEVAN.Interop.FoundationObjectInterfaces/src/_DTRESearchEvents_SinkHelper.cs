/*
 * COM sink for search events. It forwards each of the three callbacks, with arguments unchanged,
 * to its own .NET delegate and ignores any callback whose delegate is null. The search event
 * provider in this namespace sets just one delegate per helper, so each instance forwards a single
 * kind of event.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTRESearchEvents_SinkHelper : _DTRESearchEvents
    {
        public _DTRESearchEvents_SearchStartedEventHandler m_SearchStartedDelegate;
        public _DTRESearchEvents_SearchCompletedEventHandler m_SearchCompletedDelegate;
        public _DTRESearchEvents_SearchResultFoundEventHandler m_SearchResultFoundDelegate;
        /// <summary>
        /// Advise cookie for this sink, read back when the sink is unadvised.
        /// </summary>
        public int m_dwCookie;

        public void SearchStarted(int A_1)
        {
            if (this.m_SearchStartedDelegate != null)
            {
                this.m_SearchStartedDelegate(A_1);
            }
        }

        public void SearchCompleted(int A_1, int A_2, string A_3)
        {
            if (this.m_SearchCompletedDelegate != null)
            {
                this.m_SearchCompletedDelegate(A_1, A_2, A_3);
            }
        }

        /// <summary>
        /// The result arrives as an ITRESearchResult interface and is passed on as is, with A_1
        /// alongside it.
        /// </summary>
        public void SearchResultFound(int A_1, ITRESearchResult A_2)
        {
            if (this.m_SearchResultFoundDelegate != null)
            {
                this.m_SearchResultFoundDelegate(A_1, A_2);
            }
        }

        internal _DTRESearchEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SearchStartedDelegate = null;
            this.m_SearchCompletedDelegate = null;
            this.m_SearchResultFoundDelegate = null;
        }
    }
}
