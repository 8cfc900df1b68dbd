/*
 * Returns the pharmacy plan entries for an id on a given date, or only how many there are. Both
 * calls take the same two arguments.
 */
using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;
using System;

namespace ObvoTix.Core.Services.FarmaService
{
    /// <summary>
    /// Servicio del plan de farmacia
    /// </summary>
    public interface IFarmaService
    {
        Task<List<PlanFarma>> GetPlanFarmas(string id, DateTime date);
        Task<int> GetPlanFarmasCount(string id, DateTime date);
    }
}
