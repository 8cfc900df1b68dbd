/*
 * Holds one request tied to a user, a resident and a center, with a type, a date range and two
 * generic value slots; it only carries data.
 */
using System;
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CenterRequest : BaseDTO
    {
        [JsonProperty("IdSolicitud")]
        public int ID { get; set; }

        [JsonProperty("IdUsuarioApp")]
        public int UserID { get; set; }

        [JsonProperty("IdResidente")]
        public int ResidentID { get; set; }

        [JsonProperty("IdCentro")]
        public int CenterID { get; set; }

        [JsonProperty("TipoSolicitud")]
        public string RequestType { get; set; }

        [JsonProperty("FechaDesde")]
        public DateTime DateFrom { get; set; }

        /// <summary>
        /// DateTo can be null. DateFrom cannot, so a missing FechaDesde key leaves it at
        /// default(DateTime).
        /// </summary>
        [JsonProperty("FechaHasta")]
        public DateTime? DateTo { get; set; }

        [JsonProperty("ValorCadena1")]
        public string StringValue1 { get; set; }

        [JsonProperty("ValorNumerico1")]
        public int NumericValue1 { get; set; }

        [JsonProperty("Observaciones")]
        public string Comments { get; set; }

        [JsonProperty("FechaRegistro")]
        public DateTime RegistryDate { get; set; }
    }
}
