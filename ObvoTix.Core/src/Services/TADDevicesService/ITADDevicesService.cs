using System.Collections.Generic;
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.TADDevicesService
{
    /// <summary>
    /// Servicio de dispositivos de TAD
    /// </summary>
    public interface ITADDevicesService
    {
        /// <summary>
        /// Telecare devices of the user with the given integer id.
        /// </summary>
        Task<List<TADDevice>> GetDevices(int id);
    }
}
