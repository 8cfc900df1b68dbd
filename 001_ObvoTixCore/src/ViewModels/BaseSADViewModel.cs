using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the home-care (SAD) user's screens; the signed-in SAD account is the attended person.
    /// </summary>
    public abstract class BaseSADViewModel : MvxViewModel
    {
        protected IMvxNavigationService NavigationService => Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        public string this[string key] => LocResources.ResourceManager.GetString(key, LocResources.Culture);

        public SADUserAccount ActiveAttended => AppSession.LoggedSADUser;

        public void NavigateToHome()
        {
            NavigationService.Navigate<HomeViewModel>();
        }
    }
}
