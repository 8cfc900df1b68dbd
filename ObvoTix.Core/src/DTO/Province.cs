using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Provincia.
    /// </summary>
    public class Province : BaseDTO
    {
        /// <summary>
        /// ID en SF.
        /// </summary>
        [JsonProperty("IdProvincia")]
        public string ID { get; set; }

        /// <summary>
        /// Código de provincia.
        /// </summary>
        [JsonProperty("CodigoProvincia")]
        public string Code { get; set; }

        /// <summary>
        /// ID en WP.
        /// </summary>
        [JsonProperty("IdProvinciaWP")]
        public string WPID { get; set; }

        /// <summary>
        /// NOMBRE.
        /// </summary>
        [JsonProperty("Nombre")]
        public string Name { get; set; }
    }
}
