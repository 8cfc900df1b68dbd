/*
 * Shows a resident center's employees as a list inside the main view's content frame. OnCreateView
 * sets the base flags, binds the layout, and gives the list an empty-state view and an employee
 * adapter. That adapter shares the fragment's binding context, so each row binds to an Employee.
 */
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
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Fragments
{
    #region TADCenEmployeesFragment
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutContent, false)]
    [Register("obvotix.droid.fragments.TADCenEmployeesFragment")]
    public class TADCenEmployeesFragment : BaseTADFragment<TADCenEmployeesViewModel>
    {
        protected override int FragmentId => Resource.Layout.Fragment_TADCenEmployees;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;
            LogTag = "TADCenter / Employees";

            base.OnCreateView(inflater, container, savedInstanceState);
            View view = this.BindingInflate(FragmentId, null);
            var listView = view.FindViewById<MvxListView>(Resource.Id.listView);
            // ListView shows this text view in place of the list while the adapter has no items.
            listView.EmptyView = view.FindViewById<TextView>(Resource.Id.emptyList);
            // Replaces the list's adapter with one that adds thumbnails and tappable links to each
            // row; the Activity serves as the adapter's context.
            listView.Adapter = new TADEmployeeItemAdapter(listView, this.Activity, (IMvxAndroidBindingContext)this.BindingContext);        
            return view;

        }
    }
    #endregion
}
