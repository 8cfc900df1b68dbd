/*
 * Shows one medication entry for a resident, titling the toolbar with the medicine name and
 * picking an icon from its medication type.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.ResFarmaDetailActivity")]
    public class ResFarmaDetailActivity : BaseActivity<ResFarmaDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResFarmaDetailActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ResFarmaDetailView);
            // PlanFarma must already be set on the view model when the activity is created,
            // because its name is read here for the title.
            SetupToolbar(ViewModel.PlanFarma.MedicineName);
            StyleHelper.FormatWindow(Window);

            /* Farmacia mejorado */
            ImageView icon = FindViewById<ImageView>(Resource.Id.imgEvnIcon);
            // Only PILL and BOTTLE have their own icons. Every other MedType,
            // including any added later, shows the injection icon.
            switch (ViewModel.PlanFarma.MedType)
            {
                case Core.DTO.PlanFarma.MedTypes.PILL:
                    icon.SetImageResource(Resource.Drawable.ic_medication_pill);
                    break;
                case Core.DTO.PlanFarma.MedTypes.BOTTLE:
                    icon.SetImageResource(Resource.Drawable.ic_medication_drink);
                    break;
                default: 
                    icon.SetImageResource(Resource.Drawable.ic_medication_inj);
                    break;
            }
        }
    }
}
