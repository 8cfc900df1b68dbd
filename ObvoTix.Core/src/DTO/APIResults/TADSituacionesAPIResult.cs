using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIResults
{
    /// <summary>
    /// Resultado de la llamada a la función Web para obtener la lista de situaciones de TAD
    /// </summary>
    public class TADSituacionesAPIResult : BaseAPIResult
    {
        /// <summary>
        /// Bound to "Entidad" like the other result types, so each result class carries a single
        /// payload under the same key.
        /// </summary>
        [JsonProperty("Entidad")]
        public TADSituation[] Situations { get; set; }
    }
}
