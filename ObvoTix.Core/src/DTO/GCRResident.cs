using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Entrada de residente.
    /// </summary>
    public class GCRResident
    {
        /// <summary>
        /// ID DE RESIDENTE EN WP.
        /// </summary>
        [JsonProperty("IdResidente")]
        public int ResidentID { get; set; }

        /// <summary>
        /// ID DE RESIDENTE EN GCR.
        /// </summary>
        [JsonProperty("IdResidenteGCR")]
        public int GCRResidentID { get; set; }

        /// <summary>
        /// ID DE RESIDENTE EN NAV.
        /// </summary>
        [JsonProperty("IdResidenteNAV")]
        public string NAVResidentID { get; set; }

        /// <summary>
        /// ID DE CENTRO EN GCR.
        /// </summary>
        [JsonProperty("IdCentroGCR")]
        public int GCRCenterID { get; set; }

        /// <summary>
        /// ID DE CENTRO EN NAV.
        /// </summary>
        [JsonProperty("IdCentroNAV")]
        public string NAVCenterID { get; set; }

        /// <summary>
        /// PROFESIONAL DE REFERENCIA.
        /// </summary>
        [JsonProperty("ProfesionalReferencia")]
        public string Professional { get; set; }

        /// <summary>
        /// PLANTA DEL RESIDENTE.
        /// </summary>
        [JsonProperty("Planta")]
        public string Floor { get; set; }

        /// <summary>
        /// HABITACION DEL RESIDENTE.
        /// </summary>
        [JsonProperty("Habitacion")]
        public string Room { get; set; }

        /// <summary>
        /// MINIATURA BASE64.
        /// </summary>
        [JsonProperty("Thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// LISTA DE EPISODIOS DE GCR.
        /// </summary>
        [JsonProperty("Episodios")]
        public GCREpisode[] Episodes { get; set; }        
    }
}
