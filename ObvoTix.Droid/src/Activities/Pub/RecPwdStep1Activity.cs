/*
 * Shows the screen bound to RecPwdStep1ViewModel: it inflates the layout, styles the window and
 * wires the top-left back button.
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
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RecPwdStep1Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RecPwdStep1Activity : BaseActivity<Core.ViewModels.Pub.RecPwdStep1ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RecPwdActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.RecPwdStep1Activity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // Unlike the sibling step screens that call NavigateHome, this button runs the
                // normal back handling, so the user returns to the previous screen on the back
                // stack.
                OnBackPressed();
            };
        }
    }
}
