using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Warehouse services for catalogue statistics
    /// </summary>
    [ServiceContract(Namespace = "raldaro.com")]
    public interface ICatalogStats
    {
        /// <summary>
        /// Retrieves all catalogue items between two dates.
        /// </summary>
        /// <param name="startDate">Date to search from.</param>
        /// <param name="endDate">Date to search until.</param>
        /// <returns>A list of catalogue items that belong to sessions between these dates.</returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        List<CatalogueItem> GetSessionsInRange(DateTime startDate, DateTime endDate);
    }
}
