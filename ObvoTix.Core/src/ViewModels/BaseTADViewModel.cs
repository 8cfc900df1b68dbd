/*
 * Mirrors the RES base for telecare screens. The resident and centre come from AppSession, and
 * CheckAnnouncements reuses BaseRESViewModel's welcome and announcement logic against the TAD
 * account instead of the family account.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the telecare (TAD) user's screens; ActiveResident is the selected TAD resident.
    /// </summary>
    public abstract class BaseTADViewModel : BaseAppViewModel
    {
        public TADResident ActiveResident => AppSession.ActiveTADResident;

        /// <summary>
        /// SelectTADResident does not set ActiveCenter, so this is whatever centre was set last.
        /// </summary>
        public Center ActiveCenter => AppSession.ActiveCenter;

        public void GoToTADFamily()
        {
            NavigationService.Navigate<SelectTADResidentViewModel>();
        }

        public void CheckAnnouncements(IDialogsService dialogsService, IUserDataService userDataService)
        {
            var user = AppSession.LoggedTADUser;
            // Writing the returned pair back onto the account stops a later call from showing the
            // same welcome or announcement again.
            if (user != null)
            {
                (user.ShowWelcome, user.Announcement) = BaseRESViewModel.ShowAnnouncements(dialogsService, userDataService, user.ShowWelcome, user.Announcement, user.IDAPP);
            }
        }
    }
}
