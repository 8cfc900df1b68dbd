using System.ComponentModel;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// What the RES, TAD and SAD base view models share. The indexer gives the LocResources text
    /// of a key, for the labels of the views.
    /// </summary>
    public abstract class BaseAppViewModel : MvxViewModel
    {
        protected IMvxNavigationService NavigationService => Mvx.IoCProvider.Resolve<IMvxNavigationService>();

        public string this[string key] => LocResources.ResourceManager.GetString(key, LocResources.Culture);

        /// <summary>
        /// While subscribed, the session's changes (a new ActiveResident) reach OnPropertyChanged.
        /// </summary>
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
    }
}
