/*
 * Builds a modal that renders the announcement's text as an HTML page in a WebView and wraps it in
 * a plain AlertDialog with a close button.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.ViewModels.Priv;
using Android.Webkit;

namespace ObvoTix.Droid.Dialogs
{
	public class AnnouncementHTMLDialog : BaseDialog
	{
		public AnnouncementHTMLViewModel AnnouncementHTMLViewModel
		{
			get { return (AnnouncementHTMLViewModel)base.ViewModel; }
		}

		public override Dialog OnCreateDialog(Bundle savedState)
		{
			// Must come before BindingInflate, which applies the layout's bindings against this
			// context's view model.
			this.EnsureBindingContextIsSet();
			var view = this.BindingInflate(Resource.Layout.view_dialog_announcement_html, null);

			// HTML View

			var webView = (WebView)view.FindViewById(Resource.Id.WebViewTemplate);
			// Set before loading, so scripts in the announcement run on the first render.
			webView.Settings.JavaScriptEnabled = true;
			// Base and history URLs are empty. The markup is read through
			// AnnouncementHTMLViewModel, whose cast throws if the view model is of another type.
			webView.LoadDataWithBaseURL("", AnnouncementHTMLViewModel.Announcement.Text, "text/html", "UTF-8", "");


			var btnOk = view.FindViewById<ImageButton>(Resource.Id.but_close_dialog);
			if (btnOk != null)
			{
				btnOk.Click += (sender, e) =>
				{
					Dialog?.Dismiss();
				};
			}


			var builder = new AlertDialog.Builder(Activity);
			builder.SetView(view);
			return builder.Create();
		}
	}
}
