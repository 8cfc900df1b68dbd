/*
 * Fetches the belongings list and the belongings count for the given idGCR through the HTTP
 * service. Each is an independent GET that passes the current AppSession ID as the SesionId query
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.BelongingsService
{
    public class BelongingsService : IBelongingsService
    {
        private readonly IHttpService httpService;

        public BelongingsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<Belonging>> GetBelongings(int idGCR)
        {
            string requestUrl = string.Format("/Enseres/{0}?SesionId={1}", idGCR, AppSession.SessionID);

            EnseresAPIResult result = await httpService.ExecuteHttpCall<EnseresAPIResult>(requestUrl, HttpMethod.Get);

            // A null response or a null list yields an empty list, so callers never receive null;
            // otherwise the items are copied into a new list.
            return result != null && result.Belongings != null ? new List<Belonging>(result.Belongings) : new List<Belonging>();
        }

        public async Task<int> GetBelongingsCount(int idGCR)
        {
            string requestUrl = string.Format("/EnseresCount/{0}?SesionId={1}", idGCR, AppSession.SessionID);

            CountAPIResult result = await httpService.ExecuteHttpCall<CountAPIResult>(requestUrl, HttpMethod.Get);

            // A null response counts as zero belongings.
            return result != null ? result.Count : 0;
        }
    }
}
