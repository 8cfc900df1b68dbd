using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Entrada de residente.
    /// </summary>
    public class Resident : SFUserAccount
    {
        /// <summary>
        /// ACCESO A FACTURAS.
        /// </summary>
        [JsonProperty("AccesoFacturas")]
        public bool BillingAccess { get; set; }

        /// <summary>
        /// ES REFERENCIA.
        /// </summary>
        [JsonProperty("EsReferencia")]
        public bool IsReference { get; set; }

        /// <summary>
        /// ID DE CENTRO EN WP.
        /// </summary>
        [JsonProperty("IdCentro")]
        public int CenterID { get; set; }

        /// <summary>
        /// ID DE CENTRO NAV.
        /// </summary>
        [JsonProperty("IdCentroNAV")]
        public string NAVCenterID { get; set; }

        /// <summary>
        /// ID DE CENTRO GCR.
        /// </summary>
        [JsonProperty("IdCentroGCR")]
        public string GCRCenterID { get; set; }

        /// <summary>
        /// ID DE CENTRO EN WP.
        /// </summary>
        [JsonProperty("IdCentroWP")]
        public string WPCenterID { get; set; }

        /// <summary>
        /// NOMBRE DEL CENTRO.
        /// </summary>
        [JsonProperty("DescCentro")]
        public string CenterName { get; set; }

        /// <summary>
        /// Teléfono del centro.
        /// </summary>
        [JsonProperty("TelfCentro")]
        public string CenterPhone { get; set; }

        /// <summary>
        /// URI del teléfono del centro.
        /// </summary>
        public string CenterPhoneURI
        {
            get
            {
                // Spaces are removed for the dialer URI, so "91 123 45 67" becomes
                // "tel:911234567". A null phone gives just "tel:".
                return $"tel:{CenterPhone?.Replace(" ", "")}";
            }
        }

        /// <summary>
        /// ID DEL EPISODIO DE GCR.
        /// </summary>
        [JsonProperty("IdEpisodioGCR")]
        public string GCREpisodeID { get; set; }

        /// <summary>
        /// PROFESIONAL.
        /// </summary>
        public string Professional
        {
            get
            {
                // With no GCRData, the text is the label followed by a trailing space.
                return string.Format("{0} {1}", Localization.LocResources.LBL_PROF_REF, GCRData?.Professional);
            }
        }

        /// <summary>
        /// PLANTA Y HABITACIÓN.
        /// </summary>
        public string RoomData
        {
            get
            {
                // With no GCRData, this returns a single space and not an empty string.
                return string.Format("{0} {1}", GCRData?.Floor, GCRData?.Room);
            }
        }

        /// <summary>
        /// DATOS DE CENTRO GCR.
        /// </summary>
        [JsonProperty("Residente")]
        public GCRResident GCRData { get; set; }

        /// <summary>
        /// TIENE FACTURAS.
        /// </summary>
        [JsonProperty("TieneFacturas")]
        public bool HasBills { get; set; }

        /// <summary>
        /// TIENE INFORMES.
        /// </summary>
        [JsonProperty("TieneInformes")]
        public bool HasReports { get; set; }

        /// <summary>
        /// TIENE INVENTARIO.
        /// </summary>
        [JsonProperty("TieneInventarios")]
        public bool HasBelongings { get; set; }

        /// <summary>
        /// TIENE PLANES DE FARMA.
        /// </summary>
        [JsonProperty("TienePlanesMedicos")]
        public bool HasFarmas { get; set; }

        /// <summary>
        /// TIENE PLANES PERSONALES.
        /// </summary>
        [JsonProperty("TienePlanesPersonales")]
        public bool HasPersonalPlans { get; set; }

        /// <summary>
        /// TIENE VISITAS.
        /// </summary>
        [JsonProperty("TieneVisitas")]
        public bool HasVisits { get; set; }

        /// <summary>
        /// Two residents are equal when their inherited ID matches, whatever their other fields
        /// hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Resident other && this.ID == other.ID;
        }

        /// <summary>
        /// Hashes on the same ID as Equals, so hash-based collections keep one entry per resident.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }
    }
}
