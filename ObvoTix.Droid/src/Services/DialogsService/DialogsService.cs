/*
 * Implements the core dialog service for Android. Most Show methods create a specific dialog
 * fragment, assign it the view model passed in, and show it under a fixed tag. The host is either
 * the fragment tracked in GlobalContext.CurrentFragment or the SupportFragmentManager of the top
 * activity, which is resolved from the IoC container on each call. Info and error alerts are built
 * on the UI thread, and their OK button can navigate on. Navigation runs through the injected
 * navigation service for Home, or through the view dispatcher for other view models.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using MvvmCross.Platforms.Android;
using MvvmCross.Droid.Support.V7.AppCompat;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Fragments;
using ObvoTix.Droid.Dialogs;

namespace ObvoTix.Droid.Services.DialogsService
{
	public class DialogsService : IDialogsService
	{
		/// <summary>
		/// Injected through the constructor; only NavigateHome uses it.
		/// </summary>
		private readonly IMvxNavigationService _navigationService;

		public DialogsService(IMvxNavigationService navigationService)
		{
			_navigationService = navigationService;
		}

		public void ShowCalendarEventDetail (ResCalDetailViewModel viewmodel)
		{
		}

        public void ShowInvoiceDetail(ResBillDetailViewModel viewmodel)
        {
        }

		public void ShowSADInvoiceDetail(SADBillDetailViewModel viewmodel)
		{
		}

		public void ShowFarmaDetail (ResFarmaDetailViewModel viewmodel)
		{
		}

		/// <summary>
		/// Shows only when a current fragment is tracked, using that fragment's FragmentManager.
		/// Unlike ShowUserMessage, it has no fallback to the activity, so with no current fragment
		/// the call does nothing.
		/// </summary>
		public void ShowEmployeeDetail (CenEmpDetailViewModel viewmodel)
		{
			if (GlobalContext.CurrentFragment != null)
			{
				var DetailDialog = new CenEmpDetailFragment ();
				DetailDialog.ViewModel = viewmodel;
				DetailDialog.Show (GlobalContext.CurrentFragment.FragmentManager, "EmployeeDetail");
			}
		}

		/// <summary>
		/// Same rule as the employee detail: without a tracked current fragment, no dialog appears.
		/// </summary>
		public void ShowPersonalPlanDetail(ResDocsDetailViewModel viewmodel)
		{
			if (GlobalContext.CurrentFragment != null)
			{
				var DetailDialog = new ResDocsDetailFragment ();
				DetailDialog.ViewModel = viewmodel;
				DetailDialog.Show (GlobalContext.CurrentFragment.FragmentManager, "PersonalPlanDetail");
			}
		}

        /// <summary>
        /// The top activity is cast to MvxAppCompatActivity to reach SupportFragmentManager. The
        /// tag names the fragment inside that manager.
        /// </summary>
        public void ShowMMentalLegend(LegendViewModel viewmodel)
        {
			var MMentalLegDialog = new ResRepMMentalLegendDialog ();
			MMentalLegDialog.ViewModel = viewmodel;
			var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
			MMentalLegDialog.Show(activity.SupportFragmentManager, "MMentalLegend");
        }

        /// <summary>
        /// Same pattern as the mental legend: new dialog, view model assigned, then shown on the
        /// top activity.
        /// </summary>
        public void ShowBarthelLegend(LegendViewModel viewmodel)
        {
			var MBarthelLegDialog = new ResRepBarthelLegendDialog ();
			MBarthelLegDialog.ViewModel = viewmodel;
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            MBarthelLegDialog.Show(activity.SupportFragmentManager, "BarthelLegend");
        }

        public void ShowGDSLegend(LegendViewModel viewmodel)
        {
			var MGDSLegDialog = new ResRepGDSLegendDialog ();
			MGDSLegDialog.ViewModel = viewmodel;
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            MGDSLegDialog.Show(activity.SupportFragmentManager, "GDSLegend");
		}

        /// <summary>
        /// All the legend methods take the same LegendViewModel type; only the dialog class and tag
        /// differ.
        /// </summary>
        public void ShowEventsLegend(LegendViewModel viewmodel)
        {
            var MEvLegDialog = new ResCalEventsLegendDialog();
			MEvLegDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            MEvLegDialog.Show(activity.SupportFragmentManager, "EventsLegend");
        }

        public void ShowGradoDepLegend(LegendViewModel viewmodel)
        {
            var MMDepLegDialog = new ResRepGradoDepLegendDialog();
            MMDepLegDialog.ViewModel = viewmodel;
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            MMDepLegDialog.Show(activity.SupportFragmentManager, "GradoDepLegend");
        }

		public void ShowResidentSelection (SelectResidentViewModel viewmodel)
		{
		}

		public void ShowReportSelection (SelectReportViewModel viewmodel)
		{
		}

		/// <summary>
		/// Overload for RegStepDViewModel; the compiler picks between this and the
		/// RegStep1ViewModel overload from the view model's static type. Both show
		/// RegisterUserCondsDialog.
		/// </summary>
		public void ShowUserConditions(RegStepDViewModel viewmodel)
		{
			var UserConditionsDialog = new RegisterUserCondsDialog();
			UserConditionsDialog.ViewModel = viewmodel;

			var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
			UserConditionsDialog.Show(activity.SupportFragmentManager, "UserConditions");
		}

		/// <summary>
		/// Unlike the RegStep1ViewModel overload, this one uses RegisterSADUserPrivDialog, although
		/// both share the UserPrivacy tag.
		/// </summary>
		public void ShowUserPrivacy (RegStepDViewModel viewmodel)
		{
			var UserPrivacyDialog = new RegisterSADUserPrivDialog ();
			UserPrivacyDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            UserPrivacyDialog.Show(activity.SupportFragmentManager, "UserPrivacy");
		}

        public void ShowUserConditions(RegStep1ViewModel viewmodel)
        {
            var UserConditionsDialog = new RegisterUserCondsDialog();
            UserConditionsDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            UserConditionsDialog.Show(activity.SupportFragmentManager, "UserConditions");
        }

        /// <summary>
        /// RegStep1ViewModel flow, using RegisterUserPrivDialog.
        /// </summary>
        public void ShowUserPrivacy(RegStep1ViewModel viewmodel)
        {
            var UserPrivacyDialog = new RegisterUserPrivDialog();
            UserPrivacyDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            UserPrivacyDialog.Show(activity.SupportFragmentManager, "UserPrivacy");
        }

        /// <summary>
        /// Reuses the step-one view model, so the result dialog binds to the same state the
        /// registration form filled in.
        /// </summary>
        public void ShowRegistrationResult (RegStep1ViewModel viewmodel)
		{
			var regDoneDialog = new RegStep2Dialog();
			regDoneDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            regDoneDialog.Show(activity.SupportFragmentManager, "RegStep2");
        }

		/// <summary>
		/// Same pattern for the password recovery result, bound to the step-one view model.
		/// </summary>
		public void ShowRegRecPwdResult (RecPwdStep1ViewModel viewmodel)
		{
            var RecPwdDialog = new RecPwdStep2Dialog();
			RecPwdDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            RecPwdDialog.Show(activity.SupportFragmentManager, "RecPwdStep2");
        }

		/// <summary>
		/// The filters dialog shares SearchCentersViewModel with the search screen, so filter
		/// choices land on that view model.
		/// </summary>
		public void ShowSearchFilters (SearchCentersViewModel viewmodel)
		{
			var SearchFilters = new SearchCentersFiltersDialog ();
			SearchFilters.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            SearchFilters.Show(activity.SupportFragmentManager, "SearchFilters");
        }

        public void ShowCreateDone (CreateDoneViewModel viewmodel)
		{
			var CreateDone = new CreateDoneDialog ();
			CreateDone.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            CreateDone.Show(activity.SupportFragmentManager, "CreateDone");
        }

		/// <summary>
		/// Prefers the current fragment's manager and falls back to the top activity when no
		/// fragment is tracked, so this message always has a host to show in.
		/// </summary>
		public void ShowUserMessage(UserMessageViewModel viewmodel)
		{
			UserMessageFragment UserMessageFragment = new UserMessageFragment ();
			UserMessageFragment.ViewModel = viewmodel;

			if (GlobalContext.CurrentFragment != null)
			{
				UserMessageFragment.Show(GlobalContext.CurrentFragment.FragmentManager, "UserMessage");
			}
			else
			{
				var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
				UserMessageFragment.Show(activity.SupportFragmentManager, "UserMessage");
			}
		}

		public void ShowAnnouncementTemplate (AnnouncementTemplateViewModel viewmodel)
		{
			var AnnouncementDialog = new AnnouncementTemplateDialog ();
			AnnouncementDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            AnnouncementDialog.Show(activity.SupportFragmentManager, "AnnouncementTemplate");
        }

		public void ShowAnnouncementHTML (AnnouncementHTMLViewModel viewmodel)
		{
			var AnnouncementDialog = new AnnouncementHTMLDialog ();
			AnnouncementDialog.ViewModel = viewmodel;

            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as MvxAppCompatActivity;
            AnnouncementDialog.Show(activity.SupportFragmentManager, "AnnouncementHTML");
        }

		/// <summary>
		/// Hands URLSource to the system as a view intent, so another app such as a browser opens
		/// the news item. It is started from the activity context.
		/// </summary>
		public void ShowNewsDetail (SARNews sarNews)
		{
			Android.Net.Uri uri = Android.Net.Uri.Parse (sarNews.URLSource);
			Intent intent = new Intent (Intent.ActionView, uri);
			var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
			activity.StartActivity (intent);
		}

		/// <summary>
		/// Same as an info dialog titled Error, including the optional navigation when OK is
		/// pressed.
		/// </summary>
		public void ShowErrorDialog(string errmsg, Type nextmodel = null)
		{
			this.ShowInfoDialog("Error", errmsg, nextmodel);
		}

        public void ShowInfoDialog (string title, string msg, Type nextmodel = null)
        {
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            // Posting to the UI thread allows callers on background threads. The alert is tied to
            // the activity that was on top when the call was made.
            activity.RunOnUiThread(() =>
            {
                var builder = new AlertDialog.Builder(activity);
                builder.SetTitle(title);
                builder.SetMessage(msg);
                builder.SetPositiveButton("OK", (senderAlert, args) => {

                    // Only HomeViewModel and BaseRESViewModel or a subclass of it cause navigation;
                    // any other type just closes the alert.
                    if (nextmodel != null)
					{
						// For example, nextmodel typeof(HomeViewModel) calls NavigateHome, while a
						// subclass of BaseRESViewModel calls NavigateToModel.
						if (nextmodel == typeof(HomeViewModel))
						{
							this.NavigateHome();
						}
						else if (typeof(BaseRESViewModel).IsAssignableFrom(nextmodel))
						{
							this.NavigateToModel(nextmodel);
						}
					}

                });

                builder.Create().Show();
            });
        }

		/// <summary>
		/// Navigates to HomeViewModel with a bundle whose only entry is the NAV_POPBACK_HINT key
		/// with an empty value.
		/// </summary>
		public void NavigateHome ()
		{
			Dictionary<string, string> dicBack = new Dictionary<string, string>();
			dicBack.Add(Constants.NAV_POPBACK_HINT, "");
			_navigationService.Navigate<HomeViewModel>(new MvxBundle(dicBack));
		}

		/// <summary>
		/// Skips the navigation service and asks the view dispatcher to show a default request for
		/// the given type, so no parameters reach the target view model.
		/// </summary>
		public void NavigateToModel(Type nextmodel)
		{
			var navigator = Mvx.IoCProvider.Resolve<IMvxViewDispatcher>();

			navigator.ShowViewModel(MvxViewModelRequest.GetDefaultRequest(nextmodel));
		}
	}
}
