/*
 * Shows a resident center's details inside the main view's content frame. After binding the
 * layout, OnCreateView defines showCenter to fill the view from ViewModel.ResidentCenter. It runs
 * showCenter once and again whenever that property changes. showCenter loads the center image,
 * hooks the web and email buttons, and rebuilds one row per phone. The two click handlers read the
 * current center when tapped, so they follow later updates.
 */
using System;

using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Widget;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Graphics;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.DTO;
using Android.Content;
using Android.Runtime;
using Android.Text.Method;
using Android.Media;
using Android.Net;
using ObvoTix.Droid.Helpers;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Fragments
{
    #region TADCenDataFragment
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutContent, false)]
    [Register("obvotix.droid.fragments.TADCenDataFragment")]
    public class TADCenDataFragment : BaseTADFragment<TADCenDataViewModel>
    {
        protected override int FragmentId => Resource.Layout.Fragment_TADCenData;
        /// <summary>
        /// Kept in a field so the listener stays referenced for as long as the fragment.
        /// </summary>
        private MvxPropertyChangedListener _modelListener;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Set before base.OnCreateView so the base fragment sees them during its setup.
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;
            LogTag = "TADCenter / Data";

            base.OnCreateView(inflater, container, savedInstanceState);
            View view = this.BindingInflate(FragmentId, null);
            Action showCenter = () =>
                    {
                        // Only the image waits for a center; a null center shows no phones.
                        if (ViewModel.ResidentCenter != null)
                        {
                            ImageView img = view.FindViewById<ImageView>(Resource.Id.myImg);
                            Glide.With(Activity.ApplicationContext).Load(ViewModel.ResidentCenter.URLImage).Into(img);
                        }
                        LinearLayout btnWeb = view.FindViewById<LinearLayout>(Resource.Id.btnWeb);
                        // Removing before adding keeps exactly one handler on each button, however
                        // many times showCenter runs.
                        btnWeb.Click -= BtnWeb_Click;
                        btnWeb.Click += BtnWeb_Click;
                        LinearLayout btnEmail = view.FindViewById<LinearLayout>(Resource.Id.btnEmail);
                        btnEmail.Click -= BtnEmail_Click;
                        btnEmail.Click += BtnEmail_Click;

                        LinearLayout phonesLayout = view.FindViewById<LinearLayout>(Resource.Id.phonesLayout);
                        int i = 0;
                        // The rows of the previous center are cleared first, so a center update
                        // does not add the phones again.
                        phonesLayout.RemoveAllViews();
                        // Row colors alternate by position among added rows: phones 0 and 2 get
                        // white, phone 1 gets bgBlueLight.
                        foreach (CenterPhone centerPhone in ViewModel.ResidentCenter?.CenterPhones ?? new CenterPhone[0])
                        {
                            View phoneRow = this.BindingInflate(Resource.Layout.TADPhoneItem, null);
                            // A row that fails to inflate is skipped without advancing i, so the
                            // alternation continues over the rows actually shown.
                            if (phoneRow != null)
                            {
                                if (i % 2 == 0)
                                {
                                    phoneRow.SetBackgroundColor(Color.White);
                                }
                                else
                                {
                                    phoneRow.SetBackgroundColor(new Color(ContextCompat.GetColor(Activity, Resource.Color.bgBlueLight)));
                                }

                                phoneRow.FindViewById<TextView>(Resource.Id.phoneLabel).Text = centerPhone.Name;
                                // The phone URL is turned into a formatted link, and
                                // LinkMovementMethod makes it tappable.
                                phoneRow.FindViewById<TextView>(Resource.Id.phoneValue).TextFormatted = TextHelper.GetFormattedURL(centerPhone.PhoneURL);
                                phoneRow.FindViewById<TextView>(Resource.Id.phoneValue).MovementMethod = LinkMovementMethod.Instance;

                                phonesLayout.AddView(phoneRow);
                                i++;
                            }
                        }
                    };
            // Listen runs showCenter on every change of ResidentCenter.
            _modelListener = new MvxPropertyChangedListener(this.ViewModel)
                    .Listen(() => ViewModel.ResidentCenter, showCenter);
        // Runs now for a view made again over a center already loaded, and on every change after.
        showCenter();
        return view;
        }

        private void BtnWeb_Click(object sender, System.EventArgs e)
        {
            // Uses the center loaded at tap time, as given, for an ACTION_VIEW intent.
            Android.Net.Uri uri = Android.Net.Uri.Parse(ViewModel.ResidentCenter.Web);
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }
        private void BtnEmail_Click(object sender, System.EventArgs e)
        {
            // Addresses the current center's email, with the rfc822 type so email apps handle it.
            var intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraEmail, new String[] { ViewModel.ResidentCenter.Email });
            intent.SetType("message/rfc822");
            StartActivity(intent);
        }
    }
    #endregion
}
