using ObvoTix.Core.DTO;
using System.Threading.Tasks;
namespace ObvoTix.Core.Services.TasksService
{
    /// <summary>
    /// Servicio de Tareas
    /// </summary>
    public interface ITasksService
    {
        /// <summary>
        /// Crear un nuevo registro de tarea
        /// </summary>
        /// <param name="userId">id del usuario</param>
        /// <param name="centerIdNAV">id del centro</param>
        /// <param name="asrDescription">descripción de la tarea</param>
        /// <returns>resultado de la invocación</returns>
        Task<OperationResult> CreateTaskRegister(
            string userId,
            string centerIdNAV,
            string asrDescription);
    }
}
