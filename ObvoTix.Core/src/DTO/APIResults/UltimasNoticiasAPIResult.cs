using Newtonsoft.Json;

namespace ObvoTix.Core.DTO.APIResults
{
    /// <summary>
    /// Resultado de la llamada a la función Web para obtener la lista de últimas noticias
    /// </summary>
    public class UltimasNoticiasAPIResult : BaseAPIResult
    {
        /// <summary>
        /// The news array comes under "Entidad"; the number shown is capped apart from this, by
        /// SARNEWS_MAX.
        /// </summary>
        [JsonProperty("Entidad")]
        public SARNews[] SARNews { get; set; }
    }
}
