/*
 * Calls the Core services resolved from the MvvmCross container directly, without screens, and
 * checks what they return from the shared server fixture. Each call goes through Call, which runs
 * it on the thread pool and waits, so the tests stay synchronous. Sign-in sets the session that
 * later calls use, so tests sign in first; tests that write or select something put the original
 * value back. The last test breaks the session and then the base URL to see how failures reach the
 * caller.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.BelongingsService;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.CalendarEventsService;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.EmployeesService;
using ObvoTix.Core.Services.FamilyReportsService;
using ObvoTix.Core.Services.FarmaService;
using ObvoTix.Core.Services.HttpService;
using ObvoTix.Core.Services.InvoicesService;
using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Services.MasterDataService;
using ObvoTix.Core.Services.NotificationsConfigService;
using ObvoTix.Core.Services.PersonalPlansService;
using ObvoTix.Core.Services.SADInvoicesService;
using ObvoTix.Core.Services.SADRealScheduleService;
using ObvoTix.Core.Services.SARNewsService;
using ObvoTix.Core.Services.TADActivitiesService;
using ObvoTix.Core.Services.TADDevicesService;
using ObvoTix.Core.Services.TADSituationsService;
using ObvoTix.Core.Services.UserDataService;
using Xunit;

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// The Core services as the app registers them, called straight against the API stand-in.
    /// </summary>
    public class ServiceTests : AppTest
    {
        /// <summary>
        /// Holds the fixture whose URL is put back as the base URL after the connection-failure
        /// test.
        /// </summary>
        private readonly ApiServerFixture _server;

        public ServiceTests(ApiServerFixture server) : base(server)
        {
            _server = server;
        }

        /// <summary>
        /// Resolves whatever the app registered for T in the MvvmCross IoC container.
        /// </summary>
        private static T S<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

        /// <summary>
        /// Runs the call off the host's main thread, whose queue nothing pumps here.
        /// </summary>
        private static T Call<T>(Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();

        /// <summary>
        /// A refused sign-in fails the test at once, so no later assertion runs under the previous
        /// session.
        /// </summary>
        private static void SignIn(string user, string password) => Assert.True(Call(() => S<ILoginService>().PerformLogin(user, password)));

        /// <summary>
        /// Midnight at the start of the current week, used to request one week of data.
        /// </summary>
        private static DateTime Monday => WeekHelper.GetFirstDayOfWeek(DateTime.Today, DayOfWeek.Monday);

        [Fact]
        public void SignInAndSignUpChecksGiveTheServersAnswer()
        {
            var login = S<ILoginService>();
            // A wrong or empty password gives false, not an exception.
            Assert.False(Call(() => login.PerformLogin("familia", "wrong")));
            Assert.False(Call(() => login.PerformLogin("familia", "")));

            Assert.Equal("Introduzca el nombre de usuario.", Call(() => login.ValidateUser(" ")).Message);
            // An unknown name fails and its message repeats the name; a registered name gets the
            // already-registered message.
            var unknown = Call(() => login.ValidateUser("nadie"));
            Assert.False(unknown.Success);
            Assert.Contains("nadie", unknown.Message);
            Assert.Contains("ya está registrado", Call(() => login.ValidateUser("familia")).Message);

            // For a known user the check succeeds, and its Message holds the account kind instead
            // of a text.
            var remember = Call(() => login.ValidateRemember("sad_user"));
            Assert.True(remember.Success);
            Assert.Equal("SAD", remember.Message);
            // Mismatched new passwords are refused with their own message.
            Assert.Equal("Las contraseñas no coinciden.", Call(() => login.RememberLogin("familia", "laura.martin@example.com", "Abcdefg1", "Abcdefg2", "RES")).Message);
            Assert.False(Call(() => login.ConfirmTADCode("sad_user", "123456")).Success);

            // The resident last selected is selected again at the next sign-in.
            SignIn("familia", "Familia2024");
            // The resident selected between two sign-ins is still active after the second one;
            // null then sets the selection back to the first resident for the other tests.
            AppSession.SelectResident("001RES0002");
            SignIn("familia", "Familia2024");
            Assert.Equal("001RES0002", AppSession.ActiveResident.ID);
            AppSession.SelectResident(null);

            SignIn("tad_user", "Tad2024pass");
            // After a telecare sign-in neither the family account nor the home-care account is
            // set; the cast lets ?? combine the two types.
            Assert.Null(AppSession.LoggedUser ?? (object)AppSession.LoggedSADUser);
            // This number selects the resident whose IdResidente is 8002, and the choice also
            // survives the next sign-in; 0 resets it afterwards.
            AppSession.SelectTADResident(90002);
            SignIn("tad_user", "Tad2024pass");
            Assert.Equal(8002, AppSession.ActiveTADResident.IdResidente);
            AppSession.SelectTADResident(0);
        }

        [Fact]
        public void ResidentDataComesBackForTheResidentAndCountsCountIt()
        {
            SignIn("familia", "Familia2024");

            var invoices = Call(() => S<IInvoicesService>().GetInvoices("NAV2001"));
            // Invoices come back in this order, and each carries the resident it was requested
            // for.
            Assert.Equal(new[] { "FV-000231", "FV-000112" }, invoices.Select(i => i.InvoiceNumber));
            Assert.All(invoices, i => Assert.Equal("NAV2001", i.ResidentID));
            Assert.Equal(2, invoices[0].Lines.Count);
            // Each count matches the length of the list returned for the same arguments.
            Assert.Equal(2, Call(() => S<IInvoicesService>().GetInvoicesCount("NAV2001")));
            Assert.Single(Call(() => S<IInvoicesService>().GetInvoices("NAV2002")));

            Assert.Equal(4, Call(() => S<IBelongingsService>().GetBelongings(3001)).Count);
            Assert.Equal(4, Call(() => S<IBelongingsService>().GetBelongingsCount(3001)));

            var reports = S<IFamilyReportsService>();
            Assert.Equal(new[] { 1, 2 }, Call(() => reports.GetFamilyReportsByResidentID("5001")).Select(r => r.ID));
            Assert.Equal(2, Call(() => reports.GetFamilyReportsCountByResidentID("5001")));
            Assert.Equal(5001, Call(() => reports.GetFamilyReportByID("1")).EpisodeID);

            // The request runs from Monday to Sunday at midnight; the check allows up to the next
            // Monday so that events later on Sunday still pass.
            var events = Call(() => S<ICalendarEventsService>().GetCalendarEvents("5001", Monday, Monday.AddDays(6)));
            Assert.Equal(6, events.Count);
            Assert.All(events, e => Assert.InRange(e.EventDate, Monday, Monday.AddDays(7)));

            Assert.Equal(new[] { 701, 702, 703 }, Call(() => S<IFarmaService>().GetPlanFarmas("5001", Monday)).Select(p => p.IDPlan));
            Assert.Equal(3, Call(() => S<IFarmaService>().GetPlanFarmasCount("5001", Monday)));

            var plans = S<IPersonalPlansService>();
            Assert.Equal(2, Call(() => plans.GetPersonalPlans(AppSession.LoggedUser.ID, "001RES0001")).Count);
            Assert.Equal(2, Call(() => plans.GetPersonalPlansCount(AppSession.LoggedUser.ID, "001RES0001")));
            // Another family's resident: the server refuses it, and the list comes back empty.
            Assert.Empty(Call(() => plans.GetPersonalPlans(AppSession.LoggedUser.ID, "001RES0003")));
        }

        [Fact]
        public void CentresAreFilteredAndOrderedByDistanceAndTheirDataComesBack()
        {
            SignIn("familia", "Familia2024");
            var centers = S<ICentersService>();

            // Four null filters mean no filtering, so all seven centres come back.
            Assert.Equal(7, Call(() => centers.Search(null, null, null, null)).Count);
            // Each filter alone narrows the list, and the IDs are sorted so that only the set is
            // compared.
            Assert.Equal(new[] { "101", "105", "201" }, Call(() => centers.Search("28", null, null, null)).Select(c => c.ID).OrderBy(id => id));
            Assert.Equal(new[] { "101", "103" }, Call(() => centers.Search(null, "centro-de-dia", null, null)).Select(c => c.ID).OrderBy(id => id));
            // Filters combine: province, type and text together leave a single centre.
            Assert.Equal("105", Assert.Single(Call(() => centers.Search("28", "residencia", "alcala", null))).ID);
            Assert.Equal("102", Assert.Single(Call(() => centers.Search(null, null, "Jardines del", null))).ID);

            // A culture that writes decimals with a comma still sends a valid point.
            var near = Call(() =>
            {
                // The culture is set inside the call, so the search builds its request with a
                // comma as the decimal separator.
                CultureInfo.CurrentCulture = new CultureInfo("es-ES");
                return centers.Search(null, null, null, new LatLng(39.47, -0.37));
            });
            // The nearest centre comes first, and distances rise along the list.
            Assert.Equal("102", near[0].ID);
            Assert.True(near[0].Distance < 1000);
            Assert.Equal(near.Select(c => c.Distance).OrderBy(d => d), near.Select(c => c.Distance));

            var center = Call(() => centers.RetrieveCenter("W101"));
            Assert.Equal("Residencia Los Olivos", center.Name);
            Assert.Equal(new[] { "Residencia", "Centro de día" }, center.CenterTypes.Select(t => t.Name));
            Assert.Equal(4, Call(() => centers.RetrieveTADCenter("201")).CenterPhones.Length);
            // An unknown centre gives an object with a null ID, not null or an exception.
            Assert.Null(Call(() => centers.RetrieveCenter("W999")).ID);

            var employees = Call(() => S<IEmployeesService>().GetByCenter("C101"));
            Assert.Equal(4, employees.Count);
            // The first employee's post starts with Dirección, and every employee has a thumbnail.
            Assert.StartsWith("Dirección", employees[0].Position);
            Assert.All(employees, e => Assert.NotNull(e.Thumbnail));
            Assert.Equal(2, Call(() => S<IEmployeesService>().GetByTADCenter("201")).Count);

            Assert.Equal(new[] { "501", "502", "503" }, Call(() => S<IBlogsService>().RetrieveEntriesList("W101")).Select(b => b.ID));
            Assert.Equal(2, Call(() => S<IBlogsService>().RetrieveTADEntriesList("201")).Count);
            Assert.Equal("4", Call(() => S<ISARNewsService>().RetrieveNewsList())[0].ID);
            Assert.Equal(4, Call(() => S<IMasterDataService>().RetrieveProvincesList()).Count);
            Assert.Equal(8, Call(() => S<IMasterDataService>().RetrieveCenterTypesList()).Count);
        }

        [Fact]
        public void HomeCareAndTelecareDataComeBackForTheSignedInUser()
        {
            SignIn("sad_user", "Sad2024pass");
            var attended = AppSession.LoggedSADUser;
            var invoices = Call(() => S<ISADInvoicesService>().GetInvoices(attended.NumDoc));
            Assert.Equal(3, invoices.Count);
            // The first two home-care invoices are in descending date order.
            Assert.True(invoices[0].FechaDocumento > invoices[1].FechaDocumento);
            // Real schedules are requested with the person's document number and delegation for
            // the current week.
            var week = Call(() => S<ISADRealScheduleService>().GetRealSchedules(attended.NumDoc, attended.IdDelegacion, Monday, Monday.AddDays(6)));
            Assert.Equal(3, week.Count);
            Assert.All(week, s => Assert.InRange(s.Fecha, Monday, Monday.AddDays(7)));

            SignIn("tad_user", "Tad2024pass");
            const int resident = 8001;
            Assert.Equal(3, Call(() => S<ITADActivitiesService>().GetActivities(resident)).Count);
            Assert.Equal(5, Call(() => S<ITADDevicesService>().GetDevices(resident)).Count);
            Assert.Equal("Activo", Call(() => S<ITADSituationsService>().GetSituations(resident))[0].Situation);
            // A resident with no devices gives an empty list, not an error.
            Assert.Empty(Call(() => S<ITADDevicesService>().GetDevices(8003)));
        }

        [Fact]
        public void WritesAreStoredAndReadBackAndA400BodyIsTheMessage()
        {
            SignIn("familia", "Familia2024");
            var configs = S<INotificationsConfigService>();
            // The configuration is fetched by the user's document ID and comes back under the
            // user's app ID.
            var config = Call(() => configs.GetNotificationsConfigByUsername(AppSession.LoggedUser.DocID));
            Assert.Equal(AppSession.LoggedUser.IDAPP, config.UserID);
            var was = config.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME];

            // The flag is flipped, read back with a fresh fetch, then set back so the stored value
            // matches what it was before.
            config.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME] = !was;
            Assert.True(Call(() => configs.ModifyNotificationsConfig(config)).Success);
            Assert.Equal(!was, Call(() => configs.GetNotificationsConfigByUsername(AppSession.LoggedUser.DocID)).Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME]);
            config.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME] = was;
            Assert.True(Call(() => configs.ModifyNotificationsConfig(config)).Success);

            // A config without its Configuration map is refused, and the body of the 400 answer
            // becomes the result's Message.
            var bad = Call(() => configs.ModifyNotificationsConfig(new NotificationsConfig { UserID = config.UserID }));
            Assert.False(bad.Success);
            Assert.Equal("Configuracion debe ser un objeto con valores true o false.", bad.Message);

            var u = AppSession.LoggedUser;
            var phone = u.Phone;
            // Every field except the phone is sent unchanged, so one helper can write the new
            // number and later restore the old one.
            Func<string, Task<OperationResult>> modify = p => S<IUserDataService>().ModifyUserData(u.ID, u.DocID, u.Email, u.FirstName, u.LastName, p, u.Mobile, u.Street, u.City, u.PostCode, u.Province, u.Country);
            Assert.True(Call(() => modify("910 000 000")).Success);
            // Signing in again reloads LoggedUser, and that is how the stored phone is read back.
            SignIn("familia", "Familia2024");
            Assert.Equal("910 000 000", AppSession.LoggedUser.Phone);
            Assert.True(Call(() => modify(phone)).Success);
        }

        [Fact]
        public void AnUnknownSessionIsThrownAndAConnectionErrorIsShown()
        {
            // An unknown session ID makes these services throw; GetResult in Call rethrows that
            // exception itself rather than an AggregateException, which is what Assert.Throws
            // needs.
            AppSession.SessionID = "caducada";
            Assert.Throws<SARInvalidSessionException>(() => Call(() => S<IInvoicesService>().GetInvoices("NAV2001")));
            Assert.Throws<SARInvalidSessionException>(() => Call(() => S<IPersonalPlansService>().GetPersonalPlans("001FAM0001", "001RES0001")));
            Assert.Throws<SARInvalidSessionException>(() => Call(() => S<IUserDataService>().SetAnnouncementRead(0, 0)));

            // With this base URL the requests cannot connect, so list services give empty lists
            // and result services give the ERR_CONNECTION text, which is also written to Output.
            HttpService.BaseUrl = "http://127.0.0.1:1";
            try
            {
                Assert.Empty(Call(() => S<ISARNewsService>().RetrieveNewsList()));
                Assert.Equal(LocResources.ERR_CONNECTION, Call(() => S<ILoginService>().ValidateUser("familia")).Message);
                Assert.Equal(LocResources.ERR_CONNECTION, Call(() => S<INotificationsConfigService>().ModifyNotificationsConfig(new NotificationsConfig())).Message);
                Assert.Equal(LocResources.ERR_CONNECTION, Call(() => S<IUserDataService>().SetAnnouncementRead(0, 0)).Message);
                Assert.Contains("[Error] " + LocResources.ERR_CONNECTION, Output);
            }
            finally
            {
                // The base URL is restored even when an assertion fails, because the fixture's
                // server is shared with the other tests.
                HttpService.BaseUrl = _server.Url;
            }
        }
    }
}
