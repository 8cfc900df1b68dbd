using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIResults
{
    /// <summary>
    /// Resultado de la llamada a la función Web para obtener la lista de dispositivos de TAD
    /// </summary>
    public class TADDispositivosAPIResult : BaseAPIResult
    {
        /// <summary>
        /// The service sends the device list under the shared "Entidad" key, so this rename only
        /// changes the C# name, never the wire name.
        /// </summary>
        [JsonProperty("Entidad")]
        public TADDevice[] Devices { get; set; }
    }
}
