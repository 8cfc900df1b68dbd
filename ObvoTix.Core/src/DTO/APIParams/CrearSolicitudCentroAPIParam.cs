using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parámetros de la llamada a la función Web para solicitar acceso a un centro
    /// </summary>
    public class CrearSolicitudCentroAPIParam : BaseAPIParam
    {
        /// <summary>
        /// Los datos de la solicitud
        /// </summary>
        [JsonProperty("Registro")]
        public CenterRequest RequestData { get; set; }
    }
}
