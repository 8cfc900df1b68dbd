/*
 * Shows the blog list of a CenBlogViewModel in MainViewModel's content_frame. OnCreateView clears
 * the menu flags and sets LogTag, then calls the base step that subscribes the view model and
 * tracks the page. It then inflates the bound layout, points the list's empty view at the error
 * text and installs BlogItemAdapter. That adapter keeps the standard MvvmCross row binding and
 * adds a Glide image load for each entry.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using ObvoTix.Core;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ObvoTix.Core.ViewModels.Priv;
using Com.Bumptech.Glide;

namespace ObvoTix.Droid.Fragments
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("obvotix.droid.fragments.CenBlogFragment")]
    public class CenBlogFragment : BaseFragment<CenBlogViewModel>
	{
        protected override int FragmentId => Resource.Layout.cenblogview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;

            LogTag = "Center / Blogs";

            // The returned view is discarded. This call runs only for its subscribe and analytics
            // side effects, which is why LogTag is set first.
            base.OnCreateView(inflater, container, savedInstanceState);

            View mainContent = this.BindingInflate(FragmentId, null);

            var listView = mainContent.FindViewById<MvxListView>(Resource.Id.listViewBlog);
            // When the bound list has no items, the ListView shows txtError in its place.
            listView.EmptyView = mainContent.FindViewById<TextView>(Resource.Id.txtError);

            // Replaces MvxListView's default adapter so that rows also get their images loaded.
            listView.Adapter = new BlogItemAdapter(this.ViewModel, listView, this.Context, (IMvxAndroidBindingContext)this.BindingContext);

            return mainContent;
        }
    }

    public class BlogItemAdapter : MvxAdapter
    {
        protected ListView _listView;
        protected Android.Content.Context _context;
        protected CenBlogViewModel _viewModel;

        public BlogItemAdapter(CenBlogViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
            _listView = listView;
            _context = context;
            _viewModel = viewModel;
        }

        protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            // The base call inflates or reuses a row and binds it to dataContext. The image is
            // then set on every bind, so a recycled row shows the new entry's picture.
            var view = base.GetBindableView(convertView, dataContext, parent, templateId);

            // Every item in the bound list is expected to be a BlogEntry, since URLImage is read
            // without a null check.
            var blog = dataContext as BlogEntry;

            ImageView imgItem = view.FindViewById<ImageView>(Resource.Id.imgItem);
            Glide.With(_context).Load(blog.URLImage).Into(imgItem);

            return view;
        }
    }
}
