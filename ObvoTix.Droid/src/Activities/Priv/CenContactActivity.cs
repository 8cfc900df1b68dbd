/*
 * Shows a resident center's contact screen and turns three image buttons into hand-offs to other
 * apps. The location button opens a map view of the center's location URI, the phone button opens
 * the dialer with its phone URI, and the email button opens an email composer addressed to its
 * email. Each handler reads ViewModel.ResidentCenter when the button is tapped, so the values
 * current at that moment are used.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using System;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.CenContactActivity")]
    public class CenContactActivity : BaseActivity<CenContactViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "CenContactActivity";
            // Set before base.OnCreate so the flag is already in place when the base class runs
            // its own creation logic.
            BackToHome = true;
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.activity_centercontact);

            SetupToolbar(LocResources.TTL_CONTACT_US);
            StyleHelper.FormatWindow(Window);

            var btnLocation = FindViewById<ImageButton>(Resource.Id.btnLocation);
            // Removing the handler before adding it keeps it attached at most once to this button,
            // even if this code runs again.
            btnLocation.Click -= this.BtnLocation_Click;
            btnLocation.Click += this.BtnLocation_Click;

            var btnPhone = FindViewById<ImageButton>(Resource.Id.btnPhone);
            btnPhone.Click -= this.BtnPhone_Click;
            btnPhone.Click += this.BtnPhone_Click;

            var btnEmail = FindViewById<ImageButton>(Resource.Id.btnEmail);
            btnEmail.Click -= this.BtnEmail_Click;
            btnEmail.Click += this.BtnEmail_Click;
        }

        void BtnLocation_Click(object sender, EventArgs e)
        {
            var geoUri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.LocationMapURI);
            var intent = new Intent(Intent.ActionView, geoUri);
            StartActivity(intent);
        }

        void BtnPhone_Click(object sender, EventArgs e)
        {
            var callUri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.PhoneURI);
            // ActionDial opens the dialer with the number filled in; the user still has to place
            // the call.
            var intent = new Intent(Intent.ActionDial, callUri);
            StartActivity(intent);
        }

        void BtnEmail_Click(object sender, EventArgs e)
        {
            var emailIntent = new Intent(Intent.ActionSend);
            emailIntent.PutExtra(Intent.ExtraEmail, new string[] { ViewModel.ResidentCenter.Email });
            // The message/rfc822 type limits the chooser to apps that handle email; ExtraEmail
            // takes an array, here holding one recipient.
            emailIntent.SetType("message/rfc822");
            StartActivity(emailIntent);
        }
    }
}
