/*
 * Shows the user data screen: it sets BackToHome before the base creation runs, then applies the
 * user data layout, the localized title and the shared window styling.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.Localization;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.UserDataActivity")]
    public class UserDataActivity : BaseActivity<UserDataViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "UserDataActivity";
            // Set before base.OnCreate, as in the contact screen, so the flag is in place when the
            // base setup runs.
            BackToHome = true;
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.activity_userdata);
            SetupToolbar(LocResources.TTL_USER_DATA);
            StyleHelper.FormatWindow(Window);
        }
    }
}
