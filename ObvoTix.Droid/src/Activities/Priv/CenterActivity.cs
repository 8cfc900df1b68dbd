/*
 * Shows a center's information as swipeable tabs under a toolbar titled with the localized
 * center-information text. OnCreate builds the window and then calls UpdateTabVisibility, which
 * asks GenerateVisibleFragments which pages to show, attaches them to the ViewPager and mirrors
 * them in the TabLayout. The tab set depends on the view model, so the blog tab appears only when
 * the center has blogs.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Support.V4;
using MvvmCross.ViewModels;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Fragments;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.CenterActivity")]
    public class CenterActivity : BaseActivity<CenterViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Assigned before base.OnCreate so the tag is already set while the base activity
            // initializes.
            LogTag = "CenterActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CenterView);
            SetupToolbar(LocResources.TTL_CENTER_INFORMATION);
            StyleHelper.FormatWindow(Window);

            UpdateTabVisibility();
        }

        protected void UpdateTabVisibility()
        {
            // Without a view model there is nothing to decide the tabs from, so the pager and tabs
            // are left empty.
            if (ViewModel != null)
            {
                var viewPager = FindViewById<ViewPager>(Resource.Id.pager);
                if (viewPager != null)
                {
                    // The adapter gets one page per MvxViewPagerFragmentInfo, in list order, so
                    // the tab order follows GenerateVisibleFragments.
                    viewPager.Adapter = new MvxCachingFragmentStatePagerAdapter(this, SupportFragmentManager, GenerateVisibleFragments());
                    // A limit of 5 pages on each side is more than the two or three tabs built
                    // here, so every page stays loaded once created.
                    viewPager.OffscreenPageLimit = 5;
                }

                // SetupWithViewPager creates one tab for each adapter page, using the page titles.
                var tabs = FindViewById<TabLayout>(Resource.Id.tabs);
                tabs.SetupWithViewPager(viewPager);
                // The TabLayout's first child is the strip holding the tab views; giving each a
                // weight of 1 splits the width evenly, e.g. three tabs each take one third.
                var hiddenViewGroup = (ViewGroup)tabs.GetChildAt(0);
                for (var i = 0; i < tabs.TabCount; i++)
                {
                    var subView = hiddenViewGroup.GetChildAt(i);
                    ((LinearLayout.LayoutParams)subView.LayoutParameters).Weight = 1f;
                }
            }
        }

        /// <summary>
        /// Returns two or three pages in fixed order: Data, Blog only when CenterHasBlogs is true,
        /// then Team.
        /// </summary>
        protected List<MvxViewPagerFragmentInfo> GenerateVisibleFragments()
        {
            var fragments = new List<MvxViewPagerFragmentInfo>();
            fragments.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_CENTER_DATA, "Data", typeof(CenDataFragment), new MvxViewModelRequest(typeof(Core.ViewModels.Priv.CenDataViewModel))));

            if (ViewModel.CenterHasBlogs())
                fragments.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_CENTER_BLOG, "Blog", typeof(CenBlogFragment), new MvxViewModelRequest(typeof(Core.ViewModels.Priv.CenBlogViewModel))));


            fragments.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_EMPLOYEES, "Team", typeof(CenEmployeesFragment), new MvxViewModelRequest(typeof(Core.ViewModels.Priv.CenEmployeesViewModel))));
            return fragments;
        }


    }
}
