/*
 * Declares the WCF contract a client uses to read and change a remote configuration: folders, a
 * name and replicators. Each operation comes in two forms, a blocking call and a Begin/End pair.
 * Both forms carry the same Action and ReplyAction, so they send and receive the same message and
 * the service sees no difference between them. For the async form, the caller first calls BeginX
 * with a callback and a state object. It then passes the IAsyncResult that Begin returned to the
 * matching EndX, which yields the result or raises the failure.
 */
namespace VELTEVAN.MeldaLix.SearchFolders.ConfigService
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// ConfigurationName is the key that client endpoint entries in the application's configuration
    /// file must use to find this contract, so renaming it breaks that lookup.
    /// </summary>
    [ServiceContract(Namespace="raldaro.com", ConfigurationName="ConfigService.IConfiguration"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IConfiguration
    {
        /// <summary>
        /// The sync operations declare WarehouseErrorDetail as a typed fault, so a service-side
        /// error of that kind arrives as a FaultException carrying that detail.
        /// </summary>
        [OperationContract(Action="raldaro.com/IConfiguration/GetFolders", ReplyAction="raldaro.com/IConfiguration/GetFoldersResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/GetFoldersWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        WarehouseFolder[] GetFolders();
        /// <summary>
        /// AsyncPattern marks this Begin method as the async half of GetFolders; WCF links it to
        /// EndGetFolders by the shared name after the Begin and End prefixes.
        /// </summary>
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/GetFolders", ReplyAction="raldaro.com/IConfiguration/GetFoldersResponse")]
        IAsyncResult BeginGetFolders(AsyncCallback callback, object asyncState);
        /// <summary>
        /// End methods carry no attribute of their own; they return what the synchronous operation
        /// returns, here the folder array.
        /// </summary>
        WarehouseFolder[] EndGetFolders(IAsyncResult result);
        [OperationContract(Action="raldaro.com/IConfiguration/AddFolder", ReplyAction="raldaro.com/IConfiguration/AddFolderResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/AddFolderWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        void AddFolder(WarehouseFolder folder);
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/AddFolder", ReplyAction="raldaro.com/IConfiguration/AddFolderResponse")]
        IAsyncResult BeginAddFolder(WarehouseFolder folder, AsyncCallback callback, object asyncState);
        void EndAddFolder(IAsyncResult result);
        /// <summary>
        /// Folders are deleted by their path string, and the bool reply is what EndDeleteFolder
        /// also returns.
        /// </summary>
        [OperationContract(Action="raldaro.com/IConfiguration/DeleteFolder", ReplyAction="raldaro.com/IConfiguration/DeleteFolderResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/DeleteFolderWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        bool DeleteFolder(string path);
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/DeleteFolder", ReplyAction="raldaro.com/IConfiguration/DeleteFolderResponse")]
        IAsyncResult BeginDeleteFolder(string path, AsyncCallback callback, object asyncState);
        bool EndDeleteFolder(IAsyncResult result);
        [OperationContract(Action="raldaro.com/IConfiguration/GetName", ReplyAction="raldaro.com/IConfiguration/GetNameResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/GetNameWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        string GetName();
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/GetName", ReplyAction="raldaro.com/IConfiguration/GetNameResponse")]
        IAsyncResult BeginGetName(AsyncCallback callback, object asyncState);
        string EndGetName(IAsyncResult result);
        /// <summary>
        /// Replicators are passed as whole data objects, and RemoveReplicator takes a full
        /// Replicator rather than a key.
        /// </summary>
        [OperationContract(Action="raldaro.com/IConfiguration/AddReplicator", ReplyAction="raldaro.com/IConfiguration/AddReplicatorResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/AddReplicatorWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        void AddReplicator(Replicator newReplicator);
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/AddReplicator", ReplyAction="raldaro.com/IConfiguration/AddReplicatorResponse")]
        IAsyncResult BeginAddReplicator(Replicator newReplicator, AsyncCallback callback, object asyncState);
        void EndAddReplicator(IAsyncResult result);
        [OperationContract(Action="raldaro.com/IConfiguration/GetReplicators", ReplyAction="raldaro.com/IConfiguration/GetReplicatorsResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/GetReplicatorsWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        Replicator[] GetReplicators();
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/GetReplicators", ReplyAction="raldaro.com/IConfiguration/GetReplicatorsResponse")]
        IAsyncResult BeginGetReplicators(AsyncCallback callback, object asyncState);
        Replicator[] EndGetReplicators(IAsyncResult result);
        [OperationContract(Action="raldaro.com/IConfiguration/RemoveReplicator", ReplyAction="raldaro.com/IConfiguration/RemoveReplicatorResponse"), FaultContract(typeof(WarehouseErrorDetail), Action="raldaro.com/IConfiguration/RemoveReplicatorWarehouseErrorDetailFault", Name="WarehouseErrorDetail")]
        void RemoveReplicator(Replicator replicator);
        [OperationContract(AsyncPattern=true, Action="raldaro.com/IConfiguration/RemoveReplicator", ReplyAction="raldaro.com/IConfiguration/RemoveReplicatorResponse")]
        IAsyncResult BeginRemoveReplicator(Replicator replicator, AsyncCallback callback, object asyncState);
        void EndRemoveReplicator(IAsyncResult result);
    }
}
