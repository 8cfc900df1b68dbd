/*
 * List adapter for center phone rows. It lets the MvvmCross base build or reuse and bind each row,
 * then makes links in the row's description text respond to taps.
 */
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Content;
using Android.Text.Method;

namespace ObvoTix.Droid.Fragments
{
    #region CenterPhoneItemAdapter
    public class CenterPhoneItemAdapter : MvxAdapter
    {
        protected ListView _listView;

        public CenterPhoneItemAdapter(ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            _listView = listView;
        }

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            var resView = base.GetBindableView(convertView, dataContext, parent, templateId);
            // LinkMovementMethod lets taps on link spans in the description open them; it is set
            // on every bind, so recycled rows keep it.
            resView.FindViewById<TextView>(Resource.Id.itemdescription).MovementMethod = LinkMovementMethod.Instance;

            return resView;
        }
    }
    #endregion
}
