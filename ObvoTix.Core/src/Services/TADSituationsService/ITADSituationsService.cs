/*
 * Returns the TAD situations for an integer id as an asynchronous list.
 */
using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.TADSituationsService
{
    /// <summary>
    /// Servicio de situaciones de TAD
    /// </summary>
    public interface ITADSituationsService
    {
        Task<List<TADSituation>> GetSituations(int id);
    }
}
