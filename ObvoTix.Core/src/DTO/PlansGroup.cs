/*
 * Wraps the plan entries array that FamilyReport filters by PlanType.
 */
using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class PlansGroup : BaseDTO
    {
        #region Properties
        #region JSON data fields
        [JsonProperty("EntradaPlan")]
        public PlanEntry[] PlanEntries { get; set; }
        #endregion
        #endregion
    }
}
