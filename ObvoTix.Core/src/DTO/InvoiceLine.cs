using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Línea de factura.
    /// </summary>
    public class InvoiceLine : BaseDTO
    {
        /// <summary>
        /// ID en la base de datos.
        /// </summary>
        [JsonProperty("IdLineaFactura")]
        public int ID { get; set; }

        /// <summary>
        /// ID en Nav.
        /// </summary>
        [JsonProperty("IdFacturaNAV")]
        public int NavisionID { get; set; }

        /// <summary>
        /// DESCRIPCION.
        /// </summary>
        [JsonProperty("Descripcion")]
        public string Description { get; set; }

        /// <summary>
        /// CANTIDAD.
        /// </summary>
        [JsonProperty("Cantidad")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// BASE IMPONIBLE.
        /// </summary>
        [JsonProperty("Base")]
        public decimal Base { get; set; }

        /// <summary>
        /// IVA.
        /// </summary>
        [JsonProperty("IVA")]
        public decimal IVA { get; set; }

        /// <summary>
        /// IMPORTE DE IVA.
        /// </summary>
        [JsonProperty("ImporteIVA")]
        public decimal IVAAmount { get; set; }

        /// <summary>
        /// IMPORTE TOTAL.
        /// </summary>
        [JsonProperty("ImporteTotal")]
        public decimal TotalAmount { get; set; }
    }
}
