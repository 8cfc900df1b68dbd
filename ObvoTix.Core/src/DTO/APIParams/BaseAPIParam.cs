using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Clase base de todos los parámetros de la API web del portal
    /// </summary>
    public class BaseAPIParam
    {
        /// <summary>
        /// El código de la sesión del usuario
        /// </summary>
        [JsonProperty("SesionId")]
        public string SessionID { get; set; }
    }
}
