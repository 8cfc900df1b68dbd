/*
 * Reads family reports for a resident as a full list or just a count, or reads one report by its
 * own id. Every id here is passed as a string.
 */
using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.FamilyReportsService
{
    /// <summary>
    /// Servicio de informes a familiares
    /// </summary>
    public interface IFamilyReportsService
    {
        Task<List<FamilyReport>> GetFamilyReportsByResidentID(string id);
        Task<int> GetFamilyReportsCountByResidentID(string id);
        Task<FamilyReport> GetFamilyReportByID(string id);
    }
}
