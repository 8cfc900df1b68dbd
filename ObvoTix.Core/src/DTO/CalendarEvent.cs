/*
 * Carries one calendar event read from JSON and derives display strings from EventDate: a day
 * string, a weekday string from DateHelper, and a time-prefixed description. ListItemType is set
 * outside the JSON mapping and holds one of the two ItemTypes values.
 */
using System;
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class CalendarEvent : BaseDTO
    {
        #region Contructors
        public CalendarEvent()
        {
        }
        #endregion

        #region Properties
        #region JSON data fields
        [JsonProperty("IdEvento")]
        public int ID { get; set; }

        [JsonProperty("IdEpisodio")]
        public int EpisodeID { get; set; }

        [JsonProperty("IdOrigenEvento")]
        public int EventSourceID { get; set; }

        [JsonProperty("IdSubtipoEvento")]
        public int EventSubtypeID { get; set; }

        [JsonProperty("FechaEvento")]
        public DateTime EventDate { get; set; }

        /// <summary>
        /// Shows day, month and four-digit year; the "/" is replaced by the current culture's date
        /// separator.
        /// </summary>
        public string EventDateFmt { get { return EventDate.ToString("dd/MM/yyyy"); } }

        public string EventDateWeekdayFmt { get { return Helpers.DateHelper.GetWeekdayDate(EventDate); } }

        [JsonProperty("Titulo")]
        public string Title { get; set; }

        [JsonProperty("Descripcion")]
        public string Description { get; set; }

        /// <summary>
        /// Prefixes the 24-hour time. An event at 14:05 with Description "Yoga" gives "14:05 Yoga",
        /// and a null Description leaves "14:05 " with a trailing space.
        /// </summary>
        public string DescriptionFmt { get { return string.Format("{0} {1}", EventDate.ToString("HH:mm"), Description); } }

        [JsonProperty("Observaciones")]
        public string Observations { get; set; }

        [JsonProperty("PlanTipoPeriodicidad")]
        public string FrequencyType { get; set; }

        /// <summary>
        /// The plan times and session length stay raw strings; nothing here parses them.
        /// </summary>
        [JsonProperty("PlanHoraInicial")]
        public string StartTime { get; set; }

        [JsonProperty("PlanHoraFinal")]
        public string EndTime { get; set; }

        [JsonProperty("PlanMinutosSesion")]
        public string SessionMinutes { get; set; }

        [JsonProperty("TipoEvento")]
        public string EventType { get; set; }

        [JsonProperty("SubtipoEvento")]
        public string EventSubtype { get; set; }
        #endregion

        /// <summary>
        /// Not bound to a JSON key. An unset instance reads TYPE_HEADER, because that member is the
        /// enum's zero value.
        /// </summary>
        public ItemTypes ListItemType { get; set; }

        public enum ItemTypes
        {
            TYPE_HEADER,
            TYPE_ITEM
        }
        #endregion
    }
}
