using System.ServiceModel;

namespace VELTEVAN.Warehouse.Interfaces
{
	/// <summary>
	/// Interface for functions pertaining to warehouse insertion/deletion of nodes
	/// </summary>
	[ServiceContract(Namespace = "raldaro.com")]
	public interface IWarehouseUpdate
	{
        /// <summary>
        /// Inserts an item into the Warehouse.
        /// </summary>
        /// <param name="item">The metadata object describing the item to catalogue</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
		void UpdateItem ( CatalogueItem item );

        /// <summary>
        /// Removes an item from the Warehouse.
        /// </summary>
        /// <param name="id">The ID of the item to remove from the catalogue.</param>
        [OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		void DeleteItem ( string id );

        /// <summary>
        /// Add a new file to the Warehouse catalogue
        /// </summary>
        /// <param name="filePath">The file to add.</param>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        void UpdateFile(string filePath);
	}
}
