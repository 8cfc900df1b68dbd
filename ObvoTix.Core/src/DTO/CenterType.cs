/*
 * Maps one center type record from JSON, carrying its ID, Code, WPID and Name as plain strings.
 */
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CenterType : BaseDTO
    {
        [JsonProperty("IdTipoCentro")]
        public string ID { get; set; }

        [JsonProperty("CodigoTipoCentro")]
        public string Code { get; set; }

        [JsonProperty("IdTipoCentroWP")]
        public string WPID { get; set; }

        [JsonProperty("Nombre")]
        public string Name { get; set; }
    }
}
