/*
 * Reads the Entidad array as SAD invoices, a type separate from Invoice.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class SADFacturasAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public SADInvoice[] Invoices { get; set; }
    }
}
