namespace VELTEVAN.MeldaLix.Navigator
{
    using System;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>
    /// These events will be fired from the searchfolder class when
    /// requested.  Any organization implementing a system to
    /// provide metadata searching should sink these events.
    /// </summary>
    [Guid("9E308E27-CD53-4b5c-A4C7-F22DCE1012B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SearchEvents
    {
        void SearchBegun(int queryID);

        /// <summary>
        /// queryID matches the id passed to StartSearch; resultCode and errorMsg report how the
        /// search ended.
        /// </summary>
        void SearchCompleted(int queryID, int resultCode, string errorMsg);

        void SearchResultFound(int queryID, ITRESearchResult result);

        /// <summary>
        /// Reports one plugin's failure, identified by pluginCLSID and folderPath.
        /// </summary>
        void SearchError(int queryID, string pluginCLSID, string folderPath, int resultCode, string errorMessage);
    }
}
