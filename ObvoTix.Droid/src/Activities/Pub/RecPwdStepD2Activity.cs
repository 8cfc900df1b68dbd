/*
 * Shows the screen bound to RecPwdStepD2ViewModel: it inflates its layout, styles the window and
 * makes the top-left back button leave through NavigateHome. The button is never wired to the
 * normal back handling.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ObvoTix.Core.Globals;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using static Android.Views.ViewTreeObserver;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RecPwdStepD2Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RecPwdStepD2Activity : BaseActivity<Core.ViewModels.Pub.RecPwdStepD2ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RecPwdActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            // The back button is looked up only after this call; before it, FindViewById would
            // return null and the Click subscription would throw.
            SetContentView(Resource.Layout.RecPwdStepD2Activity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // Goes to the home screen rather than the previous step.
                this.NavigateHome();
            };
        }
    }
}
