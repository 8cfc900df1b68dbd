namespace ObvoTix.Core.DTO.APIResults
{
    /// <summary>
    /// TAD - Registro de las actividades de residente.
    /// </summary>
    public class TADActividadesAPIResult : BaseAPIResult
    {
        /// <summary>
        /// Entidad holds the resident's activities. The array is null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public TADActivity[] Activities { get; set; }
    }
}
