/*
 * One entry in a resident's situation history, with situation text, reason, reason type and an
 * optional start date. TADResident orders these entries by StartDate to find the current one.
 * Equality uses IdSituation alone.
 */
using System;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// TAD - Registro de las situaciones de residente.
    /// </summary>
    public class TADSituation : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("IdSituacion")]
        public int IdSituation { get; set; }

        [Newtonsoft.Json.JsonProperty("IdResidente")]
        public int IdResidente { get; set; }

        [Newtonsoft.Json.JsonProperty("Situacion")]
        public string Situation { get; set; }

        [Newtonsoft.Json.JsonProperty("Motivo")]
        public string Reason { get; set; }

        [Newtonsoft.Json.JsonProperty("TipoMotivo")]
        public string ReasonType { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaInicio")]
        public DateTime? StartDate { get; set; }

        public string StartDateFmt
        {
            get
            {
                // A null StartDate gives an empty string; otherwise the date is day/month/year
                // with the culture's date separator.
                if (StartDate.HasValue)
                {
                    return StartDate.Value.ToString("dd/MM/yyyy");
                }

                return string.Empty;
            }
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for an object that is not a TADSituation; otherwise
            // compares only IdSituation.
            return obj is TADSituation other && IdSituation == other.IdSituation;
        }

        public override int GetHashCode()
        {
            return IdSituation.GetHashCode();
        }
    }
}
