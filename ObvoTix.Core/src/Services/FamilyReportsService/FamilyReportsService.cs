/*
 * Fetches a resident's family reports over IHttpService as a list, a count or a single report by
 * the report's own id. Each method builds a relative URL from the id and the current
 * AppSession.SessionID and issues a GET. A null result becomes an empty list, 0 or a blank
 * FamilyReport. A 400 reply arrives as SARBadRequestException, which none of these methods catch.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace ObvoTix.Core.Services.FamilyReportsService
{
    public class FamilyReportsService : IFamilyReportsService
    {
        private readonly IHttpService httpService;

        public FamilyReportsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== INFORMES FAMILIA ===
        public async Task<List<FamilyReport>> GetFamilyReportsByResidentID(string id)
        {
            var url = String.Format("/InformesFamilia/{0}?SesionId={1}", id, AppSession.SessionID);

            InformesFamiliaAPIResult _APIResult = await httpService.ExecuteHttpCall<InformesFamiliaAPIResult>(url, HttpMethod.Get, null);

            // A null result and a null Reports both give an empty list. Otherwise the reports are
            // copied into a new list.
            if (_APIResult != null && _APIResult.Reports != null)
                return new List<FamilyReport>(_APIResult.Reports);
            else
                return new List<FamilyReport>();
        }

        public async Task<int> GetFamilyReportsCountByResidentID(string id)
        {
            var url = String.Format("/InformesFamiliaCount/{0}?SesionId={1}", id, AppSession.SessionID);

            CountAPIResult _APIResult = await httpService.ExecuteHttpCall<CountAPIResult>(url, HttpMethod.Get, null);

            // HttpService returns null for unhandled error statuses, and for a class result type
            // that reads here as 0 reports.
            return _APIResult != null ? _APIResult.Count : 0;
        }

        public async Task<FamilyReport> GetFamilyReportByID(string id)
        {
            var url = String.Format("/InformeFamilia/{0}?SesionId={1}", id, AppSession.SessionID);

            InformeFamiliaAPIResult _APIResult = await httpService.ExecuteHttpCall<InformeFamiliaAPIResult>(url, HttpMethod.Get, null);

            // A missing report comes back as a new, empty FamilyReport rather than null, so
            // callers must check its fields and not test for null.
            if (_APIResult != null && _APIResult.Report != null)
                return _APIResult.Report;
            else
                return new FamilyReport();
        }
    }
}
