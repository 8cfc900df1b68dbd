/*
 * Maps one unit of a center from JSON; CenterWPID holds the center's IdCentroWP value as a string.
 */
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CenterUnit : BaseDTO
    {
        [JsonProperty("IdCentroUnidad")]
        public string ID { get; set; }

        [JsonProperty("CodigoUnidad")]
        public string Code { get; set; }

        [JsonProperty("IdCentroWP")]
        public string CenterWPID { get; set; }

        [JsonProperty("DescUnidad")]
        public string Name { get; set; }
    }
}
