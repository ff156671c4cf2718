using System.ServiceModel;
using System.Collections.Generic;

namespace VELTEVAN.Warehouse.Interfaces
{
	/// <summary>
	/// /Interface describes functions relating to warehouse searching
	/// </summary>
	[ServiceContract(Namespace = "raldaro.com")]
    [ServiceKnownType(typeof(KeyValuePair<string,string>[]))]
    [ServiceKnownType(typeof(Dictionary<string,string>))]
	public interface IWarehouseSearch
	{
        /// <summary>
        /// Executes a Warehouse search.
        /// </summary>
        /// <param name="query">The query to process. This contains the search parameters.</param>
        /// <param name="groupBy">The column name to group the results by.</param>
        /// <returns>A list of search results, grouped according to the supplied parameter.</returns>
		[OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        List<SearchResult> FindResults(Query query, string groupBy);

        /// <summary>
        /// Further organizes a search of the catalogue into distinct groups
        /// </summary>
        /// <param name="searchId">The identifier provded by the Warehouse in the results to FindResults.</param>
        /// <param name="groupBy">The column name to group the results by.</param>
        /// <returns>A new, narrowed list of search results.</returns>
		[OperationContract]
		[FaultContract(typeof(WarehouseErrorDetail))]
		List<SearchResult> BrowseResults ( object searchId, string groupBy );

        /// <summary>
        /// Retrieves a file.
        /// </summary>
        /// <param name="searchId">The identifier provided by the Warehouse in the results to FindResults</param>
        /// <returns>A list of file objects that can be used to retrieve the remote file.</returns>
        [OperationContract]
        [FaultContract(typeof(WarehouseErrorDetail))]
        List<ContentFile> Retrieve ( object searchId );
	}
}
