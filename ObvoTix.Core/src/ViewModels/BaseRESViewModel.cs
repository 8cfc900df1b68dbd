using System.Linq;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the public screens and of the family (RES) user's screens.
    /// </summary>
    public abstract class BaseRESViewModel : BaseAppViewModel
    {
        public Resident ActiveResident => AppSession.ActiveResident;

        public Center ActiveCenter => AppSession.ActiveCenter;

        public void GoToFamily()
        {
            NavigationService.Navigate<SelectResidentViewModel>();
        }

        public void CheckAnnouncements(IDialogsService dialogsService, IUserDataService userDataService)
        {
            var user = AppSession.LoggedUser;
            if (user != null)
            {
                (user.ShowWelcome, user.Announcement) = ShowAnnouncements(dialogsService, userDataService, user.ShowWelcome, user.Announcement, user.IDAPP);
            }
        }

        /// <summary>
        /// A pending welcome (1) is shown once and stored as shown (2); otherwise a pending
        /// announcement is shown and marked read. Returns the new welcome state and the announcement
        /// still pending: a shown one has been read, and one waits only behind a pending welcome.
        /// </summary>
        internal static (int, Announcement) ShowAnnouncements(IDialogsService dialogsService, IUserDataService userDataService, int showWelcome, Announcement announcement, int idAppUser)
        {
            if (showWelcome == SFUserAccount.WELCOME_YES)
            {
                Helpers.MasterDataHelper.LoadMasterData();

                var viewModel = new UserMessageViewModel();
                viewModel.Title = LocResources.LBL_WELCOME;
                var welcomeMsg = AppSession.Variables?.FirstOrDefault(v => v.Code == "MSG_WELCOME");
                if (welcomeMsg != null)
                {
                    viewModel.Message = welcomeMsg.ValueString.Replace("\\n", System.Environment.NewLine);
                }
                dialogsService.ShowUserMessage(viewModel);

                userDataService.SetWelcomeShown();
                return (SFUserAccount.WELCOME_DONE, announcement);
            }

            if (announcement != null)
            {
                switch (announcement.AnnouncementType)
                {
                    case "P":
                        dialogsService.ShowAnnouncementTemplate(new AnnouncementTemplateViewModel { Announcement = announcement });
                        break;
                    case "H":
                        dialogsService.ShowAnnouncementHTML(new AnnouncementHTMLViewModel { Announcement = announcement });
                        break;
                }
                userDataService.SetAnnouncementRead(announcement.ID, idAppUser);
            }
            return (showWelcome, null);
        }
    }
}
