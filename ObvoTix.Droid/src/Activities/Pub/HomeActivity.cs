/*
 * Home screen for HomeViewModel. It records itself in a static field and watches its view model's
 * property changes until OnDestroy. It starts the analytics service with this activity during
 * OnCreate, before the first OnResume tracks a page. It hides the soft keyboard whenever it
 * pauses.
 */
using Android.App;
using Android.Content.PM;
using Android.Preferences;
using Android.Widget;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Pub;
using MvvmCross;
using MvvmCross.WeakSubscription;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Droid.Helpers;
using System.ComponentModel;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.pub.HomeActivity")]
    public class HomeActivity : BaseActivity<HomeViewModel>
    {
        /// <summary>
        /// Points to the last HomeActivity created and is not cleared here when that activity is
        /// destroyed.
        /// </summary>
        public static HomeActivity instance;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            instance = this;
            LogTag = "HomeActivity";
            base.OnCreate(bundle);
            // Placed after base.OnCreate, which is where MvvmCross attaches the view model.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            SetContentView(Resource.Layout.ActivityHome);
            Mvx.IoCProvider.Resolve<IAnalyticsService>().Initialize(this);
            StyleHelper.FormatWindow(Window);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            // Hidden before base.OnPause runs, while the activity is still the current one.
            TextHelper.HideKeyboard();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // The view model may outlive this activity, so it lets go of the handler here.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnDestroy();
        }


    }
}
