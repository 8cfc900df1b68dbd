/*
 * Shows the screen bound to RegStepDViewModel: it sets the layout and window styling, reads the
 * credential help text view's paint flags and sets them on the same view, and routes the top-left
 * back button to NavigateHome.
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
using ObvoTix.Droid.Helpers;
using static Android.Views.ViewTreeObserver;

namespace ObvoTix.Droid.Activities.Pub
{
    /// <summary>
    /// SingleTask keeps at most one instance of this activity; a later launch reuses it.
    /// </summary>
    [Activity(Label = "Examples", Name = "obvotix.droid.activities.pub.RegStepDActivity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class RegStepDActivity : BaseActivity<ObvoTix.Core.ViewModels.Pub.RegStepDViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RegisterActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.RegStepDActivity);

            //Color del Status Bar y Barra de Navegación
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            // Looked up after SetContentView; the id must exist in this layout, or the null result
            // would throw on the next line.
            TextView helperMessage = FindViewById<TextView>(Resource.Id.btnCredencialHelp);
            helperMessage.PaintFlags = helperMessage.PaintFlags;

            this.FindViewById<ImageButton>(Resource.Id.BackLeftButton).Click += (sender, e) =>
            {
                // Leaves for the home screen rather than the previous screen.
                this.NavigateHome();
            };
        }
    }
}
