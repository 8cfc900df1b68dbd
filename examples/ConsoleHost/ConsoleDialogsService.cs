/*
 * Maps each IDialogsService request onto console output. Every ViewModel-carrying dialog goes
 * through Dialog, which prints a label and hands the ViewModel to ConsolePresenter.ShowDialog.
 * News and alerts are only printed and push nothing. The presenter is the state shared with
 * navigation: ShowInfoDialog queues the move to Home through the presenter's Post instead of
 * navigating at once.
 */
using System;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Prints alerts with their title and message; a dialog that carries a ViewModel becomes the
    /// current screen until closed with back.
    /// </summary>
    public class ConsoleDialogsService : IDialogsService
    {
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Resolved from the container, where the program registers the same instance as
        /// IMvxViewPresenter, so dialogs and navigated screens share one stack.
        /// </summary>
        private readonly ConsolePresenter _presenter;

        public ConsoleDialogsService(IMvxNavigationService navigationService, ConsolePresenter presenter)
        {
            _navigationService = navigationService;
            _presenter = presenter;
        }

        /// <summary>
        /// Detail dialogs pass no label, so Dialog prints the ViewModel's type name, for example
        /// "[dialog] ResCalDetailViewModel".
        /// </summary>
        public void ShowCalendarEventDetail(ResCalDetailViewModel viewmodel) => Dialog(viewmodel);

        public void ShowInvoiceDetail(ResBillDetailViewModel viewmodel) => Dialog(viewmodel);

        public void ShowSADInvoiceDetail(SADBillDetailViewModel viewmodel) => Dialog(viewmodel);

        public void ShowFarmaDetail(ResFarmaDetailViewModel viewmodel) => Dialog(viewmodel);

        public void ShowEmployeeDetail(CenEmpDetailViewModel viewmodel) => Dialog(viewmodel);

        public void ShowPersonalPlanDetail(ResDocsDetailViewModel viewmodel) => Dialog(viewmodel);

        /// <summary>
        /// The five legend methods all take a LegendViewModel, so only the fixed label tells them
        /// apart in the output; each pushes its ViewModel the same way.
        /// </summary>
        public void ShowEventsLegend(LegendViewModel viewmodel) => Dialog(viewmodel, "events legend");

        public void ShowMMentalLegend(LegendViewModel viewmodel) => Dialog(viewmodel, "Mini Mental legend");

        public void ShowBarthelLegend(LegendViewModel viewmodel) => Dialog(viewmodel, "Barthel legend");

        public void ShowGDSLegend(LegendViewModel viewmodel) => Dialog(viewmodel, "GDS legend");

        public void ShowGradoDepLegend(LegendViewModel viewmodel) => Dialog(viewmodel, "dependency degree legend");

        public void ShowResidentSelection(SelectResidentViewModel viewmodel) => Dialog(viewmodel);

        public void ShowReportSelection(SelectReportViewModel viewmodel) => Dialog(viewmodel);

        public void ShowCreateDone(CreateDoneViewModel viewmodel) => Dialog(viewmodel);

        public void ShowUserMessage(UserMessageViewModel viewmodel) => Dialog(viewmodel);

        public void ShowAnnouncementTemplate(AnnouncementTemplateViewModel viewmodel) => Dialog(viewmodel);

        public void ShowAnnouncementHTML(AnnouncementHTMLViewModel viewmodel) => Dialog(viewmodel);

        /// <summary>
        /// The RegStep1ViewModel and RegStepDViewModel overloads print the same labels; the
        /// caller's static argument type picks which one runs.
        /// </summary>
        public void ShowUserConditions(RegStep1ViewModel viewmodel) => Dialog(viewmodel, "conditions of use");

        public void ShowUserPrivacy(RegStep1ViewModel viewmodel) => Dialog(viewmodel, "privacy policy");

        public void ShowUserConditions(RegStepDViewModel viewmodel) => Dialog(viewmodel, "conditions of use");

        public void ShowUserPrivacy(RegStepDViewModel viewmodel) => Dialog(viewmodel, "privacy policy");

        public void ShowRegistrationResult(RegStep1ViewModel viewmodel) => Dialog(viewmodel, "registration result");

        public void ShowRegRecPwdResult(RecPwdStep1ViewModel viewmodel) => Dialog(viewmodel, "password recovery result");

        public void ShowSearchFilters(SearchCentersViewModel viewmodel) => Dialog(viewmodel, "search filters");

        public void ShowNewsDetail(SARNews sarNews)
        {
            // The null-conditional access prints empty parts instead of throwing when sarNews is
            // null. Nothing is pushed, so no back is needed to close it.
            Console.WriteLine($"[news] {sarNews?.Headline}{Environment.NewLine}{sarNews?.Text}{Environment.NewLine}{sarNews?.URLSource}");
        }

        public void ShowErrorDialog(string errmsg, Type nextmodel = null)
        {
            // Errors reuse the info path with the title "Error", so the Home rule for nextmodel
            // applies to them as well.
            ShowInfoDialog("Error", errmsg, nextmodel);
        }

        /// <summary>
        /// As on Android, closing the alert goes Home when nextmodel is HomeViewModel; here it closes
        /// once the work in hand is done.
        /// </summary>
        public void ShowInfoDialog(string title, string msg, Type nextmodel = null)
        {
            Console.WriteLine($"[{title}] {msg}");
            // Only HomeViewModel triggers navigation, and any other nextmodel is ignored. The
            // navigation is posted, so it runs after the current work on the main thread;
            // ConsolePresenter.Show then empties the stack before pushing Home.
            if (nextmodel == typeof(HomeViewModel))
                _presenter.Post(() => _navigationService.Navigate<HomeViewModel>());
        }

        private void Dialog(IMvxViewModel viewmodel, string what = null)
        {
            // A null label falls back to the ViewModel's runtime type name.
            Console.WriteLine($"[dialog] {what ?? viewmodel.GetType().Name}");
            // ShowDialog posts the push, so the dialog lands on top of whatever screen the work
            // now running ends up showing.
            _presenter.ShowDialog(viewmodel);
        }
    }
}
