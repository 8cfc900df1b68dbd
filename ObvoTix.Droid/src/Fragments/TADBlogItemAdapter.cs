/*
 * List adapter for blog entries. It lets the MvvmCross base bind each row to its BlogEntry, then
 * loads the entry's image from its URL into the row with Glide. The view model and list view are
 * kept in fields from the constructor.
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
using ObvoTix.Droid.Helpers;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace ObvoTix.Droid.Fragments
{
    #region TADBlogItemAdapter
    public class TADBlogItemAdapter : MvxAdapter
    {
        protected ListView _listView;
        protected Context _context;
        protected TADCenBlogViewModel _viewModel;

        public TADBlogItemAdapter(TADCenBlogViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
        {
            _listView = listView;
            _context = context;
            _viewModel = viewModel;
        }

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            var resView = base.GetBindableView(convertView, dataContext, parent, templateId);
            // The bound item is expected to be a BlogEntry; its URLImage is read right below.
            var model = dataContext as BlogEntry;

            var imgView = resView.FindViewById<ImageView>(Resource.Id.myImg);
            // Glide loads in the background; binding a new load to the same ImageView replaces the
            // earlier request, so a recycled row does not keep the previous entry's image.
            Glide.With(_context).Load(model.URLImage).Into(imgView);

            return resView;
        }
    }
    #endregion
}
