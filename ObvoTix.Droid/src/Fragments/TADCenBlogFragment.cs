/*
 * Shows a blog list for a TADCenBlogViewModel in MainViewModel's content_frame, reusing the
 * cenblogview layout and its listViewBlog and txtError ids. OnCreateView sets LogTag before
 * calling the TAD base, which subscribes the view model and tracks the page. It then inflates the
 * bound layout and installs a TADBlogItemAdapter over the list.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ObvoTix.Core.DTO;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Fragments
{

    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("obvotix.droid.fragments.TADCenBlogFragment")]
    public class TADCenBlogFragment : BaseTADFragment<TADCenBlogViewModel>
	{
        protected override int FragmentId => Resource.Layout.cenblogview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;

            LogTag = "TADCenter / Blogs";

            // Called for its side effects only. LogTag is already set so the page is tracked, and
            // the returned view is dropped for the bound inflate below.
            base.OnCreateView(inflater, container, savedInstanceState);

            View mainContent = this.BindingInflate(FragmentId, null);

            var listView = mainContent.FindViewById<MvxListView>(Resource.Id.listViewBlog);
            // An empty bound list shows txtError instead of rows.
            listView.EmptyView = mainContent.FindViewById<TextView>(Resource.Id.txtError);

            listView.Adapter = new TADBlogItemAdapter(this.ViewModel, listView, this.Context, (IMvxAndroidBindingContext)this.BindingContext);

            return mainContent;
        }
    }
}
