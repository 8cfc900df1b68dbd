/*
 * Exposes the plan held in AppSession.ActivePlanFarma, plus a list copy of its dosage values.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using System.Linq;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResFarmaDetailViewModel : BaseRESViewModel
    {
        
        public PlanFarma PlanFarma
        {
            get { return AppSession.ActivePlanFarma; }
        }

        public System.Collections.Generic.List<decimal> Dosage
        {
            // Builds a new list on each read. PlanFarma and its Dosage must be non-null, or this
            // throws.
            get { return PlanFarma.Dosage.ToList(); }
        }

        public ResFarmaDetailViewModel()
        {
            
        }
        
        public async void Init()
        {
            
        }
    }
}
