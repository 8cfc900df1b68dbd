/*
 * Retrieves one center by string id, or searches centers by province, center type, free text and a
 * LatLng location. TAD centers have a separate lookup.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.HttpService;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
namespace ObvoTix.Core.Services.CentersService
{
    public interface ICentersService
    {
        Task<Center> RetrieveCenter(string id);
        Task<List<Center>> Search(string province, string centerType, string text, LatLng location);
        Task<Center> RetrieveTADCenter(string id);
    }
}
