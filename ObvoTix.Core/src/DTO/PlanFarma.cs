using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Información de plan de farma.
    /// </summary>
    public class PlanFarma : BaseDTO
    {
        /// <summary>
        /// ID en la base de datos.
        /// </summary>
        [JsonProperty("IdPlanificacion")]
        public int ID { get; set; }

        /// <summary>
        /// NOMBRE DEL CENTRO.
        /// </summary>
        [JsonProperty("Centro")]
        public string CenterName { get; set; }

        /// <summary>
        /// NOMBRE DEL SERVICIO.
        /// </summary>
        [JsonProperty("Servicio")]
        public string ServiceName { get; set; }

        /// <summary>
        /// ID DEL EPISODIO.
        /// </summary>
        [JsonProperty("IdEpisodio")]
        public int EpisodeID { get; set; }

        /// <summary>
        /// TIPO DE PLAN.
        /// </summary>
        [JsonProperty("TipoPlan")]
        public string PlanType { get; set; }

        /// <summary>
        /// ID DEL PLAN.
        /// </summary>
        [JsonProperty("IdPlan")]
        public int IDPlan { get; set; }

        /// <summary>
        /// FECHA DE INICIO.
        /// </summary>
        [JsonProperty("PlanFechaInicio")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Formato de fecha del plan.
        /// </summary>
        public string StartDateFmt
        {
            get
            {
                // A missing date shows as an empty string instead of a default date.
                if(!StartDate.HasValue)
                {
                    return string.Empty;
                }
                return StartDate.Value.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// FECHA DE FIN.
        /// </summary>
        [JsonProperty("PlanFechaFin")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Formato de fecha de fin de plan.
        /// </summary>
        public string EndDateFmt
        {
            get
            {
                if (!EndDate.HasValue)
                {
                    return string.Empty;
                }
                return EndDate.Value.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// MODO DE ADMINISTRACION/VIA.
        /// </summary>
        [JsonProperty("PlanVia")]
        public string Route { get; set; }

        /// <summary>
        /// MEDICAMENTO.
        /// </summary>
        [JsonProperty("PlanMedicamento")]
        public string Medicine { get; set; }

        /// <summary>
        /// OBSERVACIONES.
        /// </summary>
        [JsonProperty("PlanObservaciones")]
        public string Comments { get; set; }

        /// <summary>
        /// PERIODICIDAD.
        /// </summary>
        [JsonProperty("PlanPeriodicidad")]
        public string Periodicity { get; set; }

        /// <summary>
        /// FRECUENCIA.
        /// </summary>
        [JsonProperty("PlanFrecuencia")]
        public string Frequency { get; set; }        

        /// <summary>
        /// DOSIS.
        /// </summary>
        [JsonProperty("PlanDosis")]
        public decimal[] Dosage { set; get; }

        /// <summary>
        /// Propiedad auxiliar para obtener directamente el medicamento.
        /// </summary>
        public string MedicineName
        {
            get
            {
                // The list always has two entries, so index 0 and index 1 exist even when Medicine
                // is empty.
                return MedicineNameParts[0];
            }
        }

        /// <summary>
        /// Propiedad auxiliar para obtener directamente la presentación del medicamento.
        /// </summary>
        public string MedicinePresentation
        {
            get
            {
                return MedicineNameParts[1];
            }
        }

        /// <summary>
        /// Propiedad auxiliar para obtener la divisón en dos partes del medicamento.
        /// </summary>
        public List<string> MedicineNameParts
        {
            get
            {
                // Starts as two empty strings so that both indexes are valid when Medicine is null
                // or blank.
                List<string> res = new List<string>() { String.Empty, String.Empty };
                if(!String.IsNullOrWhiteSpace(Medicine))
                {
                    int i;
                    int cutAt = -1;
                    // Runs of spaces are dropped, so the joined parts use single spaces.
                    string[] partes = Medicine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (i = 0; i < partes.Length && cutAt < 0; i++)
                    {
                        // The cut is at the first word that changes when upper-cased. Digits and
                        // symbols count as upper case. For example, "PARACETAMOL 1 G Comp.
                        // recubiertos" gives the name "PARACETAMOL 1 G" and the presentation
                        // "Comp. recubiertos".
                        if (partes[i] != partes[i].ToUpper())
                        {
                            cutAt = i;
                        }
                    }
                    if(cutAt < 0)
                    {
                        // If every word is in capitals, the whole text becomes the name and the
                        // presentation stays empty.
                        cutAt = partes.Length;
                    }
                    res[0] = String.Join(" ", partes.Take(cutAt));
                    res[1] = String.Join(" ", partes.Skip(cutAt).Take(partes.Length - cutAt));
                }
                return res;
            }
        }

        /// <summary>
        /// Tipos de medicación.
        /// </summary>
        public enum MedTypes
        {
            SHOT,
            PILL,
            BOTTLE
        }

        /// <summary>
        /// Tipo de medicación.
        /// </summary>
        public MedTypes MedType
        {
            get
            {
                // Route is checked before Medicine, so an injectable route wins over any pill
                // wording. The Contains checks are case-sensitive, which is why both spellings are
                // listed.
                if (Route != null && (Route.Contains("Subcutánea") || Route.Contains("Intra")))
                {
                    return MedTypes.SHOT;
                }
                if (Medicine != null && (Medicine.Contains("Comp.") || Medicine.Contains("COMPRIMIDO") ||
                    Medicine.Contains("Píldora") || Medicine.Contains("PILDORA") ||
                    Medicine.Contains("Caps.") || Medicine.Contains("CAPSULA")))
                {
                    return MedTypes.PILL;
                }
                else
                {
                    return MedTypes.BOTTLE;
                }
            }
        }
    }
}
