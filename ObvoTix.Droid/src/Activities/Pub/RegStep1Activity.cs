/*
 * First registration screen. It sets its tracked page name, inflates the step layout and styles
 * the window. Its close button leaves the flow for home.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples",  Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.pub.RegStep1Activity")]
    public class RegStep1Activity : BaseActivity<RegStep1ViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "RegisterActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivityReg1);
            StyleHelper.FormatWindow(Window);

            var newUser = FindViewById<TextView>(Resource.Id.newUser);
            newUser.PaintFlags = newUser.PaintFlags;

            // Close goes straight to the home view model through NavigateHome, with no
            // confirmation dialog, whatever BackToHome holds.
            FindViewById<ImageButton>(Resource.Id.btnClose).Click += (sender, e) =>
            {
                NavigateHome();
            };
        }
    }
}
