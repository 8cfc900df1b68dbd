using Android.App;
using Android.Content.PM;
using Android.OS;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    /// <summary>
    /// Main screen after a RES sign-in. Its layout holds content_frame and frameLayoutContent, the
    /// containers the page fragments name in their presentation attributes.
    /// </summary>
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.MainActivity")]
    public class MainActivity : BaseActivity<MainViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "MainActivity";
            // Set before base.OnCreate so the value is already in place during the base call.
            BackToHome = true;
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MainView);
            SetupToolbar(LocResources.TTL_MY_FAMILY);
            StyleHelper.FormatWindow(Window);

            // Opens the resident page and the welcome or announcement once, not again when the
            // activity is recreated.
            if (bundle == null)
            {
                ViewModel.ShowMenu();
            }
        }
    }
}
