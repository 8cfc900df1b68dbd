/*
 * Account screen for the logged TAD user. It exposes that user from AppSession and offers logout
 * and a jump to the family screen.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADUserDataViewModel : BaseTADViewModel 
    { 

        public TADUserDataViewModel()
        {
        }

        public TADUserAccount LoggedUser
        {
            // Read from AppSession on each access. Nothing here raises a change notification for
            // it.
            get => AppSession.LoggedTADUser;
        }

        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();
        }

        public IMvxCommand DoLogoutCommand => new MvxAsyncCommand(DoLogoutExecute);
        public async Task DoLogoutExecute()
        {
            // Logout here consists only of NavigateToHome.
            NavigateToHome();
        }

        public IMvxCommand ShowFamilyCommand =>
                    new MvxCommand(ShowFamilyExecute);
        private void ShowFamilyExecute()
        {
            GoToTADFamily();
        }
    } 
}
