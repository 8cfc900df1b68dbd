/*
 * Gets personal plans, or only their count, for a pair of string ids: famId and resId. Both
 * methods take the same two arguments.
 */
using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.PersonalPlansService
{
    /// <summary>
    /// Servicio de Planes Personalizados
    /// </summary>
    public interface IPersonalPlansService
    {
        Task<List<PersonalPlan>> GetPersonalPlans(string famId, string resId);
        Task<int> GetPersonalPlansCount(string famId, string resId);
    }
}
