/*
 * Shows the screen bound to RegStepD2ViewModel: it sets the layout and window styling, then routes
 * the top-left back button to NavigateHome. No other view is touched in code, so anything else on
 * the screen comes from the layout and its bindings.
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
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RegStepD2Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RegStepD2Activity : BaseActivity<ObvoTix.Core.ViewModels.Pub.RegStepD2ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RegisterActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            // The layout has to be set first, or FindViewById below returns null.
            SetContentView(Resource.Layout.RegStepD2Activity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // Returns to the home screen instead of the previous screen.
                this.NavigateHome();
            };
        }
    }
}
