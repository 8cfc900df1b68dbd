using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parámetros de la llamada a la función Web para crear una tarea
    /// </summary>
    public class CrearTareaAPIParam : BaseAPIParam
    {
        /// <summary>
        /// Los datos de la tarea a registrar
        /// </summary>
        [JsonProperty("Registro")]
        public TaskRegister TaskData { get; set; }
    }
}
