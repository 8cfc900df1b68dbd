/*
 * Supplies master data: provinces and center types as separate lists, or everything in one call as
 * a MaestrosAPIResult.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.MasterDataService
{
    /// <summary>
    /// Servicio de datos maestros
    /// </summary>
    public interface IMasterDataService
    {
        Task<List<Province>> RetrieveProvincesList();
        Task<List<CenterType>> RetrieveCenterTypesList();
        Task<MaestrosAPIResult> RetrieveMasterData();
    }
}
