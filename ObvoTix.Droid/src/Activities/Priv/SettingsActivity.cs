/*
 * Shows the notification settings screen. On creation it sets its log tag, runs the base
 * activity's setup, inflates activity_settings against SettingsViewModel, puts the settings title
 * on the toolbar and styles the window. The SingleInstance launch mode keeps it alone in its own
 * task.
 */
using Android.App;
using Android.OS;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.Localization;

namespace ObvoTix.Droid.Activities.Priv
{
    /// <summary>
    /// Notification settings; the switches and the save are bound in activity_settings.
    /// </summary>
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.SettingsActivity")]
    public class SettingsActivity : BaseActivity<SettingsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "SettingsActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_settings);
            SetupToolbar(LocResources.TTL_SETTINGS);

            StyleHelper.FormatWindow(Window);
        }
    }
}
