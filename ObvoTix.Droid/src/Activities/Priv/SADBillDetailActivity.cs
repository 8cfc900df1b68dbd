/*
 * Opens the detail screen for a single contribution. After the base activity starts, it inflates
 * the detail layout, sets a fixed Spanish toolbar title and applies the shared window styling,
 * with no further wiring here.
 */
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

using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          ,  Name = "obvotix.droid.activities.priv.SADBillDetailActivity")]
    public class SADBillDetailActivity : BaseActivity<SADBillDetailViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "SADBillDetailActivity";

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.fragment_sad_bill_detail);

            // The title is a string literal rather than a LocResources entry, so it stays the same
            // whatever the device language.
            SetupToolbar("Detalle aportación");
            StyleHelper.FormatWindow(Window);


		}
	}
}
