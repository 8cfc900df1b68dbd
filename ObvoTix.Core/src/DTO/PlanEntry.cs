using Newtonsoft.Json;
using System;
using System.Text;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Entrada de plan de medicacion.
    /// </summary>
    public class PlanEntry : BaseDTO
    {
        /// <summary>
        /// Tipo del plan.
        /// </summary>
        [JsonProperty("TipoPlan")]
        public string PlanType { get; set; }

        /// <summary>
        /// Indica si la frecuencia es anual.
        /// </summary>
        [JsonProperty("Anual")]
        public bool Annual { get; set; }

        /// <summary>
        /// Indica si la frecuencia es mensual.
        /// </summary>
        [JsonProperty("Mensual")]
        public bool Monthly { get; set; }

        /// <summary>
        /// Indica si la frecuencia es semanal.
        /// </summary>
        [JsonProperty("Semanal")]
        public bool Weekly { get; set; }

        /// <summary>
        /// Indica si la frecuencia es diaria.
        /// </summary>
        [JsonProperty("Diario")]
        public bool Daily { get; set; }

        /// <summary>
        /// Hora de inicio.
        /// </summary>
        [JsonProperty("HoraInicio")]
        public int StartHour { get; set; }

        /// <summary>
        /// Minutos de inicio.
        /// </summary>
        [JsonProperty("MinutosInicio")]
        public int StartMinutes { get; set; }

        /// <summary>
        /// Hora de fin.
        /// </summary>
        [JsonProperty("HoraFin")]
        public int EndHour { get; set; }

        /// <summary>
        /// Minutos de fin.
        /// </summary>
        [JsonProperty("MinutosFin")]
        public int EndMinutes { get; set; }

        /// <summary>
        /// Día de la semana para la frecuencia semanal.
        /// </summary>
        [JsonProperty("Dia")]
        public int Day { get; set; }

        /// <summary>
        /// Mes para las frecuencias mensual y anual.
        /// </summary>
        [JsonProperty("Mes")]
        public int Month { get; set; }

        /// <summary>
        /// Cantidad de veces.
        /// </summary>
        [JsonProperty("Cantidad")]
        public int Quantity { get; set; }

        /// <summary>
        /// Cantidad de veces para la frecuencia mensual.
        /// </summary>
        [JsonProperty("Veces")]
        public int Times { get; set; }

        /// <summary>
        /// Indica si son días pares o impares.
        /// </summary>
        [JsonProperty("ParImpar")]
        public int EvenOdd { get; set; }

        /// <summary>
        /// Frecuencia.
        /// </summary>
        [JsonProperty("Frecuencia")]
        public int Frequency { get; set; }

        /// <summary>
        /// Formato para mostrar la frecuencia en farmacia.
        /// </summary>
        public string FrequencyPharma
        {
            get
            {
                // One "Xx(n), " chunk is added for each meal slot with a dose above zero, always
                // in the order breakfast, lunch, snack, dinner, night. Slots at zero or below are
                // left out.
                StringBuilder sb = new StringBuilder();
                if(UFFBreakfast > 0)
                {
                    // IfNeeded adds ", SP" inside every parenthesis, not once for the whole text.
                    // For example, UFFBreakfast 1 and UFFNight 2 with IfNeeded true give "De(1,
                    // SP), No(2, SP)". The double has no format provider, so its decimal separator
                    // follows the current culture.
                    sb.AppendFormat("De({0}), ", (UFFBreakfast.ToString() + (IfNeeded ? ", SP" : "")));
                }
                if(UFFLunch > 0)
                {
                    sb.AppendFormat("Co({0}), ", (UFFLunch.ToString() + (IfNeeded ? ", SP" : "")));
                }
                if (UFFSnack > 0)
                {
                    sb.AppendFormat("Me({0}), ", (UFFSnack.ToString() + (IfNeeded ? ", SP" : "")));
                }
                if (UFFDinner > 0)
                {
                    sb.AppendFormat("Ce({0}), ", (UFFDinner.ToString() + (IfNeeded ? ", SP" : "")));
                }
                if (UFFNight > 0)
                {
                    sb.AppendFormat("No({0}), ", (UFFNight.ToString() + (IfNeeded ? ", SP" : "")));
                }
                // Trim only removes the last space and leaves the final comma, which the next step
                // strips. When every slot is zero, the result is an empty string.
                string res = sb.ToString().Trim();
                if(res.EndsWith(","))
                {
                    res = res.Substring(0, res.Length - 1);
                }
                return res;
            }
        }

        /// <summary>
        /// FrequencyPharma does not read this total. It only looks at the per-meal values below.
        /// </summary>
        [JsonProperty("UFF")]
        public double UFF { get; set; }

        /// <summary>
        /// Si precisa.
        /// </summary>
        [JsonProperty("SiPrecisa")]
        public bool IfNeeded { get; set; }

        [JsonProperty("PartEntorno")]
        public bool PartEnvironment { get; set; }

        [JsonProperty("UFFDesayuno")]
        public double UFFBreakfast { get; set; }

        [JsonProperty("UFFComida")]
        public double UFFLunch { get; set; }

        [JsonProperty("UFFMerienda")]
        public double UFFSnack { get; set; }

        [JsonProperty("UFFCena")]
        public double UFFDinner { get; set; }

        [JsonProperty("UFFNoche")]
        public double UFFNight { get; set; }

        /// <summary>
        /// Valor para sustitutiva.
        /// </summary>
        [JsonProperty("Value")]
        public string Value { get; set; }
    }
}
