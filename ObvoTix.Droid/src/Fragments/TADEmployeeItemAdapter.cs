/*
 * List adapter for employees. It lets the MvvmCross base bind each row to its Employee, then
 * decodes the employee's thumbnail bytes into the row image and makes links in the description
 * tappable.
 */
using Android.Widget;
using Android.OS;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.DTO;
using MvvmCross.WeakSubscription;
using Android.Views;
using Android.Graphics;
using MvvmCross.Platforms.Android.Binding.Views;
using Java.Util;
using Android.Content;
using Android.Text.Method;

namespace ObvoTix.Droid.Fragments
{
    #region TADEmployeeItemAdapter
    public class TADEmployeeItemAdapter : MvxAdapter
    {
        protected ListView _listView;

        public TADEmployeeItemAdapter(ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            _listView = listView;
        }

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            var resView = base.GetBindableView(convertView, dataContext, parent, templateId);
            // The bound item is expected to be an Employee whose Thumbnail holds encoded image
            // bytes.
            var model = dataContext as Employee;

            // The whole Thumbnail array, from offset 0 to its full length, is decoded again each
            // time a row is bound.
            resView.FindViewById<ImageView>(Resource.Id.myImg).SetImageBitmap(BitmapFactory.DecodeByteArray(model.Thumbnail, 0, model.Thumbnail.Length));
            resView.FindViewById<TextView>(Resource.Id.itemdescription).MovementMethod = LinkMovementMethod.Instance;

            return resView;
        }
    }
    #endregion
}
