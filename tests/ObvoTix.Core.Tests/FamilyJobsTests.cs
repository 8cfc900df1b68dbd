/*
 * Drives the family user's pages against the test API server. This covers the sign-in dialogs for
 * welcome and announcement, switching residents, the centre pages, calendar, invoices, plans,
 * reports, medication, belongings and visits, the request, settings and user-data forms, and
 * failure paths for an unknown session and an unreachable server. SignInToMenu is the common
 * start, and OpenResidentMenu goes from there to the resident's data menu. Tests read and change
 * static state (AppSession and HttpService.BaseUrl) to reach dialogs and error handling, and
 * several switch the active resident back to the first one before they end.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.HttpService;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using Xunit;

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// The family (RES) user's jobs, from the sign-in of familia (residents Carmen and Antonio).
    /// </summary>
    public class FamilyJobsTests : AppTest
    {
        public FamilyJobsTests(ApiServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// SignIn&lt;object&gt; accepts whichever page the sign-in lands on, and BackTo then
        /// returns to the main menu.
        /// </summary>
        private MenuViewModel SignInToMenu()
        {
            SignIn<object>("familia", "Familia2024");
            return BackTo<MenuViewModel>();
        }

        private ResMenuViewModel OpenResidentMenu()
        {
            SignInToMenu();
            // Going back from the menu reaches the resident page, where ShowResidentDataCommand
            // opens the resident's data menu.
            Type<ResidentViewModel>("back");
            return Type<ResMenuViewModel>("do ShowResidentDataCommand");
        }

        [Fact]
        public void PendingWelcomeShowsTheWelcomeMessageAndIsStoredAsShown()
        {
            SignIn<object>("familia", "Familia2024");
            // Stops at the main page before the menu opens, so the welcome flag can be set before
            // ShowMenu reads it.
            BackTo<MainViewModel>();
            AppSession.LoggedUser.ShowWelcome = SFUserAccount.WELCOME_YES;

            var welcome = Type<UserMessageViewModel>("call ShowMenu");

            Assert.StartsWith("Le damos la bienvenida", welcome.Message);
            // Showing the welcome switches the flag from WELCOME_YES to WELCOME_DONE.
            Assert.Equal(SFUserAccount.WELCOME_DONE, AppSession.LoggedUser.ShowWelcome);
            Type<HomeViewModel>("call NavigateToHome");
            SignIn<object>("familia", "Familia2024");
            // A second sign-in reads the flag back as done.
            Assert.Equal(SFUserAccount.WELCOME_DONE, AppSession.LoggedUser.ShowWelcome);
        }

        [Fact]
        public void PendingAnnouncementShowsInItsDialogOverTheMenuOnce()
        {
            SignIn<object>("familia", "Familia2024");
            BackTo<MainViewModel>();
            // The welcome is marked done so that the announcement is the first dialog; type "H"
            // opens the HTML dialog.
            AppSession.LoggedUser.ShowWelcome = SFUserAccount.WELCOME_DONE;
            AppSession.LoggedUser.Announcement = new Announcement { ID = 99, AnnouncementType = "H", Text = "<p>Horario de visitas</p>" };

            var dialog = Type<AnnouncementHTMLViewModel>("call ShowMenu");

            Assert.Equal("<p>Horario de visitas</p>", dialog.Announcement.Text);
            Assert.IsType<MenuViewModel>(Type<object>("back"));
            // GoToFamily now opens the selection with no dialog, so the announcement was shown
            // only once.
            Assert.IsType<SelectResidentViewModel>(Type<object>("call GoToFamily"));
        }

        [Fact]
        public void AnnouncementWaitsBehindTheWelcomeUntilTheFamilySelection()
        {
            SignIn<object>("familia", "Familia2024");
            BackTo<MainViewModel>();
            AppSession.LoggedUser.ShowWelcome = SFUserAccount.WELCOME_YES;
            AppSession.LoggedUser.Announcement = new Announcement { ID = 99, AnnouncementType = "P", Text = "Nuevo horario" };

            // With both pending, ShowMenu shows only the welcome; the announcement waits until the
            // family selection is opened.
            Type<UserMessageViewModel>("call ShowMenu");
            var dialog = Type<AnnouncementTemplateViewModel>("back", "call GoToFamily");

            Assert.Equal("Nuevo horario", dialog.Announcement.Text);
            // After the dialog is closed, GoToFamily goes straight to the selection.
            Assert.IsType<SelectResidentViewModel>(Type<object>("back", "back", "call GoToFamily"));
        }

        [Fact]
        public void SwitchingResidentOpensItsMenuAndReloadsTheOpenCalendar()
        {
            OpenResidentMenu();
            // Opens the calendar for the first resident before switching, so the test can check
            // that this same view reloads.
            var calendar = Type<ResCalendarViewModel>("do ShowAgendaCommand");
            Type<object>("call GoToFamily");
            BackTo<SelectResidentViewModel>();

            var menu = Type<ResMenuViewModel>("set SearchString antonio", "do SelectResidentCommand @FilteredResidents[0]");

            Assert.Equal("001RES0002", menu.ActiveResident.ID);
            // Backing out twice returns to the very calendar instance opened before the switch.
            Assert.Same(calendar, Type<ResCalendarViewModel>("back", "back"));
            Assert.NotEmpty(calendar.CalendarEvents);
            // Its events now belong to episode 5002, so the open calendar reloaded for the new
            // resident.
            Assert.All(calendar.CalendarEvents, e => Assert.Equal(5002, e.EpisodeID));
            Type<object>("call GoToFamily");
            BackTo<SelectResidentViewModel>();
            Type<ResMenuViewModel>("do SelectResidentCommand @FilteredResidents[0]");
            // Switching back through the empty filter makes the first resident active again.
            Assert.Equal("001RES0001", AppSession.ActiveResident.ID);
        }

        [Fact]
        public void ResidentFilterFindsTheNameAnywhereIgnoringCase()
        {
            SignInToMenu();

            Type<object>("call GoToFamily");
            BackTo<SelectResidentViewModel>();
            // An upper-case fragment with an accent, taken from the middle of a name, matches only
            // the second resident.
            var selection = Type<SelectResidentViewModel>("set SearchString ARTÍN");

            Assert.Equal(new[] { "001RES0002" }, selection.FilteredResidents.Select(r => r.ID));
            // An empty search string lists both residents.
            Assert.Equal(2, Type<SelectResidentViewModel>("set SearchString ").FilteredResidents.Count);
        }

        [Fact]
        public void MenuShowsTheResidentsCentreAndOpensTheResidentMenu()
        {
            var menu = SignInToMenu();

            Assert.Equal("W101", menu.ResidentCenter.IDWP);
            Assert.True(menu.IsResidence);
            var changes = new List<string>();
            menu.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            // ReloadData raises a change of IsNotResidence, which bound views listen for.
            Type<MenuViewModel>("call ReloadData");
            Assert.Contains("IsNotResidence", changes);
            Type<ResidentViewModel>("do ShowResidentCommand");
            Assert.True(Type<ResMenuViewModel>("do ShowResidentDataCommand").ActiveResident.HasVisits);
        }

        [Fact]
        public void MenuCentreOpensTheDataPageOfTheResidentsCentre()
        {
            SignInToMenu();
            // No centre has been opened yet, as after the app starts.
            AppSession.ActiveCenter = null;

            Type<CenterViewModel>("do ShowCenterCommand", "call CenterHasBlogs");
            var data = Type<CenDataViewModel>("open CenDataViewModel");

            // The result of the CenterHasBlogs call is written to Output.
            Assert.Contains("= true", Output);
            Assert.Equal("Residencia Los Olivos", data.ResidentCenter.Name);
            AppSession.SessionID = "caducada";
            Type<HomeViewModel>("back", "call CenterHasBlogs");
            // With an unknown session, CenterHasBlogs reports the sign-in prompt as an error.
            Assert.Contains("[Error] " + LocResources.MSG_ENTER_USR_PWD, Output);
        }

        [Fact]
        public void CentreContactLoadsTheActiveResidentsCentreAndFollowsTheSwitch()
        {
            SignInToMenu();

            Type<object>("call GoToFamily");
            BackTo<SelectResidentViewModel>();
            var contact = Type<CenContactViewModel>("do ShowContactoCommand");

            // The contact page opened from the family list shows the first resident's centre.
            Assert.Equal("915 550 101", contact.ResidentCenter.Phone);
            Type<ResMenuViewModel>("do ShowFamilyCommand", "do SelectResidentCommand @Residents[1]");
            // The same contact view model follows the switch to the second resident and shows that
            // resident's centre.
            Assert.Equal("963 550 102", contact.ResidentCenter.Phone);
            // Selects the first resident again.
            Type<ResMenuViewModel>("call GoToFamily", "do SelectResidentCommand @Residents[0]");
        }

        [Fact]
        public void CentreBlogListsTheEntriesOfTheCentre()
        {
            SignInToMenu();
            Type<ResidentViewModel>("back");
            Type<CenterViewModel>("do ShowCenterCommand");

            var blog = Type<CenBlogViewModel>("open CenBlogViewModel");

            Assert.Equal(3, blog.BlogEntries.Count);
            // Every blog entry belongs to the resident's centre.
            Assert.All(blog.BlogEntries, b => Assert.Equal("W101", b.CenterID));
        }

        [Fact]
        public void CentreEmployeeOpensItsDetail()
        {
            SignInToMenu();
            Type<CenterViewModel>("do ShowCenterCommand");
            var employees = Type<CenEmployeesViewModel>("open CenEmployeesViewModel");

            // Index 1 shows that the detail receives the tapped employee, not just the first one.
            var detail = Type<CenEmpDetailViewModel>("do EmployeeDetailCommand @Employees[1]");

            Assert.Equal(4, employees.Employees.Count);
            Assert.Same(employees.Employees[1], detail.Employee);
        }

        [Fact]
        public void CalendarMovesByWholeWeeksAndLoadsThatWeek()
        {
            // Before its first load the view reads an empty week.
            Assert.Empty(((ResCalendarViewModel)Mvx.IoCProvider.IoCConstruct(typeof(ResCalendarViewModel))).HeadedEvents);
            OpenResidentMenu();
            var calendar = Type<ResCalendarViewModel>("do ShowAgendaCommand");
            var monday = calendar.StartDate;

            Type<ResCalendarViewModel>("do NextWeekCommand");

            Assert.Equal(monday.AddDays(7), calendar.StartDate);
            // The week spans StartDate to StartDate plus six days, so a Monday seven days on ends
            // on Monday plus 13.
            Assert.Equal(monday.AddDays(13), calendar.EndDate);
            Assert.Single(calendar.CalendarEvents);
            // The upper bound is EndDate plus one day, so an event at any hour of the last day
            // counts.
            Assert.InRange(calendar.CalendarEvents[0].EventDate, calendar.StartDate, calendar.EndDate.AddDays(1));
        }

        [Fact]
        public void CalendarEventOpensItsDetailAndTheLegendItsDialog()
        {
            OpenResidentMenu();
            var calendar = Type<ResCalendarViewModel>("do ShowAgendaCommand");

            // Index 1 is the first event, because index 0 of HeadedEvents is a day header.
            var detail = Type<ResCalDetailViewModel>("do EventDetailCommand @HeadedEvents[1]");
            Type<LegendViewModel>("back", "do EventsLegendCommand");

            Assert.Same(calendar.HeadedEvents[1], detail.CalendarEvent);
            // The legend opens as a dialog, which is recorded in Output.
            Assert.Contains("[dialog] events legend", Output);
        }

        [Fact]
        public void CalendarDayHeaderOpensNoDetail()
        {
            OpenResidentMenu();
            Type<ResCalendarViewModel>("do ShowAgendaCommand");

            // Tapping a day header leaves the calendar open and opens no detail.
            Assert.IsType<ResCalendarViewModel>(Type<object>("do EventDetailCommand @HeadedEvents[0]"));
        }

        [Fact]
        public void InvoiceOpensItsDetailDialog()
        {
            OpenResidentMenu();
            var billing = Type<ResBillingViewModel>("do ShowFacturasCommand");

            var detail = Type<ResBillDetailViewModel>("do InvoiceDetailCommand @Invoices[0]");

            // Invoices keep the order in which the server sends them.
            Assert.Equal(new[] { "FV-000231", "FV-000112" }, billing.Invoices.Select(i => i.InvoiceNumber));
            Assert.Same(billing.Invoices[0], detail.Invoice);
        }

        [Fact]
        public void PersonalPlanOpensItsDetailDialog()
        {
            SignInToMenu();
            var plans = Type<ResDocsViewModel>("open ResDocsViewModel");

            var detail = Type<ResDocsDetailViewModel>("do PersonalPlanDetailCommand @PersonalPlans[1]");

            Assert.Equal(2, plans.PersonalPlans.Count);
            Assert.Same(plans.PersonalPlans[1], detail.PersonalPlan);
        }

        [Fact]
        public void FamilyReportOpensItsSectionsAndTheEvaluationLegends()
        {
            OpenResidentMenu();
            var reports = Type<SelectReportViewModel>("do ShowInformesCommand");

            // Picks the second report, so the sections must show that report and not the first
            // one.
            var sections = Type<ResReportSectionsViewModel>("do SelectReportCommand @FamilyReports[1]");
            var evaluations = Type<ResReportValoracionesViewModel>("do ShowValoracionesCommand");
            Type<LegendViewModel>("do ShowBarthelLegendCommand");

            Assert.Equal(2, reports.FamilyReports.Count);
            Assert.Same(reports.FamilyReports[1], sections.Report);
            Assert.Equal("70", evaluations.Report.Barthel);
            // The Barthel legend opens as a dialog recorded in Output.
            Assert.Contains("[dialog] Barthel legend", Output);
        }

        [Fact]
        public void PharmacyPlanOpensItsDetailWithTheDosage()
        {
            OpenResidentMenu();
            var farma = Type<ResFarmaViewModel>("do ShowMedicacionCommand");

            var detail = Type<ResFarmaDetailViewModel>("do PlanFarmaDetailCommand @PlanFarmas[0]");

            Assert.NotEmpty(farma.PlanFarmas);
            Assert.Same(farma.PlanFarmas[0], detail.PlanFarma);
            // The detail shows the same dosage as the list entry.
            Assert.Equal(farma.PlanFarmas[0].Dosage, detail.Dosage);
            // Plan 703 comes with no route; a plan may also come with no medicine text.
            Assert.Equal(PlanFarma.MedTypes.BOTTLE, farma.PlanFarmas.Single(p => p.IDPlan == 703).MedType);
            // A plan with a route but no medicine text also gets MedType BOTTLE.
            Assert.Equal(PlanFarma.MedTypes.BOTTLE, new PlanFarma { Route = "Oral" }.MedType);
        }

        [Fact]
        public void BelongingsListTheResidentsBelongings()
        {
            OpenResidentMenu();

            var belongings = Type<ResBelongingsViewModel>("do ShowInventarioCommand");

            Assert.Contains(belongings.Belongings, b => b.Description == "Andador con ruedas");
            // Exactly four belongings are listed.
            Assert.Equal(4, belongings.Belongings.Count);
        }

        [Fact]
        public void VisitsShowTheResidentAndTheCentrePhone()
        {
            OpenResidentMenu();

            var visits = Type<ResVisitsViewModel>("do ShowVisitasCommand");

            // The visits page takes the phone from the active resident's centre.
            Assert.Equal("915 550 101", visits.ActiveResident.CenterPhone);
        }

        [Fact]
        public void ExitRequestIsStoredAndTheDoneDialogShowsItsMessage()
        {
            SignInToMenu();
            Type<CreateExitRequestViewModel>("do ShowCreateExitRequestCommand", "set Description Comida con la familia");

            var done = Type<CreateDoneViewModel>("do DoUpdateCommand");

            Assert.True(done.Success);
            // The done dialog reports success, with a message about the exit request under the
            // exit-request title.
            Assert.StartsWith("Solicitud de salida del", done.Message);
            Assert.Equal(LocResources.TTL_CREATE_EXIT_REQUEST, done.Title);
        }

        [Fact]
        public void ExitRequestEndingBeforeItsStartGivesTheDatesMessage()
        {
            SignInToMenu();

            // An end date in the past lies before the start, so the request is invalid.
            var request = Type<CreateExitRequestViewModel>("do ShowCreateExitRequestCommand", "set Description Paseo", "set EndDatePart 2020-01-01");

            Assert.False(request.IsDataValid);
            Assert.Equal(LocResources.ERR_EXIT_DATES, request.InputError);
        }

        [Fact]
        public void MealRequestIsStoredAndTheDoneDialogShowsItsMessage()
        {
            SignInToMenu();
            // Choosing MealTypes[3] for two people gives a message that names the meal type
            // chosen.
            Type<CreateMealRequestViewModel>("do ShowCreateMealRequestCommand", "set SelectedMealType @MealTypes[3]", "set People 2");

            var done = Type<CreateDoneViewModel>("do DoUpdateCommand");

            Assert.True(done.Success);
            Assert.StartsWith("Reserva de 2 comensales (Cena)", done.Message);
        }

        [Fact]
        public void MealRequestWithoutANumberOfPeopleOrAMealTypeGivesTheRequiredFieldsMessage()
        {
            SignInToMenu();

            // "set People " leaves the count empty.
            var request = Type<CreateMealRequestViewModel>("do ShowCreateMealRequestCommand", "set People ");

            Assert.False(request.IsDataValid);
            Assert.Equal(LocResources.ERR_REQUIRED_FIELDS, request.InputError);
            // A count that is not a number also keeps the form invalid.
            Assert.False(Type<CreateMealRequestViewModel>("set People dos").IsDataValid);
            // A valid count without a meal type is still invalid.
            Assert.False(Type<CreateMealRequestViewModel>("set People 2", "set SelectedMealType null").IsDataValid);
        }

        [Fact]
        public void MeetingRequestIsStoredAndTheDoneDialogShowsItsMessage()
        {
            SignInToMenu();
            Type<CreateMeetingViewModel>("do ShowCreateMeetingCommand", "set Description Revisar el plan de cuidados");

            var done = Type<CreateDoneViewModel>("do DoUpdateCommand");

            Assert.True(done.Success);
            // The done message confirms that the meeting request was registered.
            Assert.StartsWith("Petición de reunión registrada", done.Message);
        }

        [Fact]
        public void ComplaintIsStoredWithItsTypeAndReason()
        {
            SignInToMenu();
            var form = Type<CreateASRViewModel>("do ShowCreateASRCommand");
            // The form is invalid until a type, a reason and a description are set.
            Assert.False(form.IsDataValid);
            Type<CreateASRViewModel>("set SelectedASRType @ASRTypes[1]", "set SelectedASRReason @ASRReasons[2]", "set Description La habitación no se limpió");

            var done = Type<CreateDoneViewModel>("do DoUpdateCommand");

            Assert.True(done.Success);
            // The message names the chosen type and reason.
            Assert.StartsWith("Queja (Limpieza) registrada", done.Message);
        }

        [Fact]
        public void NotificationSettingsAreSavedAndReadBack()
        {
            SignInToMenu();
            // Reads the current bill flag, so the test flips whatever value the account holds.
            var before = Type<SettingsViewModel>("do ShowSettingsCommand").NotifBillEnabled;

            var saved = Type<SettingsViewModel>("set NotifBillEnabled " + !before, "do DoUpdateCommand");
            var reread = Type<SettingsViewModel>("back", "do ShowSettingsCommand");

            Assert.Equal("Configuración de notificaciones guardada.", saved.ResultMessage);
            // Reopening the settings reads back the flipped value.
            Assert.Equal(!before, reread.NotifBillEnabled);
            // Settings that came without their dictionary are saved whole.
            reread.NotificationsConfig.Configuration = null;
            // Clears the message so the next assertion proves that the second save wrote it again.
            reread.ResultMessage = null;
            Type<SettingsViewModel>("do DoUpdateCommand");
            Assert.Equal("Configuración de notificaciones guardada.", reread.ResultMessage);
            // IsIdle is true again once the save has finished.
            Assert.True(reread.IsIdle);
        }

        [Fact]
        public void UserDataAreSavedAndReadBackAtTheNextSignIn()
        {
            SignInToMenu();
            // Provinces[4] is the province that the last assertion expects back.
            var form = Type<UserDataViewModel>("do ShowUserDataCommand", "set City Alcalá de Henares", "set SelectedProvince @Provinces[4]");
            // Notification settings that came without their dictionary are saved whole.
            form.NotificationsConfig.Configuration = null;

            var done = Type<CreateDoneViewModel>("do DoUpdateCommand");
            // Leaves to the home page so the next sign-in loads the account from the server.
            Type<HomeViewModel>("back", "back", "do NavHomeCommand");
            SignInToMenu();
            var reread = Type<UserDataViewModel>("do ShowUserDataCommand");

            Assert.True(done.Success);
            Assert.True(form.IsIdle);
            Assert.Equal("Alcalá de Henares", reread.City);
            // The city and province come back from the server after a new sign-in.
            Assert.Equal("Sevilla", reread.SelectedProvince.Name);
        }

        [Fact]
        public void UserDataWithABadPhoneOrNoNameGiveTheirMessages()
        {
            SignInToMenu();

            var form = Type<UserDataViewModel>("do ShowUserDataCommand");
            // The account's own data pass validation as loaded.
            Assert.True(form.IsDataValid);
            Type<UserDataViewModel>("set Phone 600-111");
            // A short number with a hyphen gives the phone-format message.
            Assert.Equal(LocResources.ERR_PHONE_FORMAT, form.InputError);
            // The second command sets FirstName to a blank string, which counts as missing.
            Type<UserDataViewModel>("set Phone 914555120", "set FirstName  ");

            Assert.Equal(LocResources.ERR_REQUIRED_FIELDS, form.InputError);
            Assert.False(form.IsDataValid);
        }

        [Fact]
        public void UnknownSessionReturnsHomeWithTheSignInMessage()
        {
            OpenResidentMenu();
            Type<ResBelongingsViewModel>("do ShowInventarioCommand");
            // Replaces the session ID with one the server does not know.
            AppSession.SessionID = "caducada";

            Type<HomeViewModel>("do ReloadCommand");

            Assert.Contains("[Error] " + LocResources.MSG_ENTER_USR_PWD, Output);
        }

        [Fact]
        public void ClosedServerShowsTheConnectionMessage()
        {
            SignInToMenu();
            Type<CenterViewModel>("do ShowCenterCommand");
            var data = Type<CenDataViewModel>("open CenDataViewModel");
            // Nothing listens on port 1 of the loopback address, so the next request fails to
            // connect.
            HttpService.BaseUrl = "http://127.0.0.1:1";

            Type<CenDataViewModel>("do ReloadCommand");

            Assert.Contains("[Error] " + LocResources.ERR_CONNECTION, Output);
            // The connection failure is shown to the user and also sent to analytics.
            Assert.Contains("[analytics] exception: " + LocResources.ERR_CONNECTION, Output);
            // After the failed reload, the centre holds no data.
            Assert.Null(data.ResidentCenter.IDWP);
        }
    }
}
