/*
 * Contact screen that wires each button and icon to an Android intent. The call button opens the
 * dialer, the email button starts a send intent, and each social network icon opens its page.
 * LogTag is set before base setup so resume tracking reports this page. The toolbar gets a
 * localized title and an up arrow.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Pub;
using Android.Net;
using Android.Content;
using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples",  Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.pub.ContactUsActivity")]
    public class ContactUsActivity : BaseActivity<ContactUsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ContactUsActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivityContactUs);
            // The up arrow added here follows BaseActivity's back handling.
            SetupToolbar(LocResources.TTL_CONTACT_US);
            StyleHelper.FormatWindow(Window);

            FindViewById<Button>(Resource.Id.btnCall).Click += (sender, e) =>
            {
                // ACTION_DIAL opens the dialer with the number filled in and leaves placing the
                // call to the user.
                var uri = Android.Net.Uri.Parse("tel:900000000");
                Intent intent = new Intent(Intent.ActionDial, uri);
                StartActivity(intent);
            };

            FindViewById<Button>(Resource.Id.btnEmail).Click += (sender, e) =>
            {
                var intent = new Intent(Intent.ActionSend);
                // The recipient goes in as a one-element array, the form ExtraEmail expects.
                intent.PutExtra(Intent.ExtraEmail, new String[] { "info@carecenter.example" });
                // The message/rfc822 type asks Android for apps that handle email.
                intent.SetType("message/rfc822");
                StartActivity(intent);
            };

            FindViewById<ImageView>(Resource.Id.imgFB).Click += (sender, e) =>
            {
                // Each icon handler below follows this pattern: ACTION_VIEW on a fixed web
                // address, so a browser or a matching app opens the page.
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://www.facebook.com/examplecare");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            FindViewById<ImageView>(Resource.Id.imgG).Click += (sender, e) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://plus.google.com/+ExampleCare");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            FindViewById<ImageView>(Resource.Id.imgIN).Click += (sender, e) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://www.linkedin.com/company/examplecare/");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            FindViewById<ImageView>(Resource.Id.imgTW).Click += (sender, e) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://twitter.com/examplecare");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            FindViewById<ImageView>(Resource.Id.imgYT).Click += (sender, e) =>
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://www.youtube.com/c/ExampleCare");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
        }
    }
}
