/*
 * Shows the screen bound to RegStep0ViewModel: it inflates its layout, styles the window and sends
 * the user home through NavigateHome when the top-left back button is tapped.
 */
using Android.App;
using Android.Content.PM;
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
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RegStep0Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RegStep0Activity : BaseActivity<ObvoTix.Core.ViewModels.Pub.RegStep0ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RegisterActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            // The back button lookup below depends on this layout already being set.
            SetContentView(Resource.Layout.RegStep0Activity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // NavigateHome is used here instead of OnBackPressed, so the tap does not simply
                // pop this screen off the back stack.
                this.NavigateHome();
            };
        }
    }
}
