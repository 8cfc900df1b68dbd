/*
 * Fetches the invoice list for an id from the remote API through the injected HTTP service,
 * tagging the request with the session id held in AppSession. A null response or a response
 * without an invoice collection yields an empty list, so a call that returns gives the caller a
 * list rather than null.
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

namespace ObvoTix.Core.Services.SADInvoicesService
{
    public class SADInvoicesService : ISADInvoicesService
    {
        private readonly IHttpService httpService;

        public SADInvoicesService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<SADInvoice>> GetInvoices(string id)
        {
            string url = String.Format("/SADFacturas/{0}?SesionId={1}", id, AppSession.SessionID);

            SADFacturasAPIResult result = await httpService.ExecuteHttpCall<SADFacturasAPIResult>(url, HttpMethod.Get);
            if (result != null && result.Invoices != null)
            {
                // Copies the returned invoices into a new list instead of handing back the
                // deserialized collection.
                return new List<SADInvoice>(result.Invoices);
            }
            else
            {
                return new List<SADInvoice>();
            }
        }
    }
}
