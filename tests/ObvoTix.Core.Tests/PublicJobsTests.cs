/*
 * Drives the public screens from Home with scripted steps, then checks the view model each run
 * ends on, the text written to Output and the accounts the sign-ups leave behind. PIN sign-ups
 * take their SMS code from the shared server fixture, so the code step must come after the request
 * that sends it. Centre searches compare sorted names, so only the set of results matters, except
 * where distance order is what is being checked.
 */
using System.Linq;
using System.Text.RegularExpressions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using Xunit;

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// The public jobs from Home: sign-up, password recovery, centre search, news, contact and the
    /// error screen. Sign-ups use the unregistered nuevo_res, nuevo_sad and nuevo_tad.
    /// </summary>
    public class PublicJobsTests : AppTest
    {
        /// <summary>
        /// Gives the tests the SMS codes the server issues, taken per username by TakeCode.
        /// </summary>
        private readonly ApiServerFixture _server;

        public PublicJobsTests(ApiServerFixture server) : base(server)
        {
            _server = server;
        }

        /// <summary>
        /// Username, the PIN twice with the conditions accepted, then the code sent by SMS; ends on
        /// Home.
        /// </summary>
        private void SignUpWithPin(string user, string pin)
        {
            // The first DoRegisterCommand checks only the username; the same command then submits
            // the PIN step, and the screen that follows says the code went out by SMS.
            var sent = Type<UserMessageViewModel>("do ShowRegisterCommand", "set Username " + user, "do DoRegisterCommand",
                "set PinCode " + pin, "set ConfirmPinCode " + pin, "set AcceptUserCond true", "do DoRegisterCommand");
            Assert.Contains("SMS", sent.Message);
            // Back leaves the message for the code step, and TakeCode is called only after the
            // request above has sent the code.
            Type<RegStepD2ViewModel>("back", "set ValidationCode " + _server.TakeCode(user));
            Type<HomeViewModel>("do DoRegisterCommand");
            Assert.Contains("[Registro completado]", Output);
        }

        /// <summary>
        /// Sorted by name so the assertions hold whatever order the server returns the centres in.
        /// </summary>
        private static string[] Names(SearchCentersViewModel search) => search.Centers.Select(c => c.Name).OrderBy(n => n).ToArray();

        [Fact]
        public void FamilySignUpTakesEmailAndAStrongPasswordOnceTheConditionsAreAccepted()
        {
            var step = Type<RegStep1ViewModel>("do ShowRegisterCommand", "set Username nuevo_res", "do DoRegisterCommand",
                "set Email pablo.navarro@example.com", "set Password pablo", "set ConfirmPassword pablo");
            // A password that fails the strength rule is the error this step reports first.
            Assert.Equal(LocResources.ERR_PWD_FORMAT, step.InputError);

            Type<RegStep1ViewModel>("set Password Pablo2024x", "set ConfirmPassword Pablo2024x");
            // Once the password passes, the unaccepted conditions are the remaining error, and the
            // step still counts as invalid.
            Assert.Equal(LocResources.ERR_ACCEPT_USER_COND, step.InputError);
            Assert.False(step.IsDataValid);

            // Opening the conditions and privacy texts and going back keeps the typed data, so
            // accepting them is enough for the submit to go through.
            Type<RegStep1ViewModel>("do ShowUserConditionsCommand", "back", "do ShowUserPrivacyCommand", "back", "set AcceptUserCond true", "do DoRegisterCommand");
            Assert.Contains("[dialog] registration result", Output);
            Assert.False(step.RegisterError);

            // Back closes the result dialog, and the account just created must then sign in with
            // its strong password.
            Type<HomeViewModel>("back", "do DoHomeCommand");
            SignIn<object>("nuevo_res", "Pablo2024x");
            Assert.Equal("nuevo_res", AppSession.UserID);
            Assert.NotNull(AppSession.LoggedUser);
        }

        /// <summary>
        /// Sign-up and PIN recovery together, so that sad_user keeps its password for the other tests.
        /// </summary>
        [Fact]
        public void HomeCareSignUpAndPinRecoveryTakeAPinAndTheSmsCode()
        {
            SignUpWithPin("nuevo_sad", "1234");

            Type<UserMessageViewModel>("do ShowRecPwdCommand", "set Username nuevo_sad", "do DoRecPwdCommand",
                "set PinCode 5678", "set ConfirmPinCode 5678", "do DoRegisterCommand");
            // A wrong code leaves the flow on the confirmation step with RegisterError set, so the
            // next step can retry on the same screen.
            var confirm = Type<RecPwdStepD2ViewModel>("back", "set ValidationCode 000000", "do DoRegisterCommand");
            Assert.Contains("[Error] El código de confirmación no es correcto.", Output);
            Assert.True(confirm.RegisterError);
            // The real code from the fixture then completes the recovery and returns to Home.
            Type<HomeViewModel>("set ValidationCode " + _server.TakeCode("nuevo_sad"), "do DoRegisterCommand");

            // Signing in with the new PIN reaches this account's attended-person screen.
            SignIn<object>("nuevo_sad", "5678");
            Assert.Equal("Teresa Molina Pardo", BackTo<SADAttendedViewModel>().ActiveAttended.NombreCompleto);
        }

        [Fact]
        public void TelecareSignUpTakesAPinAndTheSmsCode()
        {
            SignUpWithPin("nuevo_tad", "4321");

            SignIn<object>("nuevo_tad", "4321");
            Assert.Equal("Julián Beltrán Mora", BackTo<TADResidentViewModel>().ActiveResident.NombreCompleto);
        }

        /// <summary>
        /// The new password is the one familia has, so the other tests still sign in with it.
        /// </summary>
        [Fact]
        public void FamilyPasswordRecoveryTakesTheEmailAndANewPassword()
        {
            var step = Type<RecPwdStep1ViewModel>("do ShowRecPwdCommand", "set Username familia", "do DoRecPwdCommand",
                "set Email laura.martin@example.com", "set Password Familia2024", "set ConfirmPassword Familia2024");
            // An email and a matching strong password make the step valid; this flow has no
            // conditions to accept.
            Assert.True(step.IsDataValid);

            // DoLoginCommand submits this step, whereas sign-up submits with DoRegisterCommand.
            Type<RecPwdStep1ViewModel>("do DoLoginCommand");

            Assert.Contains("[dialog] password recovery result", Output);
            Assert.False(step.RegisterError);
            Assert.StartsWith("Contraseña cambiada", step.Message);
        }

        [Fact]
        public void AnEmptyUsernameGetsItsMessageOnSignUpAndRecovery()
        {
            Assert.False(Type<RegStep0ViewModel>("do ShowRegisterCommand", "do DoRegisterCommand").IsDataValid);
            // DoHomeCommand first leaves the sign-up flow, so recovery starts from Home.
            Assert.False(Type<RecPwdStep0ViewModel>("do DoHomeCommand", "do ShowRecPwdCommand", "do DoRecPwdCommand").IsDataValid);

            // Two matches show that each flow writes the message once.
            Assert.Equal(2, Regex.Matches(Output, @"\[Error\] Introduzca el nombre de usuario\.").Count);
        }

        [Fact]
        public void CentresAreSearchedByProvince()
        {
            // Filters are set on their own screen, and back returns to the list after the search;
            // @Provinces[1] picks the second province, whose name is checked below.
            var search = Type<SearchCentersViewModel>("do ShowSearchCentersCommand", "do ShowFiltersCommand", "set SelectedProvince @Provinces[1]", "do SearchCommand", "back");

            Assert.Equal("Madrid", search.SelectedProvince.Name);
            Assert.Equal(1, search.NumberOfFilters);
            Assert.Equal(new[] { "Residencia Alcalá", "Residencia Los Olivos", "Teleasistencia Madrid" }, Names(search));
        }

        [Fact]
        public void CentresAreSearchedByAnyOfTheCentreTypes()
        {
            // Two types are passed as one JSON array and count as two filters; a centre is listed
            // if it has either type.
            var search = Type<SearchCentersViewModel>("do ShowSearchCentersCommand", "set SelectedCenterTypes [\"viviendas-con-servicios\",\"centro-de-dia-discapacidad\"]", "do SearchCommand");

            Assert.Equal(2, search.NumberOfFilters);
            Assert.Equal(new[] { "Centro de Día Gràcia", "Residencia Alcalá" }, Names(search));
        }

        [Fact]
        public void CentresAreSearchedByFreeText()
        {
            var search = Type<SearchCentersViewModel>("do ShowSearchCentersCommand");
            Assert.Null(search.SelectedCenter);

            // The free text is in lower case, so the match does not depend on letter case.
            Type<SearchCentersViewModel>("set FreeText los olivos", "do SearchCommand");

            Assert.Equal(new[] { "Residencia Los Olivos" }, Names(search));
        }

        [Fact]
        public void ANewLocationSearchesAgainNearestFirst()
        {
            // The location step alone, with no SearchCommand, reruns the search: all seven
            // centres, ordered by distance from that point.
            var search = Type<SearchCentersViewModel>("do ShowSearchCentersCommand", "location 41.39 2.17");

            Assert.Equal(7, search.Centers.Count);
            Assert.Equal(new[] { "Teleasistencia Barcelona", "Centro de Día Gràcia" }, search.Centers.Take(2).Select(c => c.Name));
        }

        [Fact]
        public void NewsAreListedAndAnEntryOpensItsDetail()
        {
            var news = Type<NewsViewModel>("do ShowNewsCommand");
            // The list holds at least one entry and no more than SARNEWS_MAX.
            Assert.InRange(news.News.Count, 1, Constants.SARNEWS_MAX);

            // @News[1] opens the second entry, and the detail writes its headline to Output.
            Type<NewsViewModel>("do NewsDetailCommand @News[1]");

            Assert.Contains("[news] " + news.News[1].Headline, Output);
        }

        [Fact]
        public void ContactUsShowsItsTexts()
        {
            var contact = Type<ContactUsViewModel>("do ShowContactUsCommand");

            // The view model's indexer turns each key into a text, and each text must be
            // non-empty.
            Assert.All(new[] { "LBL_CONTACT_US", "LBL_PHONE", "LBL_EMAIL" }, key => Assert.False(string.IsNullOrEmpty(contact[key])));
            Type<HomeViewModel>("back");
        }

        [Fact]
        public void ErrorScreenShowsTheConnectionErrorAndGoesHome()
        {
            // The error screen is opened directly, not through a failing call.
            var error = Type<ErrorViewModel>("open ErrorViewModel");

            Assert.Equal(LocResources.ERR_CONNECTION, error["ERR_CONNECTION"]);
            Type<HomeViewModel>("do DoHomeCommand");
        }
    }
}
