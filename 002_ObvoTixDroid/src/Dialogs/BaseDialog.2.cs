using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.ViewModels;

namespace ObvoTix.Droid.Dialogs
{
	/// <summary>
	/// Re-exposes ViewModel as IMvxViewModel with a setter, so subclasses can cast it to their own
	/// type.
	/// </summary>
	public class BaseDialog : MvxDialogFragment
	{
		public new IMvxViewModel ViewModel
		{
			get { return base.ViewModel; }
			set { base.ViewModel = value; }
		}
	}
}
