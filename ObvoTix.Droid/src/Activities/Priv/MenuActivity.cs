using Android.App;
using Android.OS;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.Localization;

namespace ObvoTix.Droid.Activities.Priv
{
    /// <summary>
    /// Family menu. MainViewModel.ShowMenu opens it right after the resident page, so it is laid
    /// over that page and back returns to it; its options are bound in MenuView.
    /// </summary>
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.MenuActivity")]
    public class MenuActivity : BaseActivity<MenuViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "MenuActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MenuView);
            SetupToolbar(LocResources.TTL_MY_FAMILY);

            StyleHelper.FormatWindow(Window);
        }
    }
}
