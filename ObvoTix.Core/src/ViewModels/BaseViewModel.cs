using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the sign-up and password recovery steps that receive a parameter from the step
    /// before.
    /// </summary>
    public abstract class BaseViewModel<T> : MvxViewModel<T>
    {
        protected IMvxNavigationService NavigationService => Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        public string this[string key] => LocResources.ResourceManager.GetString(key, LocResources.Culture);

        public void NavigateToHome()
        {
            NavigationService.Navigate<HomeViewModel>();
        }
    }
}
