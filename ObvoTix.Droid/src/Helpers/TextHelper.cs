/*
 * Converts HTML into styled text using the overload that suits the OS level, and hides the soft
 * keyboard for whichever activity is on top.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MvvmCross;
using MvvmCross.Droid.Support.Fragment;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using ObvoTix.Core.Globals;
using MvvmCross.Droid.Support.V7.AppCompat;

namespace ObvoTix.Droid.Helpers
{
	public static class TextHelper
	{

		public static Java.Lang.ICharSequence GetFormattedURL(string url)
		{
			// API 24 and later take the flags overload; legacy mode keeps the block spacing of the
			// older single-argument call.
			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N)
			{
				return Android.Text.Html.FromHtml (url, Android.Text.FromHtmlOptions.ModeLegacy);
			}

			return Android.Text.Html.FromHtml (url);
		}

		public static void HideKeyboard()
		{
			// Resolves the top activity at call time, so the keyboard belongs to whatever screen
			// is in front.
			var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;

			InputMethodManager inputManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

			View view = activity.CurrentFocus;
			// With no focused view there is no window token to pass, so nothing is hidden.
			if(view != null)
			{
				inputManager.HideSoftInputFromWindow (view.WindowToken, HideSoftInputFlags.None);
			}
		}
	}
}
