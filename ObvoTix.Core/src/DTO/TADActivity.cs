/*
 * One scheduled activity of a TAD resident, with its type, raw and display periodicity, repeat
 * flag and optional date. Equality and hashing use IdActivity alone, so collections treat two
 * activities with the same id as one item.
 */
using System;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// TAD - Registro de las actividades de residente.
    /// </summary>
    public class TADActivity
    {
        [Newtonsoft.Json.JsonProperty("IdActividad")]
        public int IdActivity { get; set; }

        [Newtonsoft.Json.JsonProperty("IdResidente")]
        public int IdResidente { get; set; }

        [Newtonsoft.Json.JsonProperty("TipoActividad")]
        public string ActivityType { get; set; }

        [Newtonsoft.Json.JsonProperty("Periodicidad")]
        public string Schedule { get; set; }

        [Newtonsoft.Json.JsonProperty("PeriodicidadTexto")]
        public string ScheduleFmt { get; set; }

        [Newtonsoft.Json.JsonProperty("Cada")]
        public string Every { get; set; }

        [Newtonsoft.Json.JsonProperty("Repeticion")]
        public bool Repeats { get; set; }

        [Newtonsoft.Json.JsonProperty("Fecha")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Compares ids only and ignores all other fields, e.g. two records with IdActivity 7 but
        /// different dates are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return IdActivity == ((TADActivity)obj).IdActivity;
        }

        /// <summary>
        /// Hashes IdActivity so the hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return IdActivity.GetHashCode();
        }
    }
}
