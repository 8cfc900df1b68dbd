/*
 * Fetches a resident's invoices, or just their number, with GETs keyed by id and the current
 * session id. A null result becomes an empty list or 0. A 400 reply propagates as
 * SARBadRequestException.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace ObvoTix.Core.Services.InvoicesService
{
    public class InvoicesService : IInvoicesService
    {
        private readonly IHttpService httpService;

        public InvoicesService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== INVOICES ===
        public async Task<List<Invoice>> GetInvoices(string id)
        {
            var url = String.Format("/Facturas/{0}?SesionId={1}", id, AppSession.SessionID);

            FacturasAPIResult _APIResult = await httpService.ExecuteHttpCall<FacturasAPIResult>(url, HttpMethod.Get, null);

            // A null Invoices collection is treated like a missing result, so callers never
            // receive null.
            if (_APIResult != null && _APIResult.Invoices != null)
                return new List<Invoice>(_APIResult.Invoices);
            else
                return new List<Invoice>();
        }

        public async Task<int> GetInvoicesCount(string id)
        {
            var url = String.Format("/FacturasCount/{0}?SesionId={1}", id, AppSession.SessionID);

            CountAPIResult _APIResult = await httpService.ExecuteHttpCall<CountAPIResult>(url, HttpMethod.Get, null);

            // 0 is returned both for a resident with no invoices and for a call that produced no
            // result.
            return _APIResult != null ? _APIResult.Count : 0;
        }
    }
}
