/*
 * Models a family report read from JSON and turns its free-text fields into display text. The Fmt
 * and NoSep getters pass raw strings through private static formatters that rewrite separators
 * into line breaks and dashes. RisksNone folds the nine risk flags into one value, and the Plans
 * getters filter the nested PlansGroup entries by PlanType. Every derived getter recomputes on
 * each read and keeps no state.
 */
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class FamilyReport : BaseDTO
    {
        #region Properties
        #region JSON data fields
        [JsonProperty("IdInformeFamilia")]
        public int ID { get; set; }

        [JsonProperty("IdCentro")]
        public int CenterID { get; set; }

        [JsonProperty("IdResidente")]
        public int ResidentID { get; set; }

        [JsonProperty("IdInforme")]
        public int ReportID { get; set; }

        [JsonProperty("FechaInforme")]
        public System.DateTime ReportDate { get; set; }
        /// <summary>
        /// Yields day, month and four-digit year, with "/" replaced by the current culture's date
        /// separator.
        /// </summary>
        public string ReportDateFmt { get { return string.Format("{0}", ReportDate.ToString("dd/MM/yyyy")); } }

        [JsonProperty("IdEpisodio")]
        public int EpisodeID { get; set; }

        [JsonProperty("Responsable")]
        public string Responsible { get; set; }

        [JsonProperty("DatosProfesional")]
        public string ProfessionalData { get; set; }

        [JsonProperty("DatosResidente")]
        public string ResidentData { get; set; }

        [JsonProperty("DatosFamiliar")]
        public string RelativeData { get; set; }

        [JsonProperty("MotivoInforme")]
        public string ReportCause { get; set; }
        /// <summary>
        /// Prefixes the localized report-reason label and a colon to the raw cause text.
        /// </summary>
        public string ReportCauseFmt { get { return string.Format("{0}: {1}", Localization.LocResources.TTL_REPORT_REASON, ReportCause); } }

        [JsonProperty("Diagnostico")]
        public string Diagnosis { get; set; }
        public string DiagnosisFmt { get { return FormatDiagnosis(Diagnosis); } }

        [JsonProperty("Barthel")]
        public string Barthel { get; set; }

        [JsonProperty("MiniMental")]
        public string MiniMental { get; set; }

        [JsonProperty("GDS")]
        public string GDS { get; set; }

        [JsonProperty("GradoDependencia")]
        public string DependenceDegree { get; set; }

        [JsonProperty("Observaciones")]
        public string Observations { get; set; }

        [JsonProperty("ReposoySueno")]
        public string RestSleep { get; set; }

        [JsonProperty("AlimentacionIngesta")]
        public string FeedingIngestion { get; set; }

        [JsonProperty("AlimentacionCapacidad")]
        public string FeedingCapacity { get; set; }

        [JsonProperty("EstadoEmocional")]
        public string EmotionalState { get; set; }

        [JsonProperty("ParticipacionVidaCentro")]
        public string PartCenterLife { get; set; }

        [JsonProperty("RelacionesInterpersonales")]
        public string InterpersonalRelations { get; set; }

        [JsonProperty("ValoracionParticipacionPsicologia")]
        public string EvalPartPsychology { get; set; }

        [JsonProperty("ValoracionParticipacionFisioterapia")]
        public string EvalPartPhysiotherapy { get; set; }

        [JsonProperty("ValoracionParticipacionOcupacional")]
        public string EvalPartOccupational { get; set; }

        [JsonProperty("ValoracionParticipacionOcio")]
        public string EvalPartLeisure { get; set; }

        [JsonProperty("ValoracionParticipacionOtros")]
        public string EvalPartOther { get; set; }

        [JsonProperty("ObjetivosInvididuales")]
        public string GoalsIndividual { get; set; }
        public string GoalsIndividualFmt { get { return FormatGoal(GoalsIndividual); } }
        /// <summary>
        /// The NoSep variants skip the dash rewriting and only drop one trailing CRLF, while the
        /// Fmt variants start a new dash line at each " - ".
        /// </summary>
        public string GoalsIndividualNoSep { get { return FormatGoalNoSep(GoalsIndividual); } }

        [JsonProperty("ObjetivosClinicos")]
        public string GoalsClinical { get; set; }
        public string GoalsClinicalFmt { get { return FormatGoal(GoalsClinical); } }
        public string GoalsClinicalNoSep { get { return FormatGoalNoSep(GoalsClinical); } }

        [JsonProperty("ObjetivosEnfermeria")]
        public string GoalsInfirmary { get; set; }
        public string GoalsInfirmaryFmt { get { return FormatGoal(GoalsInfirmary); } }
        public string GoalsInfirmaryNoSep { get { return FormatGoalNoSep(GoalsInfirmary); } }

        [JsonProperty("ObjetivosPsicologia")]
        public string GoalsPsychology { get; set; }
        public string GoalsPsychologyFmt { get { return FormatGoal(GoalsPsychology); } }
        public string GoalsPsychologyNoSep { get { return FormatGoalNoSep(GoalsPsychology); } }

        [JsonProperty("ObjetivosFisioterapia")]
        public string GoalsPhysiotherapy { get; set; }
        public string GoalsPhysiotherapyFmt { get { return FormatGoal(GoalsPhysiotherapy); } }
        public string GoalsPhysiotherapyNoSep { get { return FormatGoalNoSep(GoalsPhysiotherapy); } }

        [JsonProperty("ObjetivosOcupacionales")]
        public string GoalsOccupational { get; set; }
        public string GoalsOccupationalFmt { get { return FormatGoal(GoalsOccupational); } }
        public string GoalsOccupationalNoSep { get { return FormatGoalNoSep(GoalsOccupational); } }

        [JsonProperty("ObjetivosSocialesOcio")]
        public string GoalsSocial { get; set; }
        public string GoalsSocialFmt { get { return FormatGoal(GoalsSocial); } }
        public string GoalsSocialNoSep { get { return FormatGoalNoSep(GoalsSocial); } }

        [JsonProperty("ObjetivosOtrosProfesionales")]
        public string GoalsOtherProfessionals { get; set; }
        public string GoalsOtherProfessionalsFmt { get { return FormatGoal(GoalsOtherProfessionals); } }
        public string GoalsOtherProfessionalsNoSep { get { return FormatGoalNoSep(GoalsOtherProfessionals); } }

        [JsonProperty("ObjetivosOcio")]
        public string GoalsLeisure { get; set; }
        public string GoalsLeisureFmt { get { return FormatGoal(GoalsLeisure); } }
        public string GoalsLeisureNoSep { get { return FormatGoalNoSep(GoalsLeisure); } }

        [JsonProperty("FortalezasPotenciales")]
        public string StrengthsPotentials { get; set; }
        /// <summary>
        /// Separators are handled differently from goals: dashes between strengths become blank
        /// lines rather than new dash lines.
        /// </summary>
        public string StrengthsPotentialsFmt { get { return FormatStrPot(StrengthsPotentials); } }

        /// <summary>
        /// The risk flags are plain bools, so an absent key leaves a flag false.
        /// </summary>
        [JsonProperty("RiesgosFuga")]
        public bool RisksEscape { get; set; }

        [JsonProperty("RiesgosCaidas")]
        public bool RisksFalling { get; set; }

        [JsonProperty("RiesgosAutolisis")]
        public bool RisksSelfinjuring { get; set; }

        [JsonProperty("RiesgosEnfRenalCronica")]
        public bool RisksChronicKidneyDisease { get; set; }

        [JsonProperty("RiesgosTromboembolismo")]
        public bool RisksThromboembolism { get; set; }

        [JsonProperty("RiesgosUIcusGastrico")]
        public bool RisksGastricUlcus { get; set; }

        [JsonProperty("RiesgosEPOC")]
        public bool RisksEPOC { get; set; }

        [JsonProperty("RiesgosICC")]
        public bool RisksICC { get; set; }

        [JsonProperty("RiesgosHCV")]
        public bool RisksHCV { get; set; }

        /// <summary>
        /// True only when all nine risk flags are false; any single true flag makes it false.
        /// </summary>
        public bool RisksNone { get { return !(RisksEscape || RisksFalling || RisksSelfinjuring || RisksChronicKidneyDisease || RisksThromboembolism || RisksGastricUlcus || RisksEPOC || RisksICC || RisksHCV); } }

        [JsonProperty("InformeFamiliaPlanes")]
        public PlansGroup ReportPlans { get; set; }

        public List<string> PlansCare {
            get {
                // Requires ReportPlans and its PlanEntries to be set, since the LINQ chain
                // dereferences both. Matching is exact and case-sensitive on "Plan Cuidados",
                // Distinct drops entries whose Value text repeats, and each read builds a new
                // list.
                return ReportPlans.PlanEntries.Where(p => p.PlanType == "Plan Cuidados").Select(p => p.Value).Distinct().ToList();
            }
        }

        public List<PlanEntry> PlansPharma {
            get {
                // Unlike the other two plan lists, this one keeps whole PlanEntry objects and does
                // not de-duplicate them.
                return ReportPlans.PlanEntries.Where(p => p.PlanType == "Plan Farmacologico").ToList();
            }
        }

        public List<string> PlansDiet {
            get {
                // Each ". " becomes ".\n" before Distinct runs, so duplicates are compared after
                // reformatting: "Low salt. Soft food" becomes "Low salt.\nSoft food".
                return ReportPlans.PlanEntries.Where(p => p.PlanType == "Plan Dieta").Select(p => p.Value.Replace(". ", ".\n")).Distinct().ToList();
            }
        }
        #endregion

        #region Format methods
        /// <summary>
        /// Expects a non-null string: the empty check only guards the leading-dash step, and the
        /// Replace calls run on whatever is passed. For example, "A\r\nB\r\n" is prefixed to "-
        /// A\r\nB\r\n", and each CRLF becomes "\n\n- ", giving "- A\n\n- B\n\n- ". The dangling "-
        /// " is then cut, leaving "- A\n\n- B\n\n". A double space is treated as an item break in
        /// the same way.
        /// </summary>
        private static string FormatDiagnosis(string str)
        {
            if (!string.IsNullOrEmpty(str) && !str.StartsWith("-", System.StringComparison.CurrentCultureIgnoreCase)) str = "- " + str;
            str = str.Replace("  ", "\n\n- ").Replace("\r\n", "\n\n- ");
            if (str.EndsWith("- ", System.StringComparison.CurrentCultureIgnoreCase)) str = str.Substring(0, str.Length - 2);
            return str;
        }

        /// <summary>
        /// Expects non-null text. It puts each " - " item on its own line but leaves the first item
        /// as is: "Walk daily - Eat well" gives "Walk daily\n- Eat well".
        /// </summary>
        private static string FormatGoal(string str)
        {
            return str.Replace(" - ", "\n- ");
        }

        /// <summary>
        /// Removes exactly one trailing CRLF, so "A\r\n\r\n" becomes "A\r\n"; text without one is
        /// returned unchanged.
        /// </summary>
        private static string FormatGoalNoSep(string str)
        {
            return str.EndsWith("\r\n", System.StringComparison.CurrentCultureIgnoreCase) ? str.Substring(0, str.Length - 2) : str;
        }

        private static string FormatStrPot(string str)
        {
            // Drops the dash and leaves a blank line instead: "Patient - Sociable" gives
            // "Patient\n\nSociable".
            return str.Replace(" - ", "\n\n");
        }
        #endregion
        #endregion
    }
}
