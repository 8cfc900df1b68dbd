using Newtonsoft.Json;
using ObvoTix.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Factura.
    /// </summary>
    public class Invoice : BaseDTO
    {
        /// <summary>
        /// ID de factura en la base de datos.
        /// </summary>
        [JsonProperty("IdFactura")]
        public int ID { get; set; }

        /// <summary>
        /// ID de factura de NAV.
        /// </summary>
        [JsonProperty("IdFacturaNAV")]
        public string NavisionID { get; set; }

        /// <summary>
        /// ID de residente de Nav.
        /// </summary>
        [JsonProperty("IdResidenteNAV")]
        public string ResidentID { get; set; }

        /// <summary>
        /// ID de servicio de Nav.
        /// </summary>
        [JsonProperty("IdServicio")]
        public string ServiceID { get; set; }

        /// <summary>
        /// FECHA DE FACTURA.
        /// </summary>
        [JsonProperty("FechaFactura")]
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Formato para la fecha de factura.
        /// </summary>
        public string InvoiceDateFmt
        {
            get
            {
                // "/" in a custom format is the culture's date separator, and this call uses the
                // current culture, not es-ES like the amounts below.
                return InvoiceDate.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// NÚMERO DE FACTURA.
        /// </summary>
        [JsonProperty("NumeroFactura")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// RESIDENTE.
        /// </summary>
        [JsonProperty("Residente")]
        public string ResidentData { get; set; }

        /// <summary>
        /// SOC. EMISORA.
        /// </summary>
        [JsonProperty("EmisorSociedad")]
        public string IssuingSociety { get; set; }

        /// <summary>
        /// NIF EMISOR.
        /// </summary>
        [JsonProperty("EmisorNIF")]
        public string IssuingNIF { get; set; }

        /// <summary>
        /// DIRECCION EMISOR.
        /// </summary>
        [JsonProperty("EmisorDireccion")]
        public string IssuingAddress { get; set; }

        /// <summary>
        /// CP EMISOR.
        /// </summary>
        [JsonProperty("EmisorCP")]
        public string IssuingPostCode { get; set; }

        /// <summary>
        /// POBLACION EMISOR.
        /// </summary>
        [JsonProperty("EmisorMunicipio")]
        public string IssuingCity { get; set; }

        /// <summary>
        /// PROVINCIA EMISOR.
        /// </summary>
        [JsonProperty("EmisorProvincia")]
        public string IssuingProvince { get; set; }

        /// <summary>
        /// PAIS EMISOR.
        /// </summary>
        [JsonProperty("EmisorPais")]
        public string IssuingCountry { get; set; }

        /// <summary>
        /// EMAIL EMISOR.
        /// </summary>
        [JsonProperty("EmisorEmail")]
        public string IssuingEmail { get; set; }

        /// <summary>
        /// RECEPTOR CLIENTE.
        /// </summary>
        [JsonProperty("ReceptorCliente")]
        public string ReceiverCustomer { get; set; }

        /// <summary>
        /// RECEPTOR NIF.
        /// </summary>
        [JsonProperty("ReceptorNIF")]
        public string ReceiverNIF { get; set; }

        /// <summary>
        /// RECEPTOR DIRECCION.
        /// </summary>
        [JsonProperty("ReceptorDireccion")]
        public string ReceiverAddress { get; set; }

        /// <summary>
        /// RECEPTOR CP.
        /// </summary>
        [JsonProperty("ReceptorCP")]
        public string ReceiverPostCode { get; set; }

        /// <summary>
        /// RECEPTOR POBLACION.
        /// </summary>
        [JsonProperty("ReceptorMunicipio")]
        public string ReceiverCity { get; set; }

        /// <summary>
        /// RECEPTOR PROVINCIA.
        /// </summary>
        [JsonProperty("ReceptorProvincia")]
        public string ReceiverProvince { get; set; }

        /// <summary>
        /// RECEPTOR PAIS.
        /// </summary>
        [JsonProperty("ReceptorPais")]
        public string ReceiverCountry { get; set; }

        /// <summary>
        /// CENTRO NOMBRE.
        /// </summary>
        [JsonProperty("CentroNombre")]
        public string CenterName { get; set; }

        /// <summary>
        /// CENTRO DIRECCION.
        /// </summary>
        [JsonProperty("CentroDireccion")]
        public string CenterAddress { get; set; }

        /// <summary>
        /// CENTRO CP.
        /// </summary>
        [JsonProperty("CentroCP")]
        public string CenterPostCode { get; set; }

        /// <summary>
        /// CENTRO MUNICIPIO.
        /// </summary>
        [JsonProperty("CentroMunicipio")]
        public string CenterCity { get; set; }

        /// <summary>
        /// CENTRO PROVINCIA.
        /// </summary>
        [JsonProperty("CentroProvincia")]
        public string CenterProvince { get; set; }

        /// <summary>
        /// CENTRO PAIS.
        /// </summary>
        [JsonProperty("CentroPais")]
        public string CenterCountry { get; set; }

        /// <summary>
        /// NUMERO BASE.
        /// </summary>
        [JsonProperty("TotalBase")]
        public decimal TotalBase { get; set; }

        /// <summary>
        /// Formato para el total de la base.
        /// </summary>
        public string TotalBaseFmt
        {
            get
            {
                // Uses es-ES grouping and decimal marks, so 1234.5 shows as "1.234,50". A new
                // CultureInfo is created on each read.
                return TotalBase.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// NUMERO IVA.
        /// </summary>
        [JsonProperty("TotalIVA")]
        public decimal TotalIVA { get; set; }

        /// <summary>
        /// Formato para el total del IVA.
        /// </summary>
        public string TotalIVAFmt
        {
            get
            {
                return TotalIVA.ToString("N2", new CultureInfo("es-ES"));
            }
        }


        /// <summary>
        /// NUMERO TOTAL.
        /// </summary>
        [JsonProperty("Total")]
        public decimal Total { get; set; }

        /// <summary>
        /// Formato para el total.
        /// </summary>
        public string TotalFmt
        {
            get
            {
                return Total.ToString("N2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// Formato para el total en moneda.
        /// </summary>
        public string TotalCurFmt
        {
            get
            {
                // Currency format in es-ES puts the euro sign after the number, so 1234.5 shows as
                // "1.234,50 €".
                return Total.ToString("C2", new CultureInfo("es-ES"));
            }
        }

        /// <summary>
        /// EMAIL ATC CENTRO.
        /// </summary>
        [JsonProperty("EmailATCCentro")]
        public string CenterEmailATC { get; set; }

        /// <summary>
        /// Líneas de factura.
        /// </summary>
        [JsonProperty("lineasFactura")]
        public List<InvoiceLine> Lines { get; set; }

        /// <summary>
        /// Formato para la cabecera.
        /// </summary>
        public string InvoiceHeaderFmt
        {
            get
            {
                // Number first, then the formatted date in brackets, e.g. "A-17 (dd/MM/yyyy)". A
                // null number leaves only " (date)".
                return string.Format("{0} ({1})", InvoiceNumber, InvoiceDateFmt);
            }
        }

        /// <summary>
        /// Formato para los datos de la entidad emisora.
        /// </summary>
        public string IssuingDataFmt
        {
            get
            {
                // Only the NIF is shown, with a "NIF " prefix. A null NIF gives just "NIF ".
                return string.Format("NIF {0}", IssuingNIF);
            }
        }
    }
}
