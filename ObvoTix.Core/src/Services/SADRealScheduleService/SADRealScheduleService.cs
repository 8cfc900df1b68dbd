/*
 * Fetches real schedule records for an id and center over a date range from the remote API,
 * passing the session id from AppSession in the query string. A null response or missing
 * collection becomes an empty list, so a call that returns gives the caller a list rather than
 * null.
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

namespace ObvoTix.Core.Services.SADRealScheduleService
{
    public class SADRealScheduleService : ISADRealScheduleService
    {
        private readonly IHttpService httpService;

        public SADRealScheduleService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<SADRealSchedule>> GetRealSchedules(string id, int center, DateTime start, DateTime end)
        {
            // Both dates are formatted as four-digit year, month and day, so any time of day is
            // dropped. The path ends in a slash before the query string.
            string url = String.Format("/SADCronos/{0}/{1}/{2}/{3}/?SesionId={4}", id, center, start.ToString("yyyy-MM-dd"), end.ToString("yyyy-MM-dd"), AppSession.SessionID);

            SADCronosAPIResult result = await httpService.ExecuteHttpCall<SADCronosAPIResult>(url, HttpMethod.Get);
            if (result != null && result.RealSchedules != null)
            {
                return new List<SADRealSchedule>(result.RealSchedules);
            }
            else
            {
                return new List<SADRealSchedule>();
            }
        }
    }
}
