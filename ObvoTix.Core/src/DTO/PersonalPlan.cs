using Newtonsoft.Json;
using ObvoTix.Core.Localization;
using System.ComponentModel;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Petición de tutor de plan personal.
    /// </summary>
    public class PersonalPlan : BaseDTO
    {
        /// <summary>
        /// ID en la base de datos.
        /// </summary>
        [JsonProperty("IdDocumento")]
        public int ID { get; set; }

        /// <summary>
        /// ID del residente en NAV.
        /// </summary>
        [JsonProperty("Residente")]
        public string ResidentID { get; set; }

        /// <summary>
        /// ID del centro en NAV.
        /// </summary>
        [JsonProperty("Centro")]
        public string CenterID { get; set; }

        /// <summary>
        /// ID del servicio en NAV.
        /// </summary>
        [JsonProperty("Servicio")]
        public string ServiceID { get; set; }

        /// <summary>
        /// TIPO DE SERVICIO.
        /// </summary>
        [JsonProperty("TipoServicio")]
        public string ServiceType { get; set; }

        /// <summary>
        /// TIPO DE ESTANCIA.
        /// </summary>
        [JsonProperty("TipoEstancia")]
        public string StayType { get; set; }

        /// <summary>
        /// TIPO DE OCUPACION.
        /// </summary>
        [JsonProperty("TipoOcupacion")]
        public string OccupationType { get; set; }

        /// <summary>
        /// GRADO DE DEPENDENCIA.
        /// </summary>
        [JsonProperty("GradoDependencia")]
        public string DependenceDegree { get; set; }
        
        /// <summary>
        /// TARIFA OFICIAL.
        /// </summary>
        [JsonProperty("PrecioTarifaOficial", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal OfficialRate { get; set; }

        /// <summary>
        /// DESCUENTO.
        /// </summary>
        [JsonProperty("DescuentoMaxNoc", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal Discount { get; set; }

        /// <summary>
        /// PRECIO TOTAL.
        /// </summary>
        [JsonProperty("PrecioTotal", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// PRECIO PLUS.
        /// </summary>
        [JsonProperty("PrecioPlus", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal PlusPrice { get; set; }
        
        /// <summary>
        /// NOMBRE DEL CENTRO.
        /// </summary>
        [JsonProperty("DescCentro")]
        public string CenterName { get; set; }

        /// <summary>
        /// Texto del descriptor del documento.
        /// </summary>
        public string DocDescriptor
        {
            // Computed on every read and never serialized back as a separate JSON field.
            get
            {
                // The localized title always comes first. A null CenterName leaves the text ending
                // in " - ".
                return $"{LocResources.TTL_PERSONAL_PLAN} - {CenterName}";
            }
        }
    }
}
