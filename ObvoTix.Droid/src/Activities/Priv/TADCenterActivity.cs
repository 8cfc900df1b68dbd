/*
 * Shows a centre's information as swipeable tabs. OnCreate sets the layout and toolbar, then
 * UpdateTabVisibility builds a pager adapter from GenerateVisibleFragments and ties the tab strip
 * to the pager. The fragment list always holds the data and team pages. It inserts a news page
 * between them only when the view model says the centre has blogs, so there are two or three tabs.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Fragments;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
              , LaunchMode = LaunchMode.SingleTop
              , Name = "obvotix.droid.activities.priv.TADCenterActivity")]
    public class TADCenterActivity : BaseActivity<TADCenterViewModel>
	{		
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADCenterActivity";

			base.OnCreate(bundle);

			SetContentView(Resource.Layout.fragment_tad_center);

            SetupToolbar(LocResources.LBL_SERVICE_INFO);
            StyleHelper.FormatWindow(Window);

            UpdateTabVisibility();
		}

		protected void UpdateTabVisibility()
		{
			// Nothing is built without a view model, because GenerateVisibleFragments queries it.
			if (this.ViewModel != null)
			{               
				var viewPager = FindViewById<ViewPager>(Resource.Id.tadcen_viewpager);
				if (viewPager != null)
				{

					// Each entry from GenerateVisibleFragments gives one page its title, its tag,
					// its fragment type and the view model request used to create it.
					var adapter = new MvxCachingFragmentStatePagerAdapter(
						this, SupportFragmentManager, GenerateVisibleFragments());

                    viewPager.Adapter = adapter;
					// There are at most three pages, so a limit of five off-screen neighbours
					// keeps every page alive and swiping never recreates a tab's fragment.
					viewPager.OffscreenPageLimit = 5;
				}

				var tabLayout = FindViewById<TabLayout>(Resource.Id.tadcen_tabs);
				tabLayout.SetupWithViewPager(viewPager);

				// The tab strip is taken as the TabLayout's first child, and each tab view inside
				// it gets weight 1 so the tabs share the width equally; three tabs take a third
				// each. This relies on TabLayout's internal child layout using LinearLayout
				// params.
				var slidingTabStrip = (ViewGroup)tabLayout.GetChildAt(0);
				for (var i = 0; i < tabLayout.TabCount; i++)
				{
					var layoutParams = (LinearLayout.LayoutParams)slidingTabStrip.GetChildAt(i).LayoutParameters;					
					layoutParams.Weight = 1;
				}
			}


		}

		protected List<MvxViewPagerFragmentInfo> GenerateVisibleFragments()
		{
			var result = new List<MvxViewPagerFragmentInfo>();
			result.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_CENTER_DATA, "Data", typeof(TADCenDataFragment), new MvxViewModelRequest(typeof(TADCenDataViewModel))));
			// The blog tab goes in the middle only when CenterHasBlogs is true, making the list
			// two or three pages long.
			if(ViewModel.CenterHasBlogs())
				result.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_NEWS, "Blog", typeof(TADCenBlogFragment), new MvxViewModelRequest(typeof(TADCenBlogViewModel))));
			result.Add(new MvxViewPagerFragmentInfo(LocResources.TTL_EMPLOYEES, "Team", typeof(TADCenEmployeesFragment), new MvxViewModelRequest(typeof(TADCenEmployeesViewModel))));
			return result;
		}
	}
}
