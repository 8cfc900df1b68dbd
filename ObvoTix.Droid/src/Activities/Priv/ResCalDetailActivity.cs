/*
 * Shows one calendar event's detail screen. OnCreate sets the log tag, runs the base setup,
 * inflates the layout, fills the toolbar, styles the window, then picks the header icon by
 * matching the event's Title against the plan-type constants.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.Helpers;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    /// <summary>
    /// SingleTask makes Android reuse an existing instance in its task instead of stacking a new
    /// one. Name fixes the Java class name the manifest uses.
    /// </summary>
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.ResCalDetailActivity")]
    public class ResCalDetailActivity : BaseActivity<ResCalDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResCalDetailActivity";
            // LogTag is assigned first so it is already set while the base setup runs.
            base.OnCreate(bundle);

            // The layout must be inflated before FindViewById, or the icon lookup below returns
            // null.
            SetContentView(Resource.Layout.ResCalDetailView);
            // The toolbar shows the event's Description, while the icon below is chosen from its
            // Title.
            SetupToolbar(ViewModel.CalendarEvent.Description);
            StyleHelper.FormatWindow(Window);

            /* Calendario mejorado */
            ImageView icon = FindViewById<ImageView>(Resource.Id.imgEvnIcon);
            // Same exact-match title mapping as the calendar list rows. Unknown titles fall back
            // to ic_reports.
            switch (ViewModel.CalendarEvent.Title)
            {
                // C# only allows string case labels that are compile-time constants, so these
                // Constants fields must be const.
                case Constants.PLANTYPE_PHYSIO:
                    icon.SetImageResource(Resource.Drawable.ic_physiotherapy);
                    break;
                case Constants.PLANTYPE_LEISURE:
                    icon.SetImageResource(Resource.Drawable.ic_leisure);
                    break;
                case Constants.PLANTYPE_OCUP:
                    icon.SetImageResource(Resource.Drawable.ic_occupational);
                    break;
                case Constants.PLANTYPE_PSYCHO:
                    icon.SetImageResource(Resource.Drawable.ic_psychotherapy);
                    break;
                default:
                    icon.SetImageResource(Resource.Drawable.ic_reports);
                    break;
            }
        }
    }
}
