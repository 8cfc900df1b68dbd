/*
 * Shows the resident overview screen with the resident's photo, a panel that opens the resident's
 * data, a panel that opens the center and a button that dials the center. BackToHome is set before
 * base initialization, and each tap is forwarded to a view model command, except the call button,
 * which starts the system dialer.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Refractored.Controls;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.ResidentActivity")]
    public class ResidentActivity : BaseActivity<ResidentViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResidentActivity";
            // Set before base.OnCreate so the base activity knows about it during its own setup.
            BackToHome = true;
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ResidentView);
            SetupToolbar(LocResources.TTL_MY_FAMILY);
            StyleHelper.FormatWindow(Window);

            var photo = FindViewById<CircleImageView>(Resource.Id.ctlFoto);
            byte[] photoBytes = ViewModel.ActiveResident.GCRData.Thumbnail;
            // The whole thumbnail byte array, from offset 0, is decoded into the bitmap shown in
            // the circular photo.
            photo.SetImageBitmap(BitmapFactory.DecodeByteArray(photoBytes, 0, photoBytes.Length));

            View panelResidente = FindViewById<LinearLayout>(Resource.Id.pnlResidente);
            panelResidente.Click += PnlResidente_Click;

            View panelCentro = FindViewById<LinearLayout>(Resource.Id.pnlCentro);
            panelCentro.Click += PnlCentro_Click;


            var btnCall = (ImageButton)FindViewById(Resource.Id.btnCall);
            btnCall.Click += delegate
            {
                // ActionDial opens the dialer with the number filled in from CenterPhoneURI and
                // leaves placing the call to the user.
                Android.Net.Uri uri = Android.Net.Uri.Parse(ViewModel.ActiveResident.CenterPhoneURI);
                Intent intent = new Intent(Intent.ActionDial, uri);
                StartActivity(intent);
            };
        }

        void PnlResidente_Click(object sender, System.EventArgs e)
        {
            ViewModel.ShowResidentDataCommand.Execute();
        }
        void PnlCentro_Click(object sender, System.EventArgs e)
        {
            ViewModel.ShowCenterCommand.Execute();
        }

    }

}
