/*
 * Models a center read from JSON, together with its nested types, units and phones, and builds
 * display text from the raw fields. It produces geo and map query strings from the coordinates,
 * HTML anchors for map, phone and web, mailto and tel URIs, a kilometre distance and a
 * fixed-culture satisfaction score. The link properties chain, so LocationMapURL embeds
 * LocationMapURI and PhoneURL embeds PhoneURI.
 */
using System.ComponentModel;
using System.Globalization;
using System.Net;

using Newtonsoft.Json;

using ObvoTix.Core.Localization;

namespace ObvoTix.Core.DTO
{
    public class Center : BaseDTO
    {
        [JsonProperty("IdCentro")]
        public string ID { get; set; }

        [JsonProperty("IdCentroWP")]
        public string IDWP { get; set; }

        [JsonProperty("IdCentroNAV")]
        public string IDNAV { get; set; }
        
        [JsonProperty("Titulo")]
        public string Name { get; set; }

        [JsonProperty("Texto")]
        public string Description { get; set; }

        [JsonProperty("URLImagen")]
        public string URLImage { get; set; }

        [JsonProperty("Imagen")]
        public byte[] Image { get; set; }

        [JsonProperty("ImagenBajaCalidad")]
        public byte[] ImageLowRes { get; set; }

        /// <summary>
        /// Prefers the low-resolution bytes and falls back to the full Image; it is null only when
        /// both are null.
        /// </summary>
        public byte[] Thumbnail { get { return ImageLowRes ?? Image; } }

        [JsonProperty("Idioma")]
        public string Language { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, a JSON null is skipped and the coordinate stays at 0.
        /// </summary>
        [JsonProperty("Latitud", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public double Latitude { get; set; }

        [JsonProperty("Longitud", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public double Longitude { get; set; }

        public string LocationMapURI {
            get {
                // ToString uses the current culture, which may write a decimal comma. Swapping it
                // for a dot keeps the comma between latitude and longitude unambiguous, so 40,5
                // and -3,7 become "geo:40.5,-3.7?z=14&q=...".
                var lat = Latitude.ToString().Replace(",", ".");
                var lon = Longitude.ToString().Replace(",", ".");
                // Name is URL-encoded here too, as in LocationMapQStr.
                return string.Format("geo:{0},{1}?z=14&q={2}", lat, lon, WebUtility.UrlEncode(Name));
            }
        }

        public string LocationMapURL { get { return string.Format("<a href=\"{0}\">{1}</a>", LocationMapURI, LocResources.LBL_VIEW_IN_MAP); } }

        public string LocationMapQStr
        {
            get
            {
                var lat = Latitude.ToString().Replace(",", ".");
                var lon = Longitude.ToString().Replace(",", ".");
                // Uses the same coordinates as LocationMapURI but shapes them as a query string; a
                // Name of "Main Hall" is encoded as "Main+Hall".
                return string.Format("?center={0},{1}&z=14&q={2}", lat, lon, WebUtility.UrlEncode(Name));
            }
        }

        [JsonProperty("Distancia")]
        public decimal Distance { get; set; }

        /// <summary>
        /// Distance is divided by 1000 and shown with no decimals and the culture's group
        /// separator, so 12345 becomes "12 km".
        /// </summary>
        public string DistanceKM { get { return string.Format("{0:n0} km", Distance / 1000); } }

        [JsonProperty("CodigoProvincia")]
        public string ProvinceCode { get; set; }

        [JsonProperty("DescProvincia")]
        public string ProvinceName { get; set; }

        [JsonProperty("Direccion")]
        public string Address { get; set; }

        [JsonProperty("CodigoPostal")]
        public string PostCode { get; set; }

        [JsonProperty("Localidad")]
        public string City { get; set; }

        public string PostCodeCity { get { return string.Format("{0} - {1}", PostCode, City); } }

        [JsonProperty("Pais")]
        public string Country { get; set; }

        [JsonProperty("Telefono")]
        public string Phone { get; set; }

        /// <summary>
        /// Spaces are stripped for the URI, so "91 123 45 67" gives "tel:911234567"; a null Phone
        /// gives just "tel:".
        /// </summary>
        public string PhoneURI { get { return string.Format("tel:{0}", Phone?.Replace(" ", "")); } }

        public string PhoneURL { get { return string.Format("<a href=\"{0}\">{1}</a>", PhoneURI, Phone); } }
        
        [JsonProperty("Email")]
        public string Email { get; set; }

        public string EmailURI { get { return string.Format("mailto:{0}", Email); } }

        [JsonProperty("EmailATC")]
        public string EmailATC { get; set; }

        public string EmailATCURI { get { return string.Format("mailto:{0}", EmailATC); } }

        [JsonProperty("URLCentro")]
        public string Web { get; set; }

        public string WebURL { get { return string.Format("<a href=\"{0}\">{1}</a>", Web, LocResources.LBL_VIEW_WEB); } }

        [JsonProperty("Habilitado", NullValueHandling = NullValueHandling.Ignore)]
        public string Enabled { get; set; }

        [JsonProperty("Satisfaccion", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Satisfaction { get; set; }

        public string SatisfactionFmt { get {
                // Formatting is pinned to es-ES, so the score always uses a decimal comma: 7.86
                // shows as "7,9". A null score gives an empty string.
                var provider = new CultureInfo("es-ES");
                return Satisfaction == null ? string.Empty : Satisfaction.Value.ToString("0.0", provider);
            }
        }

        public int NumDataItems { get { return Satisfaction == null ? 3 : 4; } }

        [JsonProperty("TiposCentro")]
        public CenterType[] CenterTypes { get; set; }

        [JsonProperty("UnidadesCentro")]
        public CenterUnit[] CenterUnits { get; set; }

        [JsonProperty("TelefonosInteres")]
        public CenterPhone[] CenterPhones { get; set; }
    }
}
