using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIParams
{
    /// <summary>
    /// Parámetros de la llamada a la función Web para crear un registro ASR
    /// </summary>
    public class RegistroASRAPIParam : BaseAPIParam
    {
        /// <summary>
        /// Los datos del ASR a registrar
        /// </summary>
        [JsonProperty("Registro")]
        public ASRRegister ASRData { get; set; }
    }
}
