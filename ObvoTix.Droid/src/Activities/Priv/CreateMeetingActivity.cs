/*
 * Shows the create-meeting screen: it inflates the meeting input layout, sets its localized title
 * and applies the shared window styling, and leaves form behavior to layout bindings against
 * CreateMeetingViewModel.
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
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.CreateMeetingActivity")]
    public class CreateMeetingActivity : BaseActivity<CreateMeetingViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Assigned before base.OnCreate so the tag is in place when the base class starts.
            LogTag = "CreateMeetingActivity";
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.activity_input_meeting);
            SetupToolbar(LocResources.TTL_CREATE_MEETING);

            StyleHelper.FormatWindow(Window);
        }
    }
}
