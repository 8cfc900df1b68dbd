/*
 * The logged-in SAD account as read from the login response, plus read-only properties that turn
 * raw fields into display text. Amounts are formatted as es-ES currency, and the coordinator phone
 * becomes a tel: URI. The weekly schedule lines in CronoTeoricos are sorted, deduplicated and
 * summed into a text listing and an hours total. ShowWelcome holds one of the WELCOME_ constants
 * declared below.
 */
using System;
using System.Linq;

namespace ObvoTix.Core.DTO
{
    public class SADUserAccount : BaseDTO
    {
        /// <summary>
        /// Read from AppId, the same key SFUserAccount uses for its IDAPP.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("AppId")]
        public int IDAPP { get; set; }

        [Newtonsoft.Json.JsonProperty("IdAtendido")]
        public int IdAtendido { get; set; }

        [Newtonsoft.Json.JsonProperty("IdDelegacion")]
        public int IdDelegacion { get; set; }

        [Newtonsoft.Json.JsonProperty("Nombre")]
        public string Nombre { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido1")]
        public string Apellido1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Apellido2")]
        public string Apellido2 { get; set; }

        [Newtonsoft.Json.JsonProperty("EstadoActual")]
        public int EstadoActual { get; set; }

        [Newtonsoft.Json.JsonProperty("NumDoc")]
        public string NumDoc { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaNacimiento")]
        public DateTime FechaNacimiento { get; set; }

        [Newtonsoft.Json.JsonProperty("Domicilio")]
        public string Domicilio { get; set; }

        [Newtonsoft.Json.JsonProperty("CodPostal")]
        public string CodPostal { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono1")]
        public string Telefono1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono2")]
        public string Telefono2 { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreCompleto")]
        public string NombreCompleto { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreCoordinador")]
        public string NombreCoordinador { get; set; }

        [Newtonsoft.Json.JsonProperty("NombreCMSS")]
        public string NombreCMSS { get; set; }

        [Newtonsoft.Json.JsonProperty("DNICoordinador")]
        public string DNICoordinador { get; set; }

        [Newtonsoft.Json.JsonProperty("TelefonoCoordinador")]
        public string TelefonoCoordinador { get; set; }

        /// <summary>
        /// Strips spaces so the number forms a dialable URI, e.g. "600 11 22 33" gives
        /// "tel:600112233". Other characters such as dashes are kept. A null phone yields just
        /// "tel:", since string.Format writes null as empty.
        /// </summary>
        public string TelefonoCoordinadorURI
        {
            get
            {
                return string.Format("tel:{0}",
                    TelefonoCoordinador?.Replace(" ", ""));
            }
        }

        /// <summary>
        /// True for any non-empty value, including one made only of spaces.
        /// </summary>
        public bool HasTelefonoCoordinador { get { return !string.IsNullOrEmpty(TelefonoCoordinador); } }

        [Newtonsoft.Json.JsonProperty("Tareas")]
        public string Tareas { get; set; }

        // Cuota aportación
        [Newtonsoft.Json.JsonProperty("Aportacion")]
        public decimal? Aportacion { get; set; }
        /// <summary>
        /// Always formats as es-ES currency whatever the device culture, e.g. 12.5 gives "12,50 €".
        /// A null amount shows "(-)".
        /// </summary>
        public string AportacionFmt
        {
            get
            {
                if (Aportacion.HasValue)
                {
                    return Aportacion.Value.ToString("C2", 
                        new System.Globalization.CultureInfo("es-ES"));
                }

                return "(-)";
            }
        }

        [Newtonsoft.Json.JsonProperty("AportacionLimite")]
        public decimal? AportacionLimite { get; set; }
        /// <summary>
        /// Formats like AportacionFmt: es-ES currency with two decimals, or "(-)" when the limit is
        /// null.
        /// </summary>
        public string AportacionLimiteFmt
        {
            get
            {
                if (AportacionLimite.HasValue)
                {
                    return AportacionLimite.Value.ToString("C2",
                        new System.Globalization.CultureInfo("es-ES"));
                }

                return "(-)";
            }
        }

        // Bienvenida
        [Newtonsoft.Json.JsonProperty("Bienvenida", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ShowWelcome { get; set; }

        // Anuncio
        [Newtonsoft.Json.JsonProperty("Anuncio", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Announcement Announcement { get; set; }

        /// <summary>
        /// Values for ShowWelcome. A JSON null on Bienvenida is ignored, so the property keeps its
        /// default 0, which equals WELCOME_NO.
        /// </summary>
        public const int WELCOME_NO = 0;
        public const int WELCOME_YES = 1;
        public const int WELCOME_DONE = 2;

        /// <summary>
        /// Weekly schedule lines that feed HorarioTeorico and TotalHorarioTeorico; both treat a
        /// null array as empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CronoTeoricos")]
        public SADSchedule[] CronoTeoricos { get; set; }

        /// <summary>
        /// Alias of Tareas, so both names return the same text.
        /// </summary>
        public string Servicios { get { return Tareas; } }

        /// <summary>
        /// Muestra del horario teórico, mostrando los rangos horarios separados por '\n'.
        /// </summary>
        public string HorarioTeorico
        {
            // Orders by DiaSemana, then by HoraInicio as text. So "09:00" comes before "10:00",
            // but "9:00" would sort after it. A null CronoTeoricos gives an empty string. Distinct
            // drops identical lines, e.g. two entries with the same day, times and auxiliary
            // collapse into one.
            get
            {
                // Cronog. semanal teórico
                return string.Join("\n", (CronoTeoricos ?? new SADSchedule[0])
                    .OrderBy(c => c.DiaSemana)
                    .ThenBy(c => c.HoraInicio)
                    .Select(c => string.Format("{0} de {1} a {2}, Auxiliar: {3}",
                        c.NombreDiaSemana, c.HoraInicio, c.HoraFin, c.NombreAuxiliar))
                    .Distinct());
            }
        }

        /// <summary>
        /// Total de horas semanales programadas.
        /// </summary>
        public string TotalHorarioTeorico
        {
            get
            {
                // Sums Duracion over all entries. For example, 2.5 and 1.75 give "4.25
                // horas/semana" with current-culture separators, and an empty or missing array gives 0.
                return string.Format("{0:N2} horas/semana",
                    (CronoTeoricos ?? new SADSchedule[0]).Sum(c => c.Duracion));
            }
        }
    }
}
