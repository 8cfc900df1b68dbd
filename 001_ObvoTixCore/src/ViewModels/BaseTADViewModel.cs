using System.ComponentModel;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the telecare (TAD) user's screens; ActiveResident is the selected TAD resident.
    /// </summary>
    public abstract class BaseTADViewModel : MvxViewModel
    {
        protected IMvxNavigationService NavigationService => Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        public string this[string key] => LocResources.ResourceManager.GetString(key, LocResources.Culture);

        public TADResident ActiveResident => AppSession.ActiveTADResident;

        public Center ActiveCenter => AppSession.ActiveCenter;

        public void Subscribe()
        {
            AppSession.PropertyChanged -= OnPropertyChanged;
            AppSession.PropertyChanged += OnPropertyChanged;
        }

        public void Unsubscribe()
        {
            AppSession.PropertyChanged -= OnPropertyChanged;
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public void NavigateToHome()
        {
            NavigationService.Navigate<HomeViewModel>();
        }

        public void GoToTADFamily()
        {
            NavigationService.Navigate<SelectTADResidentViewModel>();
        }

        public void CheckAnnouncements(IDialogsService dialogsService, IUserDataService userDataService)
        {
            var user = AppSession.LoggedTADUser;
            if (user != null)
            {
                user.ShowWelcome = BaseRESViewModel.ShowAnnouncements(dialogsService, userDataService, user.ShowWelcome, user.Announcement, user.IDAPP);
            }
        }
    }
}
