using Newtonsoft.Json;
using ObvoTix.Core.Helpers;
using System;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Visita de SAD Real.
    /// </summary>
    public class SADRealSchedule : BaseDTO
    {
        /// <summary>
        /// FECHA.
        /// </summary>
        [JsonProperty("Fecha")]
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Formato para la fecha.
        /// </summary>
        public string FechaFmt
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Formato para la fecha con día de la semana.
        /// </summary>
        public string FechaWeekdayFmt
        {
            get
            {
                // The weekday wording comes from DateHelper, not from this class.
                return DateHelper.GetWeekdayDate(Fecha);
            }
        }

        /// <summary>
        /// Duración.
        /// </summary>
        [JsonProperty("Duracion")]
        public int Duracion { get; set; }

        /// <summary>
        /// Formato para duración.
        /// </summary>
        public string DuracionFmt
        {
            get
            {
                // Shows the raw minutes with no conversion, e.g. 90 gives "90 minutos".
                return $"{Duracion} minutos";
            }
        }

        /// <summary>
        /// NOMBRE.
        /// </summary>
        [JsonProperty("AuxiliarNombre")]
        public string AuxiliarNombre { get; set; }

        /// <summary>
        /// APELLIDO 1.
        /// </summary>
        [JsonProperty("AuxiliarApellido1")]
        public string AuxiliarApellido1 { get; set; }

        /// <summary>
        /// APELLIDO 2.
        /// </summary>
        [JsonProperty("AuxiliarApellido2")]
        public string AuxiliarApellido2 { get; set; }

        /// <summary>
        /// Nombre completo.
        /// </summary>
        public string AuxiliarNombreCompleto
        {
            get
            {
                // A null first name or first surname becomes empty, which leaves extra spaces in
                // the result.
                string res = string.Format("{0} {1}", AuxiliarNombre, AuxiliarApellido1);
                // The second surname is added only when it is non-empty, so there is no trailing
                // space for a missing one.
                if (!string.IsNullOrEmpty(AuxiliarApellido2))
                {
                    res = string.Format("{0} {1}", res, AuxiliarApellido2);
                }
                return res;
            }
        }

        /// <summary>
        /// INCIDENCIA.
        /// </summary>
        [JsonProperty("Incidencia")]
        public bool Incidencia { get; set; }
        
        /// <summary>
        /// Formato de incidencia.
        /// </summary>
        public string IncidenciaFmt
        {
            get
            {
                // Compares the full timestamp with local now, so a visit dated today at 00:00
                // already counts as past.
                if(Fecha < DateTime.Now)
                {
                    if(!Incidencia)
                    {
                        return "Realizado";
                    }
                    return "Incidencia";
                }
                return "Pendiente";
            }
        }

        /// <summary>
        /// Tipo en lista SAD Real.
        /// </summary>
        public enum ItemTypes
        {
            TYPE_HEADER,
            TYPE_ITEM
        }
        /// <summary>
        /// Not read from JSON. It is set locally to tell header rows from visit rows in the list.
        /// </summary>
        public ItemTypes ListItemType { get; set; }
    }
}
