/*
 * Holds one listed phone number of a center, with PhoneURL building an HTML tel link from it.
 */
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CenterPhone : BaseDTO
    {
        [JsonProperty("IdTelefonoInteres")]
        public string ID { get; set; }

        [JsonProperty("IdCentroWP")]
        public string WPID { get; set; }

        [JsonProperty("Orden")]
        public string Order { get; set; }

        [JsonProperty("Poblacion")]
        public string City { get; set; }

        [JsonProperty("Nombre")]
        public string Name { get; set; }

        [JsonProperty("Telefono")]
        public string Phone { get; set; }

        /// <summary>
        /// The href drops every space, while the link text is only trimmed: " 93 555 01 02 " gives
        /// href "tel:935550102" and text "93 555 01 02".
        /// </summary>
        public string PhoneURL { get { return string.Format("<a href=\"tel:{0}\">{1}</a>", Phone?.Replace(" ", ""), Phone?.Trim()); } }
    }
}
