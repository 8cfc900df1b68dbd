using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parametros del servicio WEB
    /// </summary>
    public class ConfigNotificacionesAPIParam : BaseAPIParam
    {
        /// <summary>
        /// Código de usuario
        /// </summary>
        [JsonProperty("UsuarioId")]
        public int UserID { get; set; }

        /// <summary>
        /// Config
        /// </summary>
        [JsonProperty("Configuracion")]
        public Dictionary<string, bool> Configuration { get; set; }
    }
}
