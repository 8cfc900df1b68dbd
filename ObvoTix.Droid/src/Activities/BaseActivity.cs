/*
 * Base for the app's MvvmCross activities, adding page tracking, a shared current-activity
 * pointer, toolbar setup and back handling. A subclass sets LogTag, and BackToHome if it wants it,
 * before base.OnCreate, then calls SetupToolbar after inflating its layout. OnResume stores the
 * activity in GlobalContext.CurrentActivity and reports LogTag to analytics. OnPause, OnStop and
 * OnDestroy release that pointer only while it still refers to this activity. The back button and
 * the toolbar's up arrow share one path.
 */
using System;
using Android.Util;
using Android.Views;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;
using Android.OS;
using MvvmCross;
using ObvoTix.Core.Services.AnalyticsService;
using MvvmCross.Navigation;
using ObvoTix.Core.ViewModels.Pub;
using MvvmCross.IoC;
using Android.Content;
using Android.Views.InputMethods;
using Android.App;
using System.Collections.Generic;
using ObvoTix.Core.Helpers;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities
{
    public abstract class BaseActivity<T> : MvxAppCompatActivity<T> where T : class, IMvxViewModel
    {
        /// <summary>
        /// Page name sent to analytics on each resume; subclasses assign it before base.OnCreate so
        /// it is set by the first OnResume.
        /// </summary>
        protected string LogTag { get; set; }
        /// <summary>
        /// When true, back asks the user to confirm leaving before going home instead of running
        /// the normal back behavior.
        /// </summary>
        protected bool BackToHome { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);           
        }

        protected void SetupToolbar(string title)
        {
            // A layout without this toolbar id leaves the action bar unset, but the window is
            // still styled at the end.
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            if (toolbar != null)
            {
                SetSupportActionBar(toolbar);
                if (SupportActionBar != null)
                {
                    SupportActionBar.Title = title;
                    // The up arrow enabled here arrives in OnOptionsItemSelected as
                    // Android.Resource.Id.Home.
                    SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                }
            }
            StyleHelper.FormatWindow(Window);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {          
            if (item.ItemId == Android.Resource.Id.Home)
                OnBackPressed();
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            GlobalContext.CurrentActivity = this;
            // Resolved on every resume, so the analytics service must be in the IoC container
            // before any activity resumes.
            Mvx.IoCProvider.Resolve<IAnalyticsService>().Track_App_Page(LogTag);
        }

        protected override void OnPause()
        {
            ClearReferences();
            base.OnPause();
        }

        protected override void OnStop()
        {
            ClearReferences();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ClearReferences();
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            if (BackToHome)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Aviso");
                alert.SetMessage("¿Desea usted salir de la aplicación BraroRel?");
                alert.SetPositiveButton("Aceptar", (sender, e) =>
                {
                    NavigateHome();
                });
                // Cancel only closes the dialog and leaves the activity open.
                alert.SetNegativeButton("Cancelar", (sender, e) =>
                {
                });

                alert.Show();
            } else
            {
                base.OnBackPressed();
            }
        }

        public void NavigateHome()
        {
            IMvxNavigationService _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
            // The presentation bundle carries a single entry keyed by Constants.NAV_POPBACK_HINT
            // along with the navigation to HomeViewModel.
            var dic = new Dictionary<string, string>() { { Constants.NAV_POPBACK_HINT, "" } };
            var mvxbundle = new MvvmCross.ViewModels.MvxBundle(dic);
            _navigationService.Navigate<HomeViewModel>(mvxbundle);
        }

        private void ClearReferences()
        {
            // This check stops an activity that pauses or stops after a newer one has resumed from
            // clearing the newer one's entry.
            if (this.Equals(GlobalContext.CurrentActivity))
                GlobalContext.CurrentActivity = null;
        }

    }

}
