/*
 * One line of a weekly SAD schedule as sent by the server, keyed by IdLineaCronograma. Dates and
 * times stay as raw strings, so any ordering on them is textual. Duracion is a decimal hour count
 * that DuracionFmt formats. SADUserAccount sorts these lines, lists them as text and sums their
 * hours.
 */
namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// SAD - Cronograma semanal
    /// </summary>
    public class SADSchedule : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("IdLineaCronograma")]
        public int IdLineaCronograma { get; set; }

        [Newtonsoft.Json.JsonProperty("IdDelegacion")]
        public int IdDelegacion { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAtendido")]
        public int IdAtendido { get; set; }

        [Newtonsoft.Json.JsonProperty("NumDoc")]
        public string NumDoc { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreAtendido")]
        public string NombreAtendido { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaDesdeCronograma")]
        public string FechaDesdeCronograma { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaHastaCronograma")]
        public string FechaHastaCronograma { get; set; }

        /// <summary>
        /// Numeric day, used as the primary sort key in HorarioTeorico; NombreDiaSemana is only
        /// displayed.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DiaSemana")]
        public int DiaSemana { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreDiaSemana")]
        public string NombreDiaSemana { get; set; }

        /// <summary>
        /// Kept as text; HorarioTeorico orders by it with string comparison after DiaSemana.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("HoraInicio")]
        public string HoraInicio { get; set; }

        [Newtonsoft.Json.JsonProperty("HoraFin")]
        public string HoraFin { get; set; }

        /// <summary>
        /// Hours as a decimal; SADUserAccount.TotalHorarioTeorico sums this field across all lines.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Duracion")]
        public decimal Duracion { get; set; }

        /// <summary>
        /// Uses the current culture with two decimals, e.g. 1.5 gives "1.50 h" or "1,50 h"
        /// depending on culture. It has no setter, so deserialization never sets it.
        /// </summary>
        public string DuracionFmt { get { return string.Format("{0:N2} h", Duracion); } }

        [Newtonsoft.Json.JsonProperty("Servicio")]
        public string Servicio { get; set; }

        [Newtonsoft.Json.JsonProperty("Compartido")]
        public bool Compartido { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAuxiliar")]
        public int IdAuxiliar { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreAuxiliar")]
        public string NombreAuxiliar { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido1Auxiliar")]
        public string Apellido1Auxiliar { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido2Auxiliar")]
        public string Apellido2Auxiliar { get; set; }
    }
}
