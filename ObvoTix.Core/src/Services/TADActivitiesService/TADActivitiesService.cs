/*
 * Fetches the activity list for a numeric id from the remote API, adding the session id from
 * AppSession to the query string. A null response or missing activity collection becomes an empty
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

namespace ObvoTix.Core.Services.TADActivitiesService
{
    public class TADActivitiesService : ITADActivitiesService
    {
        private readonly IHttpService httpService;

        public TADActivitiesService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<TADActivity>> GetActivities(int id)
        {
            string url = String.Format("/TADActividades/{0}?SesionId={1}", id, AppSession.SessionID);

            TADActividadesAPIResult result = await httpService.ExecuteHttpCall<TADActividadesAPIResult>(url, HttpMethod.Get);
            if (result != null && result.Activities != null)
            {
                // Copies the activities into a new list.
                return new List<TADActivity>(result.Activities);
            }
            else
            {
                return new List<TADActivity>();
            }
        }
    }
}
