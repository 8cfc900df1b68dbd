using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;
using System;

namespace ObvoTix.Core.Services.SADRealScheduleService
{
    /// <summary>
    /// Servicio del calendario de servicios reales de SAD
    /// </summary>
    public interface ISADRealScheduleService
    {
        /// <summary>
        /// Services actually delivered to a user at a centre between start and end.
        /// </summary>
        Task<List<SADRealSchedule>> GetRealSchedules(string id, int center, DateTime start, DateTime end);
    }
}
