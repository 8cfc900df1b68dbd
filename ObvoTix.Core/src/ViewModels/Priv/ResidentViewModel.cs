using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Page of the active resident: the resident's data menu and the centre.
    /// </summary>
    public class ResidentViewModel : BaseRESViewModel
    {
        public IMvxCommand ShowResidentDataCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResMenuViewModel>()); }
        }

        public IMvxCommand ShowCenterCommand
        {
            get { return new MvxCommand(ShowCenterExecute); }
        }

        private void ShowCenterExecute()
        {
            // The centre screens find the centre through the resident's two centre IDs.
            AppSession.ActiveCenter = new Center { IDWP = ActiveResident.WPCenterID, IDNAV = ActiveResident.NAVCenterID };
            NavigationService.Navigate<CenterViewModel>();
        }
    }
}
