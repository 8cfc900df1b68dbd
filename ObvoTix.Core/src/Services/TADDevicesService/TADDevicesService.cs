/*
 * Fetches the device list for a numeric id from the remote API, adding the session id from
 * AppSession to the query string. A null response or missing device collection becomes an empty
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

namespace ObvoTix.Core.Services.TADDevicesService
{
    public class TADDevicesService : ITADDevicesService
    {
        private readonly IHttpService httpService;

        public TADDevicesService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<TADDevice>> GetDevices(int id)
        {
            string url = String.Format("/TADDispositivos/{0}?SesionId={1}", id, AppSession.SessionID);

            TADDispositivosAPIResult result = await httpService.ExecuteHttpCall<TADDispositivosAPIResult>(url, HttpMethod.Get);

            if (result != null && result.Devices != null)
            {
                // Copies the devices into a new list.
                return new List<TADDevice>(result.Devices);
            }
            else
            {
                return new List<TADDevice>();
            }
        }
    }
}
