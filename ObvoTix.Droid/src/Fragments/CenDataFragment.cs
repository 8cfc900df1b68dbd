/*
 * Shows the details of the view model's ResidentCenter. Its location, web, phone and email rows
 * become buttons that hand off to other apps through intents. OnCreateView runs the base subscribe
 * and tracking step and inflates the bound layout. It then builds a callback that loads the centre
 * image with Glide and attaches the click handlers, and registers an MvxPropertyChangedListener
 * that reruns the callback when ResidentCenter changes. Each handler reads ResidentCenter at click
 * time, so it acts on whichever centre is current.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Android.Support.V4.App;
using Android.Support.V7.App;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ObvoTix.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using MvvmCross.Platforms.Android.Views.Base;
using MvvmCross.Platforms.Android.Views;
using Android.Support.V4.Content;
using ObvoTix.Core;
using MvvmCross;
using MvvmCross.ViewModels;

namespace ObvoTix.Droid.Fragments
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("obvotix.droid.fragments.CenDataFragment")]
    public class CenDataFragment : BaseFragment<CenDataViewModel>
	{
        protected override int FragmentId => Resource.Layout.cendataview;

        MvxPropertyChangedListener _modelListener = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;

            LogTag = "Center / Data";

            base.OnCreateView(inflater, container, savedInstanceState);

            View mainContent = this.BindingInflate(FragmentId, null);

            // Held in a field so the listener stays referenced while the fragment lives. The
            // callback runs now, for a view made again over a centre already loaded, and again on
            // every ResidentCenter change.
            Action showCenter = () =>
                {
                    // Only the image needs a centre. The buttons are wired even while
                    // ResidentCenter is null.
                    if (ViewModel.ResidentCenter != null)
                    {
                        var imgCenter = mainContent.FindViewById<ImageView>(Resource.Id.imgCenter1);
                        // Glide is given the application context, so this load follows the
                        // application's lifecycle rather than the fragment's.
                        Glide.With(this.Activity.ApplicationContext).Load(ViewModel.ResidentCenter.URLImage).Into(imgCenter);
                    }

                    var btnLocation = mainContent.FindViewById<ImageButton>(Resource.Id.btnOutLocation);
                    // Removing before adding keeps exactly one subscription per button across
                    // reruns. Without the removal, three ResidentCenter changes would make one
                    // click start the intent three times.
                    btnLocation.Click -= BtnLocation_Click;
                    btnLocation.Click += BtnLocation_Click;

                    var btnOutWeb = mainContent.FindViewById<RelativeLayout>(Resource.Id.relOutWeb);
                    btnOutWeb.Click -= BtnWeb_Click;
                    btnOutWeb.Click += BtnWeb_Click;

                    var btnOutPhone = mainContent.FindViewById<RelativeLayout>(Resource.Id.relOutPhone);
			        btnOutPhone.Click -= BtnPhone_Click;
                    btnOutPhone.Click += BtnPhone_Click;

                    var btnOutEmail = mainContent.FindViewById<RelativeLayout>(Resource.Id.relOutEmail);
                    btnOutEmail.Click -= BtnEmail_Click;
                    btnOutEmail.Click += BtnEmail_Click;
                };
            // Listens only for ResidentCenter. Changes to other properties do not rerun the
            // callback.
            _modelListener = new MvxPropertyChangedListener(ViewModel)
                .Listen(() => ViewModel.ResidentCenter, showCenter);
            showCenter();

            return mainContent;
        }

        #region Custom Methods

        private void BtnLocation_Click(object sender, EventArgs e)
        {
            // LocationMapURI is parsed as given and opened with ActionView, so the system picks an
            // app that handles its scheme.
            var uri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.LocationMapURI);
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        private void BtnWeb_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.Web);
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        private void BtnPhone_Click(object sender, EventArgs e)
        {
            var uri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.PhoneURI);
            // ActionDial opens the dialler with the number filled in but does not place the call,
            // so no call permission is involved.
            var intent = new Intent(Intent.ActionDial, uri);
            this.StartActivity(intent);
        }

        private void BtnEmail_Click(object sender, EventArgs e)
		{
            // ActionSend with the message/rfc822 type targets apps that send email. ExtraEmail
            // takes an array, here holding the single centre address as the recipient.
            Intent emailIntent = new Intent(Intent.ActionSend);
            emailIntent.PutExtra(Intent.ExtraEmail, new string[] { ViewModel.ResidentCenter.Email });
            emailIntent.SetType("message/rfc822");
            this.StartActivity(emailIntent);
		}

        #endregion
    }
}
