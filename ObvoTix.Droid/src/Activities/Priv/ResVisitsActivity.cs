/*
 * Shows the visits screen: it inflates activity_visits, sets the localized title and applies the
 * shared window styling, and leaves the content to layout bindings against ResVisitsViewModel.
 */
using Android.App;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.Localization;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Examples",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResVisitsActivity")]
    public class ResVisitsActivity : BaseActivity<ResVisitsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResVisitsActivity";
            // Runs after LogTag is set, so the base class sees the tag during its own creation.
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_visits);
            SetupToolbar(LocResources.TTL_VISITAS);
            // Create your application here
            StyleHelper.FormatWindow(Window);


        }


    }
}
