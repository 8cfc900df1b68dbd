using System;
using System.Globalization;
using System.ComponentModel;
using Newtonsoft.Json;
using ObvoTix.Core.Helpers;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Documento de SAD Facturado del dashboard.
    /// </summary>
    public class SADInvoice : BaseDTO
    {
        /// <summary>
        /// ID en la base de datos.
        /// </summary>
        [JsonProperty("Id")]
        public int Id { get; set; }

        /// <summary>
        /// ID de Linea de facturacion de NAV.
        /// </summary>
        [JsonProperty("IdLineaFacturacionNAV")]
        public int IdLineaFacturacionNAV { get; set; }

        /// <summary>
        /// ID de la delegacion en NAV
        /// </summary>
        [JsonProperty("IdDelegacion")]
        public int IdDelegacion { get; set; }

        /// <summary>
        /// ID Atendido(usuario ayuda domiciliaria) WP
        /// </summary>
        [JsonProperty("IdAtendido")]
        public int? IdAtendido { get; set; }

        /// <summary>
        /// NUMERO DE DOCUMENTO SAD.
        /// </summary>
        [JsonProperty("NumDoc")]
        public string NumDoc { get; set; }

        /// <summary>
        /// FECHA DEL DOCUMENTO.
        /// </summary>
        [JsonProperty("FechaDocumento")]
        public DateTime? FechaDocumento { get; set; }

        /// <summary>
        /// Formato para fecha de documento.
        /// </summary>
        public string FechaDocumentoFmt
        {
            get
            {
                if (FechaDocumento.HasValue)
                {
                    // es-ES month names are lower case, so the first letter is capitalized, for
                    // example "Enero" followed by the year.
                    return TextHelper.Capitalize(FechaDocumento.Value.ToString("MMMM yyyy", new CultureInfo("es-ES")));
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// BASE IMPONIBLE.
        /// </summary>
        [JsonProperty("BaseImponible")]
        public decimal BaseImponible { get; set; }

        /// <summary>
        /// Formato para mostrar base imponible.
        /// </summary>
        public string BaseImponibleFmt
        {
            get
            {
                // Plain number in es-ES format, with no currency sign, e.g. 10.5 gives "10,50".
                return BaseImponible.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// Formato para mostrar base imponible en moneda.
        /// </summary>
        public string BaseImponibleCurFmt
        {
            get
            {
                // Same value with the euro sign after the number, e.g. "10,50 €".
                return BaseImponible.ToString("C2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// IVA.
        /// </summary>
        [JsonProperty("IVA")]
        public decimal IVA { get; set; }

        /// <summary>
        /// Formato para mostrar IVA.
        /// </summary>
        public string IVAFmt
        {
            get
            {
                return IVA.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// Formato para mostrar IVA en moneda.
        /// </summary>
        public string IVACurFmt
        {
            get
            {
                return IVA.ToString("C2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// TOTAL FACTURA.
        /// </summary>
        [JsonProperty("TotalFactura", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal TotalFactura { get; set; }

        /// <summary>
        /// Formato para mostrar total de factura.
        /// </summary>
        public string TotalFacturaFmt
        {
            get
            {
                return TotalFactura.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// Formato para mostrar total de factura en moneda.
        /// </summary>
        public string TotalFacturaCurFmt
        {
            get
            {
                return TotalFactura.ToString("C2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// UNIDADES.
        /// </summary>
        [JsonProperty("Unidades", NullValueHandling = NullValueHandling.Ignore), DefaultValue(0)]
        public decimal Unidades { get; set; }

        /// <summary>
        /// Formato para sadInvoice unidades.
        /// </summary>
        public string UnidadesFmt
        {
            get
            {
                // Units always show two decimals, so 3 shows as "3,00".
                return Unidades.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// PRECIO BASE.
        /// </summary>
        [JsonProperty("PrecioBase")]
        public decimal? PrecioBase { get; set; }

        /// <summary>
        /// Formato para mostrar PrecioBase.
        /// </summary>
        public string PrecioBaseFmt
        {
            get
            {
                if(PrecioBase != null)
                {
                    return PrecioBase.Value.ToString("C2", new CultureInfo("es-ES"));
                }
                // A missing price shows "(-)", so null stays distinct from zero, which shows as
                // "0,00 €".
                return "(-)";
            }
        }

        /// <summary>
        /// LIMITE.
        /// </summary>
        [JsonProperty("Limite")]
        public decimal? Limite { get; set; }

        /// <summary>
        /// Formato para mostrar limite.
        /// </summary>
        public string LimiteFmt
        {
            get
            {
                if (Limite != null)
                {
                    // Same rule as the base price: null shows "(-)" and zero shows a formatted
                    // amount.
                    return Limite.Value.ToString("C2", new CultureInfo("es-ES"));
                }
                return "(-)";
            }
        }
    }
}
