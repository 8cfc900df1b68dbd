/*
 * Notification settings for one user id, read as a map from setting name to on/off flag; the keys
 * are whatever the server sends.
 */
using System.Collections.Generic;

namespace ObvoTix.Core.DTO.APIResults
{
    public class ConfigNotificacionesAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("UsuarioId")]
        public int UserID { get; set; }

        [Newtonsoft.Json.JsonProperty("Configuracion")]
        public Dictionary<string, bool> Configuration { get; set; }
    }
}
