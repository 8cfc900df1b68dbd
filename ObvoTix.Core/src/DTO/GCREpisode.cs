using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Datos de episodio.
    /// </summary>
    public class GCREpisode
    {
        /// <summary>
        /// ID EPISODIO EN WP.
        /// </summary>
        [JsonProperty("IdEpisodio")]
        public int EpisodeID { get; set; }

        /// <summary>
        /// ID EPISODIO EN GCR.
        /// </summary>
        [JsonProperty("IdEpisodioGCR")]
        public int GCREpisodeID { get; set; }
        /// <summary>
        /// ID RESIDENTE EN GCR.
        /// </summary>
        [JsonProperty("IdResidenteGCR")]
        public int GCRResidentID { get; set; }
    }
}
