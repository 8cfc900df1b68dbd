namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// DTO para variables o configuraciones pasadas por el BACKEND.
    /// </summary>
    public class Variable : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("IdVariable")]
        public string ID { get; set; }

        [Newtonsoft.Json.JsonProperty("Codigo")]
        public string Code { get; set; }

        /// <summary>
        /// The value always arrives as text, and callers convert it according to Code.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ValorCadena")]
        public string ValueString { get; set; }
    }
}
