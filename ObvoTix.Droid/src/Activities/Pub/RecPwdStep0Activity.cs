/*
 * Shows the screen bound to RecPwdStep0ViewModel: it inflates the layout, styles the window and
 * wires the top-left back button. That button leaves through NavigateHome instead of returning to
 * the previous activity.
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
    /// <summary>
    /// With SingleTask, an existing instance of this activity is reused rather than a second one
    /// being created.
    /// </summary>
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RecPwdStep0Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RecPwdStep0Activity : BaseActivity<Core.ViewModels.Pub.RecPwdStep0ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RecPwdActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.RecPwdStep0Activity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            // The button exists only after SetContentView, which is why the subscription comes
            // last.
            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                this.NavigateHome();
            };

        }
    }
}
