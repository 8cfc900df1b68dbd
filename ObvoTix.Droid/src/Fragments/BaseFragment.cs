/*
 * Gives fragments a ViewModel typed to a BaseRESViewModel and ties that view model's subscriptions
 * to the fragment's view lifetime. OnCreateView calls Subscribe and, when LogTag is set, reports a
 * page view through the analytics service resolved from the MvvmCross container. OnDestroyView
 * calls Unsubscribe. Subclasses set LogTag before calling base.OnCreateView, or no page is
 * tracked.
 */
using MvvmCross;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;
using MvvmCross.ViewModels;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Core.ViewModels;
using System;

using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Util;
using Android.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Fragments
{
    public abstract class BaseFragment<TViewModel> : BaseFragment
		where TViewModel : BaseRESViewModel
    {
        protected string LogTag { get; set; }

        /// <summary>
        /// Hides the base ViewModel with a typed one. The getter uses a direct cast, so a view
        /// model of any other type throws InvalidCastException.
        /// </summary>
        public new TViewModel ViewModel
        {
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.ViewModel.Subscribe();

            if (!string.IsNullOrEmpty(LogTag))
            {
                Mvx.IoCProvider.Resolve<IAnalyticsService>().Track_App_Page(LogTag);
            }

            return base.OnCreateView(inflater, container, savedInstanceState);
        }
        public override void OnDestroyView()
        {
            // Unsubscribe comes before the base teardown, mirroring Subscribe, which ran before
            // the base view was created.
            this.ViewModel.Unsubscribe();
            base.OnDestroyView();

        }
    }
}
