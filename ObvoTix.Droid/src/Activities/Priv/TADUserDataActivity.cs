/*
 * Shows the user-data screen, setting its layout, a localized toolbar title and window styling,
 * with content supplied by the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.TADUserDataActivity")]
    public class TADUserDataActivity : BaseActivity<TADUserDataViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "TADUserDataActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.TADUserDataView);
            SetupToolbar(LocResources.TTL_USER_DATA);
            StyleHelper.FormatWindow(Window);
        }
    }
}
