/*
 * Looks up centers through the HTTP service: single centers by id from /Centros or /CentroTAD, and
 * a filtered list from /CentrosCercanos. Lookups by id return an empty Center rather than null
 * when nothing comes back, and the search returns an empty list in the same case.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.CentersService
{
    public class CentersService : ICentersService
    {
        private readonly IHttpService httpService;

        public CentersService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<Center> RetrieveCenter(string id)
        {
            string requestUrl = string.Format("/Centros/{0}?SesionId={1}", id, AppSession.SessionID);

            CentrosAPIResult result = await httpService.ExecuteHttpCall<CentrosAPIResult>(requestUrl, HttpMethod.Get);

            if (result != null && result.Center != null)
            {
                return result.Center;
            }
            else
            {
                return new Center();
            }
        }

        public async Task<List<Center>> Search(string province, string centerType, string text, LatLng location)
        {
            string requestUrl = "/CentrosCercanos";

            // Each filter that is present is appended as name=value plus a trailing '&'.
            string queryParams = string.Empty;

            if (!string.IsNullOrEmpty(province))
            {
                queryParams += string.Format("Provincia={0}&", province);
            }

            if (!string.IsNullOrEmpty(centerType))
            {
                queryParams += string.Format("TipoCentro={0}&", centerType);
            }

            if (!string.IsNullOrEmpty(text))
            {
                // The free text is escaped with Uri.EscapeDataString, so for example a space
                // becomes %20.
                queryParams += $"Texto={Uri.EscapeDataString(text)}&";
            }

            if (location != null)
            {
                // The point is written as longitude then latitude, with %20 between them. Commas
                // become dots, so a culture that formats 40.4 as 40,4 still yields a dot.
                queryParams += $"GeoLocalizacion=POINT%20({location.Longitude}%20{location.Latitude})&".Replace(",",".");
            }

            if (!string.IsNullOrEmpty(queryParams))
            {
                // Example: with only province X and text "a b", queryParams is
                // Provincia=X&Texto=a%20b&, and its last character is removed before it is
                // appended after '?'.
                requestUrl += "?" + queryParams.Remove(queryParams.Length - 1);
            }

            CentrosCercanosAPIResult result = await httpService.ExecuteHttpCall<CentrosCercanosAPIResult>(requestUrl, HttpMethod.Get);

            return result != null && result.Centers != null ? new List<Center>(result.Centers) : new List<Center>();
        }

        public async Task<Center> RetrieveTADCenter(string id)
        {
            string requestUrl = string.Format("/CentroTAD/{0}?SesionId={1}", id, AppSession.SessionID);

            CentrosAPIResult result = await httpService.ExecuteHttpCall<CentrosAPIResult>(requestUrl, HttpMethod.Get);

            return result != null && result.Center != null ? result.Center : new Center();
        }
    }
}
