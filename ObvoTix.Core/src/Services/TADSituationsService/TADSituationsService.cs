/*
 * Fetches the situation list for a numeric id from the remote API, adding the session id from
 * AppSession to the query string. A null response or missing situation collection becomes an empty
 * list, so a call that returns gives the caller a list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.TADSituationsService
{
    public class TADSituationsService : ITADSituationsService
    {
        private readonly IHttpService httpService;

        public TADSituationsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<TADSituation>> GetSituations(int id)
        {
            string url = String.Format("/TADSituaciones/{0}?SesionId={1}", id, AppSession.SessionID);

            TADSituacionesAPIResult result = await httpService.ExecuteHttpCall<TADSituacionesAPIResult>(url, HttpMethod.Get);
            if (result != null && result.Situations != null)
            {
                // Copies the situations into a new list.
                return new List<TADSituation>(result.Situations);
            }
            else
            {
                return new List<TADSituation>();
            }
        }
    }
}
