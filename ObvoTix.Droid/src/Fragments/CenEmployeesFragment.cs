/*
 * Lists a centre's employees from a CenEmployeesViewModel inside MainViewModel's content_frame.
 * OnCreateView sets LogTag, calls the base step for subscription and tracking, inflates the bound
 * layout, and shows txtError when the list is empty. Rows go through EmployeeItemAdapter. It keeps
 * the MvvmCross binding for each row, then draws the employee's thumbnail from raw image bytes and
 * makes links in the education text clickable.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Android.Support.V4.App;
using Android.Support.V7.App;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using ObvoTix.Core;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Fragments
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("obvotix.droid.fragments.CenEmployeesFragment")]
    public class CenEmployeesFragment : BaseFragment<CenEmployeesViewModel>
    {
        protected override int FragmentId => Resource.Layout.cenemployeesview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;

            LogTag = "Center / Employees";

            // Called only for its side effects. The view it returns is dropped in favour of the
            // bound inflate below.
            base.OnCreateView(inflater, container, savedInstanceState);

            View mainContent = this.BindingInflate(FragmentId, null);

            var listView = mainContent.FindViewById<MvxListView>(Resource.Id.listViewEmployees);
            listView.EmptyView = mainContent.FindViewById<TextView>(Resource.Id.txtError);

            // The adapter gets the hosting Activity as its context.
            listView.Adapter = new EmployeeItemAdapter(listView, this.Activity, (IMvxAndroidBindingContext)this.BindingContext);

            return mainContent;
        }
    }

    public class EmployeeItemAdapter : MvxAdapter
    {
        protected ListView _listView;

        public EmployeeItemAdapter(ListView listView, Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
            _listView = listView;
        }

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            // The base call inflates or recycles the row and binds the Employee to it. The steps
            // below rerun on every bind, so recycled rows are set up again.
            var view = base.GetBindableView(convertView, dataContext, parent, templateId);

            // Each bound item is expected to be an Employee with non-null Thumbnail bytes, which
            // are read directly below.
            var emp = dataContext as Employee;

            ImageView imgItem = view.FindViewById<ImageView>(Resource.Id.imgItem);
            // Decodes the whole byte array (offset 0, full length). DecodeByteArray yields null
            // for bytes it cannot decode, which leaves the ImageView without an image.
            imgItem.SetImageBitmap(Android.Graphics.BitmapFactory.DecodeByteArray(emp.Thumbnail, 0, emp.Thumbnail.Length));

            var txtEducation = view.FindViewById<TextView>(Resource.Id.txtEducation);
            // LinkMovementMethod lets taps on links inside txtEducation's text open them instead
            // of being ignored.
            txtEducation.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
            return view;
        }
    }
}
