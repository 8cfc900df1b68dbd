/*
 * Shows the screen for creating an ASR: it inflates the input layout, sets the localized title and
 * applies the shared window styling, and leaves all form behavior to layout bindings against
 * CreateASRViewModel.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.Localization;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.CreateASRActivity")]
    public class CreateASRActivity : BaseActivity<CreateASRViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "CreateASRActivity";
            // LogTag is assigned first so it is already set when base.OnCreate runs.
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.activity_input_activity);
            SetupToolbar(LocResources.TTL_CREATE_ASR);

            StyleHelper.FormatWindow(Window);
        }
    }
}
