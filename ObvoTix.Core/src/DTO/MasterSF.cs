using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Entrada genérica de maestro en SF.
    /// </summary>
    public class MasterSF : BaseDTO
    {
        /// <summary>
        /// ID en SF.
        /// </summary>
        [JsonProperty("IdElemento")]
        public string ID { get; set; }

        /// <summary>
        /// Lista de códigos SFDC.
        /// </summary>
        [JsonProperty("CodigoLista")]
        public string ListCode { get; set; }

        /// <summary>
        /// NOMBRE.
        /// </summary>
        [JsonProperty("Valor")]
        public string Name { get; set; }
    }
}
