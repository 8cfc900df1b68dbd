using ObvoTix.Core.DTO;
using System.Threading.Tasks;
namespace ObvoTix.Core.Services.ASRRegistryService
{
    /// <summary>
    /// Servicio para la creación de ASRs
    /// </summary>
    public interface IASRRegistryService
    {
        /// <summary>
        /// Crear un nuevo registro de ASR
        /// </summary>
        /// <param name="userId">id del usuario</param>
        /// <param name="residentId">id del residente</param>
        /// <param name="centerIdNAV">id del centro</param>
        /// <param name="asrType">tipo del ASR</param>
        /// <param name="asrReason">motivo del ASR</param>
        /// <param name="asrDescription">descripción del ASR</param>
        /// <returns>resultado de la invocación</returns>
        Task<OperationResult> CreateASRRegister(
            string userId,
            string residentId,
            string centerIdNAV,
            string asrType,
            string asrReason,
            string asrDescription);
    }
}
