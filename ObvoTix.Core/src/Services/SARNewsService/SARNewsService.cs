/*
 * Retrieves the latest news items from the remote API through the injected HTTP service, capped by
 * Constants.SARNEWS_MAX. A null response or missing news collection becomes an empty list, so a
 * call that returns gives the caller a list rather than null.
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
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.SARNewsService
{
    public class SARNewsService : ISARNewsService
    {
        private readonly IHttpService httpService;

        public SARNewsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<SARNews>> RetrieveNewsList()
        {
            // Unlike the other list calls here, this request sends no session id; only the item
            // cap goes into the path.
            string url = String.Format("/UltimasNoticias/{0}", Constants.SARNEWS_MAX);

            UltimasNoticiasAPIResult result = await httpService.ExecuteHttpCall<UltimasNoticiasAPIResult>(url, HttpMethod.Get);
            if (result != null && result.SARNews != null)
            {
                return new List<SARNews>(result.SARNews);
            }
            else
            {
                return new List<SARNews>();
            }
        }
    }
}
