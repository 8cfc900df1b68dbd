/*
 * Shows the screen bound to RecPwdStepDViewModel: it inflates its layout, applies the window
 * styling and makes the top-left back button go home through NavigateHome. The activity has no
 * fields, so all screen state lives in the view model.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ObvoTix.Core.Globals;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Droid.Helpers;
using static Android.Views.ViewTreeObserver;

namespace ObvoTix.Droid.Activities.Pub
{
    /// <summary>
    /// SingleTask makes Android reuse a running instance of this activity instead of stacking a new
    /// one.
    /// </summary>
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RecPwdStepDActivity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RecPwdStepDActivity : BaseActivity<ObvoTix.Core.ViewModels.Pub.RecPwdStepDViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RecPwdActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.RecPwdStepDActivity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // Leaves for the home screen rather than stepping back one screen.
                this.NavigateHome();
            };
        }
    }
}
