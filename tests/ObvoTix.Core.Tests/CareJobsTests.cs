/*
 * Drives the home-care and telecare view models against the test API server: each test signs in,
 * steps through pages with scripted command strings, and checks the resulting view models and the
 * captured Output. The three private helpers build on each other: OpenRosasMenu calls
 * OpenTelecareFamily, which calls SignInTelecare, so every test starts from a fresh sign-in at the
 * depth it needs. Some tests change shared AppSession state, such as the session ID or the
 * signed-in user's announcement, to reach the expired-session and dialog paths.
 */
using System.Linq;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using Xunit;

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// The home-care (sad_user) and telecare (tad_user: residents Rosa, centre 201 in Alcalá de
    /// Henares, and Luis, centre 202 in Barcelona) users' jobs.
    /// </summary>
    public class CareJobsTests : AppTest
    {
        public CareJobsTests(ApiServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// SignIn&lt;object&gt; accepts whichever page the sign-in lands on, and BackTo then walks
        /// back to the resident page that the callers use as their starting point.
        /// </summary>
        private TADResidentViewModel SignInTelecare()
        {
            SignIn<object>("tad_user", "Tad2024pass");
            return BackTo<TADResidentViewModel>();
        }

        /// <summary>
        /// The two commands must run in this order: ShowMiCuentaCommand opens the account page, and
        /// ShowFamilyCommand is issued from there.
        /// </summary>
        private SelectTADResidentViewModel OpenTelecareFamily()
        {
            SignInTelecare();
            return Type<SelectTADResidentViewModel>("do ShowMiCuentaCommand", "do ShowFamilyCommand");
        }

        /// <summary>
        /// Picks the first entry of Residents, so tests built on this helper expect resident 8001
        /// and depend on the list's order.
        /// </summary>
        private TADMenuViewModel OpenRosasMenu()
        {
            OpenTelecareFamily();
            return Type<TADMenuViewModel>("do SelectResidentCommand @Residents[0]");
        }

        [Fact]
        public void AttendedPageShowsTheWeeklyScheduleInDayOrderAndTheCoordinatorPhone()
        {
            var attended = SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass").ActiveAttended;

            // HorarioTeorico puts one schedule entry on each line, joined by "\n" with no trailing
            // newline, in weekday order: Monday, Wednesday, Friday.
            Assert.Equal(3, attended.CronoTeoricos.Length);
            Assert.Equal("Lunes de 09:00 a 11:00, Auxiliar: Rocío\nMiércoles de 09:00 a 11:00, Auxiliar: Rocío\nViernes de 16:00 a 17:30, Auxiliar: Iván", attended.HorarioTeorico);
            // The coordinator's number becomes a tel: URI with only its digits.
            Assert.Equal("tel:915550300", attended.TelefonoCoordinadorURI);
            // An account that comes without a schedule has none to show.
            Assert.Equal("", new SADUserAccount().HorarioTeorico);
            // The expected text is built with the same N2 format from zero, so the check holds
            // under whatever culture the test runs in.
            Assert.Equal(string.Format("{0:N2} horas/semana", 0), new SADUserAccount().TotalHorarioTeorico);
        }

        [Fact]
        public void RealScheduleShowsTheCurrentWeekAndPagesBackAndForth()
        {
            // Before its first load the view reads an empty week.
            Assert.Empty(((SADRealScheduleViewModel)MvvmCross.Mvx.IoCProvider.IoCConstruct(typeof(SADRealScheduleViewModel))).GroupedEvents);
            SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass");
            var schedule = Type<SADRealScheduleViewModel>("do ShowRealScheduleCommand");
            var thisWeek = schedule.StartDate;

            // The shown week starts on a Monday, and no week after the current one can be reached.
            Assert.Equal(System.DayOfWeek.Monday, thisWeek.DayOfWeek);
            Assert.False(schedule.HasNextWeek);
            Type<SADRealScheduleViewModel>("do PrevWeekCommand");
            // PrevWeekCommand moves StartDate back by exactly seven days and makes the next week
            // reachable again.
            Assert.Equal(thisWeek.AddDays(-7), schedule.StartDate);
            Assert.True(schedule.HasNextWeek);
            Assert.NotEmpty(schedule.CalendarEvents);
            // The upper bound is EndDate plus one day, so visits at any hour of the week's last
            // day still fall in range.
            Assert.All(schedule.CalendarEvents, e => Assert.InRange(e.Fecha, schedule.StartDate, schedule.EndDate.AddDays(1)));
            Type<SADRealScheduleViewModel>("do NextWeekCommand");
            Assert.Equal(thisWeek, schedule.StartDate);
        }

        [Fact]
        public void RealScheduleListsEachDayAsAHeaderFollowedByItsVisits()
        {
            SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass");
            // Moves back one week, which the previous test showed holds visits.
            var schedule = Type<SADRealScheduleViewModel>("do ShowRealScheduleCommand", "do PrevWeekCommand");

            var rows = schedule.HeadedEvents;

            // One header row per distinct day plus one row per visit; for example, three visits on
            // two days give five rows.
            Assert.Equal(schedule.CalendarEvents.Select(e => e.Fecha.Date).Distinct().Count() + schedule.CalendarEvents.Count, rows.Count);
            Assert.Equal(SADRealSchedule.ItemTypes.TYPE_HEADER, rows[0].ListItemType);
            for (var i = 1; i < rows.Count; i++)
            {
                // A visit row carries the same date as the row above it, which is either its day
                // header or an earlier visit on that day.
                if (rows[i].ListItemType == SADRealSchedule.ItemTypes.TYPE_ITEM)
                    Assert.Equal(rows[i - 1].Fecha.Date, rows[i].Fecha.Date);
            }
        }

        [Fact]
        public void HomeCareInvoiceOpensItsDetail()
        {
            SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass");
            var billing = Type<SADBillingViewModel>("do ShowBillingCommand");

            Assert.NotEmpty(billing.Invoices);
            // Every invoice carries the same document number.
            Assert.All(billing.Invoices, i => Assert.Equal("23456789D", i.NumDoc));
            // Index 1 rather than 0 shows that the detail receives the tapped invoice itself, not
            // just the first one.
            Assert.Same(billing.Invoices[1], Type<SADBillDetailViewModel>("do InvoiceDetailCommand @Invoices[1]").Invoice);
        }

        [Fact]
        public void ExpiredSessionOnTheInvoicesGoesHomeWithItsMessage()
        {
            SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass");
            Type<SADBillingViewModel>("do ShowBillingCommand");
            // Replaces the session ID with one the server does not know, so the next request fails
            // as an expired session.
            AppSession.SessionID = "caducada";

            Type<HomeViewModel>("do ReloadCommand");

            // The reload returns to the home page and writes the sign-in prompt to Output.
            Assert.Contains(LocResources.MSG_ENTER_USR_PWD, Output);
        }

        [Fact]
        public void TelecareAnnouncementShowsInItsDialogOnceAndIsMarkedRead()
        {
            SignInTelecare();
            // The announcement is set on the signed-in user after sign-in, so the next page that
            // checks it shows type "P" in the template dialog.
            AppSession.LoggedTADUser.Announcement = new Announcement { ID = 21, AnnouncementType = "P", Text = "Aviso" };

            var dialog = Type<AnnouncementTemplateViewModel>("do ShowMiCuentaCommand", "do ShowFamilyCommand");

            Assert.Equal("Aviso", dialog.Announcement.Text);
            // After backing out twice, ShowFamilyCommand goes straight to the selection, because
            // the announcement was shown once and marked read.
            Assert.IsType<SelectTADResidentViewModel>(Type<object>("back", "back", "do ShowFamilyCommand"));
            Type<HomeViewModel>("call NavigateToHome");
            // Signing in again must still land on the resident page.
            SignIn<TADResidentViewModel>("tad_user", "Tad2024pass");
        }

        [Fact]
        public void ResidentFilterIgnoresCaseAndTheChosenResidentOpensTheMenu()
        {
            var select = OpenTelecareFamily();

            // A lower-case search term matches a name stored with capitals.
            Type<SelectTADResidentViewModel>("set SearchString ortega");

            Assert.Equal("Luis Ortega Pons", Assert.Single(select.FilteredResidents).NombreCompleto);
            // The resident is taken from FilteredResidents, so index 0 there is the second
            // resident, 8002.
            Assert.Equal(8002, Type<TADMenuViewModel>("do SelectResidentCommand @FilteredResidents[0]").ActiveResident.IdResidente);
        }

        [Fact]
        public void ActivitiesAreThoseOfTheChosenResident()
        {
            OpenRosasMenu();

            var activities = Type<TADActivitiesViewModel>("do ShowAgendaCommand").Activities;

            Assert.NotEmpty(activities);
            // Every activity belongs to resident 8001, the one chosen by OpenRosasMenu.
            Assert.All(activities, a => Assert.Equal(8001, a.IdResidente));
        }

        [Fact]
        public void DevicesAreCountedByElement()
        {
            OpenRosasMenu();

            var groups = Type<TADDevicesViewModel>("do ShowDispositivosCommand").DeviceGroups;

            // Groups are keyed by element name in alphabetical order, and each Value counts the
            // devices of that element.
            Assert.Equal(new[] { "Detector de Humos", "Pulsador", "Sensor de Movimiento", "Unidad de Control Remoto" }, groups.Select(g => g.Key));
            Assert.Equal(2, groups.Single(g => g.Key == "Sensor de Movimiento").Value);
        }

        [Fact]
        public void SituationsSplitTheLatestFromTheEarlierOnes()
        {
            OpenRosasMenu();

            var situations = Type<TADSituationsViewModel>("do ShowHistoricoCommand");

            Assert.Equal("Activo", situations.CurrentSituation.Situation);
            // Earlier situations keep the order in which they arrive.
            Assert.Equal(new[] { "Ausencia temporal", "Alta" }, situations.PreviousSituations.Select(s => s.Situation));
            Assert.False(situations.CurrentSituation.Equals(null));
            // Equals returns false for null and for a string, even one equal to Situation.
            Assert.False(situations.CurrentSituation.Equals("Activo"));
        }

        [Fact]
        public void CentrePagesShowTheCentreTappedNotTheActiveResidentsOne()
        {
            OpenRosasMenu();
            // Goes back to the family list and opens centre 202 by its ID, although the active
            // resident belongs to centre 201.
            var center = Type<TADCenterViewModel>("back", "call ShowCenterData {\"IdCentro\":\"202\"}");

            Assert.True(center.CenterHasBlogs());
            var data = Type<TADCenDataViewModel>("open TADCenDataViewModel").ResidentCenter;
            Assert.Equal("202", data.ID);
            Assert.All(Type<TADCenBlogViewModel>("back", "open TADCenBlogViewModel").BlogEntries, b => Assert.Equal("W202", b.CenterID));
            var employees = Type<TADCenEmployeesViewModel>("back", "open TADCenEmployeesViewModel");
            Assert.Equal("Montse Puig Roca", Assert.Single(employees.Employees).FullName);
            Assert.Same(employees.Employees[0], Type<CenEmpDetailViewModel>("do EmployeeDetailCommand @Employees[0]").Employee);
            AppSession.SessionID = "caducada";
            // With the session expired, backing out twice and calling CenterHasBlogs ends on the
            // home page.
            Type<HomeViewModel>("back", "back", "call CenterHasBlogs");
        }

        [Fact]
        public void CentrePhonesAreTheGeneralOnesAndThoseOfTheResidentsTown()
        {
            OpenTelecareFamily();
            // ShowCenterData can be called from the family selection page, before any resident is
            // chosen.
            Type<TADCenterViewModel>("call ShowCenterData {\"IdCentro\":\"201\"}");

            var phones = Type<TADCenDataViewModel>("open TADCenDataViewModel").ResidentCenter.CenterPhones;

            // The general emergency number comes first, followed by the numbers of the resident's
            // town.
            Assert.Equal(new[] { "Emergencias", "Policía Local de Alcalá", "Centro de Salud La Garena" }, phones.Select(p => p.Name));
        }

        [Fact]
        public void ResidentPageOpensTheMenuAndTheResidentsCentre()
        {
            var page = SignInTelecare();

            // ShowCenterCommand opens the centre of the active resident.
            Assert.Equal(page.ActiveResident.CenterID, Type<TADCenterViewModel>("do ShowCenterCommand").ActiveCenter.ID);
            // Going back and opening the resident data hands the menu the same resident object.
            Assert.Same(page.ActiveResident, Type<TADMenuViewModel>("back", "do ShowResidentDataCommand").ActiveResident);
        }

        [Fact]
        public void UserDataShowsTheAccountAndLeadsToTheFamilyAndOut()
        {
            SignInTelecare();

            var userData = Type<TADUserDataViewModel>("do ShowMiCuentaCommand");

            Assert.Equal("34567890V", userData.LoggedUser.NumDoc);
            Type<SelectTADResidentViewModel>("do ShowFamilyCommand");
            // Backing out of the family list and logging out returns to the home page.
            Type<HomeViewModel>("back", "do DoLogoutCommand");
        }
    }
}
