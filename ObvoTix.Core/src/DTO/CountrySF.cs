/*
 * Maps one list element from JSON, holding its ID, ListCode and the Name read from "Valor".
 */
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CountrySF : BaseDTO
    {
        [JsonProperty("IdElemento")]
        public string ID { get; set; }

        [JsonProperty("CodigoLista")]
        public string ListCode { get; set; }

        [JsonProperty("Valor")]
        public string Name { get; set; }
    }
}
