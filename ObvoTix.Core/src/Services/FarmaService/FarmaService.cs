/*
 * Reads a resident's pharmacy plans for one day, as a list or as a count, through IHttpService.
 * Both methods format the day the same way and put it after the resident id in the path, with the
 * session id in the query. A null result becomes an empty list or 0.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace ObvoTix.Core.Services.FarmaService
{
    public class FarmaService : IFarmaService
    {
        private readonly IHttpService httpService;

        public FarmaService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== PLANS ===
        public async Task<List<PlanFarma>> GetPlanFarmas(string id, DateTime date)
        {
            // Invariant digits and calendar: 31 January 2019 gives "20190131".
            var _Date = date.ToString("yyyyMMdd", CultureInfo.InvariantCulture); //ej: 20190131

            // For example, id "42" on 31 January 2019 gives "/Farma/42/20190131?SesionId="
            // followed by the session id.
            var url = String.Format("/Farma/{0}/{1}?SesionId={2}", id, _Date, AppSession.SessionID);

            FarmaAPIResult _APIResult = await httpService.ExecuteHttpCall<FarmaAPIResult>(url, HttpMethod.Get, null);

            if (_APIResult != null && _APIResult.PlanFarmas != null)
                return new List<PlanFarma>(_APIResult.PlanFarmas);
            else
                return new List<PlanFarma>();
        }

        public async Task<int> GetPlanFarmasCount(string id, DateTime date)
        {
            // The format matches GetPlanFarmas, so a count and its list always ask about the same
            // day.
            var _Date = date.ToString("yyyyMMdd", CultureInfo.InvariantCulture); //ej: 20190131

            var url = String.Format("/FarmaCount/{0}/{1}?SesionId={2}", id, _Date, AppSession.SessionID);

            CountAPIResult _APIResult = await httpService.ExecuteHttpCall<CountAPIResult>(url, HttpMethod.Get, null);

            // A null result, from an error status that is neither 400 nor 401, reads as 0.
            return _APIResult != null ? _APIResult.Count : 0;
        }
    }
}
