using ObvoTix.Core.DTO;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.TADActivitiesService
{
    /// <summary>
    /// Servicio de actividades de TAD
    /// </summary>
    public interface ITADActivitiesService
    {
        /// <summary>
        /// Telecare activities of the user with the given integer id.
        /// </summary>
        Task<List<TADActivity>> GetActivities(int id);
    }
}
