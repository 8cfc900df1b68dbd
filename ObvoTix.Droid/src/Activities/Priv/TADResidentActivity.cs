/*
 * Shows a resident screen with two tappable panels and a mail button. Tapping the resident panel
 * or the centre panel runs the matching view model command. The mail button starts a send intent
 * addressed to the centre mail taken from ActiveResident.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Graphics.Drawables;

using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          , Name = "obvotix.droid.activities.priv.TADResidentActivity")]
    public class TADResidentActivity : BaseActivity<TADResidentViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADResidentActivity";
			// Set along with LogTag before base.OnCreate, so both are in place when the base class
			// starts.
			BackToHome = true;

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.fragment_tad_resident);

			SetupToolbar(LocResources.TTL_MY_FAMILY);
			StyleHelper.FormatWindow(Window);

			var pnlResidente = FindViewById<LinearLayout>(Resource.Id.pnlResidente);
			// Handlers are only added here. Each OnCreate works on newly inflated views, so each
			// panel ends up with one handler.
			pnlResidente.Click += PnlResidente_Click;

			var pnlCentro = FindViewById<LinearLayout>(Resource.Id.pnlCenter);
			pnlCentro.Click += PnlCentro_Click;

            var btnMail = FindViewById<ImageButton>(Resource.Id.btnCenterMail);
            btnMail.Click += (s,e) => {

			                                // ExtraEmail takes a string array of recipients, and
			                                // the message/rfc822 type limits the intent to apps
			                                // that handle email messages. If no app accepts
			                                // ActionSend, StartActivity throws
			                                // ActivityNotFoundException.
			                                var email = new Intent(Android.Content.Intent.ActionSend);
			                                email.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { ViewModel.ActiveResident.CenterMail});
			                                email.SetType("message/rfc822");
			                                StartActivity(email);
			};
		}


		void PnlResidente_Click(object sender, EventArgs e)
		{
			ViewModel.ShowResidentDataCommand.Execute();
		}

		void PnlCentro_Click(object sender, EventArgs e)
		{
			ViewModel.ShowCenterCommand.Execute();
		}
    }
}
