/*
 * Loads the master-data reply, which holds both the province list and the center-type list. Each
 * method makes its own GET to the same endpoint, so asking for provinces and center types
 * separately costs two requests. RetrieveMasterData returns the whole reply in one request. A null
 * reply becomes an empty list or an empty MaestrosAPIResult.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace ObvoTix.Core.Services.MasterDataService
{
    public class MasterDataService : IMasterDataService
    {
        private readonly IHttpService httpService;

        public MasterDataService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== PROVINCES ===
        public async Task<List<Province>> RetrieveProvincesList()
        {
            // The format string has no placeholder, so the URL is always "/Maestros" and the
            // session id does not appear in it.
            string url = String.Format("/Maestros", AppSession.SessionID);

            MaestrosAPIResult _APIResult = await httpService.ExecuteHttpCall<MaestrosAPIResult>(url, HttpMethod.Get, null);

            // The provinces are copied into a new list; a null reply or null Provinces gives an
            // empty list.
            if (_APIResult != null && _APIResult.Provinces != null)
                return new List<Province>(_APIResult.Provinces);
            else
                return new List<Province>();
        }

        //=== TIPOS DE CENTRO ===
        public async Task<List<CenterType>> RetrieveCenterTypesList()
        {
            string url = String.Format("/Maestros", AppSession.SessionID);

            MaestrosAPIResult _APIResult = await httpService.ExecuteHttpCall<MaestrosAPIResult>(url, HttpMethod.Get, null);

            // Only CenterTypes is used here, even though the same reply also carries Provinces.
            if (_APIResult != null && _APIResult.CenterTypes != null)
                return new List<CenterType>(_APIResult.CenterTypes);
            else
                return new List<CenterType>();
        }

        public async Task<MaestrosAPIResult> RetrieveMasterData()
        {
            string url = String.Format("/Maestros", AppSession.SessionID);

            MaestrosAPIResult _APIResult = await httpService.ExecuteHttpCall<MaestrosAPIResult>(url, HttpMethod.Get, null);

            // Callers always get a MaestrosAPIResult object, never null.
            if (_APIResult != null)
                return _APIResult;
            else
                return new MaestrosAPIResult();
        }
    }
}
