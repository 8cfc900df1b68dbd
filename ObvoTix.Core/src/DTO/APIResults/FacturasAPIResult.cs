/*
 * Reads the Entidad array as invoices, alongside the inherited session id.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class FacturasAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public Invoice[] Invoices { get; set; }
    }
}
