/*
 * A resident of a TAD account, with center contact data, personal data, copayment, activity and
 * device flags, and a history of situations. Read-only properties build display text: a tel: URI
 * for the center, the full name, the start date and the latest situation. Equality and hashing use
 * IdResidente alone.
 */
using System;
using System.Linq;

namespace ObvoTix.Core.DTO
{
    public class TADResident
    {
        [Newtonsoft.Json.JsonProperty("IdResidente")]
        public int IdResidente { get; set; }

        [Newtonsoft.Json.JsonProperty("IdTele24")]
        public int IdTele24 { get; set; }

        [Newtonsoft.Json.JsonProperty("IdCentro")]
        public string CenterID { get; set; }

        [Newtonsoft.Json.JsonProperty("DescCentro")]
        public string CenterName { get; set; }

        [Newtonsoft.Json.JsonProperty("TelfCentro")]
        public string CenterPhone { get; set; }

        /// <summary>
        /// Removes spaces to form the tel: URI. A null phone gives "tel:", because string.Format
        /// renders null as empty.
        /// </summary>
        public string CenterPhoneURI
        {
            get
            {
                return string.Format("tel:{0}",
                    this.CenterPhone?.Replace(" ", ""));
            }
        }

        [Newtonsoft.Json.JsonProperty("MailCentro")]
        public string CenterMail { get; set; }

        [Newtonsoft.Json.JsonProperty("Nombre")]
        public string Nombre { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido1")]
        public string Apellido1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido2")]
        public string Apellido2 { get; set; }

        /// <summary>
        /// Joins Nombre and Apellido1 with a space and appends Apellido2 only when it is non-empty.
        /// For example, "X", "Y" and null give "X Y", while adding "Z" gives "X Y Z". A null
        /// Apellido1 leaves a trailing space.
        /// </summary>
        public string NombreCompleto
        {
            get
            {
                string s = string.Format("{0} {1}", Nombre, Apellido1);

                if (!string.IsNullOrEmpty(Apellido2))
                {
                    s = string.Format("{0} {1}", s, Apellido2);
                }

                return s;
            }
        }

        [Newtonsoft.Json.JsonProperty("NumDoc")]
        public string NumDoc { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono1")]
        public string Telefono1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono2")]
        public string Telefono2 { get; set; }

        [Newtonsoft.Json.JsonProperty("Domicilio")]
        public string Domicilio { get; set; }

        [Newtonsoft.Json.JsonProperty("Poblacion")]
        public string Poblacion { get; set; }

        [Newtonsoft.Json.JsonProperty("TipoResidente")]
        public string TipoResidente { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaInicio")]
        public DateTime? FechaInicio { get; set; }

        public string FechaAltaFmt
        {
            get
            {
                // When FechaInicio is null, the label is returned on its own.
                string s = "Fecha alta: ";
                if (FechaInicio.HasValue)
                {
                    // The slashes in this custom pattern are replaced by the current culture's
                    // date separator.
                    s += FechaInicio.Value.ToString("dd/MM/yyyy");
                }
                return s;
            }
        }

        [Newtonsoft.Json.JsonProperty("EsCopago")]
        public bool EsCopago { get; set; }

        [Newtonsoft.Json.JsonProperty("CopagoImporte")]
        public decimal? CopagoImporte { get; set; }

        [Newtonsoft.Json.JsonProperty("TieneActividades")]
        public bool HasActivities { get; set; }

        [Newtonsoft.Json.JsonProperty("TieneDispositivos")]
        public bool HasDevices { get; set; }

        [Newtonsoft.Json.JsonProperty("Situaciones")]
        public TADSituation[] Situations { get; set; }

        public string CurrentSituationFmt
        {
            get
            {
                string s = "Situación actual: ";

                // A null or empty Situations array leaves only the label.
                if (Situations != null
                    && Situations.Length > 0)
                {
                    // Picks the situation with the latest StartDate. Null dates sort lowest, so an
                    // undated entry wins only when none has a date. Ties keep array order, so the
                    // earlier entry in Situations is chosen.
                    s += Situations.OrderByDescending(sit => sit.StartDate).First().Situation;
                }

                return s;
            }
        }

        /// <summary>
        /// Equal when IdResidente matches, ignoring every other field.
        /// </summary>
        public override bool Equals(object obj)
        {
            return IdResidente == ((TADResident)obj).IdResidente;
        }

        public override int GetHashCode()
        {
            return IdResidente.GetHashCode();
        }
    }
}
