/*
 * Holds one personal plan for a detail dialog. It does not read the session; ResDocsViewModel sets
 * PersonalPlan before showing it.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResDocsDetailViewModel : BaseRESViewModel
    {
        private PersonalPlan _personalPlan;
        public PersonalPlan PersonalPlan
        {
            get { return _personalPlan; }
            set
            {
                _personalPlan = value;
                RaisePropertyChanged(() => PersonalPlan);
            }
        }

        public ResDocsDetailViewModel()
        {

        }

        public async void Init()
        {
         
        }

    }
}
