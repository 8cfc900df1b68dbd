using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parámetros de la llamada a la función Web para modificar los datos personales
    /// </summary>
    public class DatosPersonalesAPIParam : BaseAPIParam
    {
        /// <summary>
        /// Los datos del usuario a guardar
        /// </summary>
        [JsonProperty("Cuenta")]
        public SFUserAccount UserData { get; set; }
    }
}
