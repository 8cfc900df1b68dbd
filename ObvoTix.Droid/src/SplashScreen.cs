/*
 * Launcher activity that shows the splash layout while MvvmCross runs Setup and starts the core
 * App.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;

namespace ObvoTix.Droid
{
    /// <summary>
    /// NoHistory keeps the splash out of the back stack, so Back does not return to it.
    /// </summary>
    [Activity(Icon = "@drawable/logosar", Theme = "@style/AppTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen :  MvxSplashScreenActivity<Setup, ObvoTix.Core.App>
    {
        public SplashScreen() : base(Resource.Layout.SplashScreen)
        {

        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

    }

}
