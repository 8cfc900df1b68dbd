/*
 * Signs in as each kind of user through the Home screen, then checks the screen reached, the
 * session and the platform output. A wrong password leaves the app on Home.
 */
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using Xunit;

namespace ObvoTix.Core.Tests
{
    public class SignInTests : AppTest
    {
        public SignInTests(ApiServerFixture server) : base(server)
        {
        }

        [Fact]
        public void AppStartsOnHomeAndFamilySignInOpensTheResidentMenu()
        {
            // The app is on Home before any step is taken.
            Assert.IsType<HomeViewModel>(Screen);

            SignIn<object>("familia", "Familia2024");

            Assert.Equal("familia", AppSession.UserID);
            // The platform part: push registration for the user, the sign-in event and the pages.
            Assert.Contains("[notifications] registering for push notifications with tag familia", Output);
            Assert.Contains("[analytics] event Login/RES", Output);
            Assert.Contains("[analytics] page MainViewModel", Output);
            BackTo<MenuViewModel>();
            Type<ResidentViewModel>("back");
            // With no selection made, the resident data screen shows the first of the user's
            // residents.
            Assert.Equal(AppSession.UserResidents[0].ID, Type<ResMenuViewModel>("do ShowResidentDataCommand").ActiveResident.ID);
        }

        [Fact]
        public void HomeCareSignInOpensTheAttendedPerson()
        {
            var attended = SignIn<SADAttendedViewModel>("sad_user", "Sad2024pass");

            Assert.False(string.IsNullOrEmpty(attended.ActiveAttended.NombreCompleto));
        }

        [Fact]
        public void TelecareSignInOpensTheActiveResidentsPageWithTheAnnouncementOnce()
        {
            SignIn<object>("tad_user", "Tad2024pass");

            // The screen shows the session's own active resident instance.
            Assert.Same(AppSession.ActiveTADResident, BackTo<TADResidentViewModel>().ActiveResident);
            // By the end of sign-in the announcement has been cleared from the account.
            Assert.Null(AppSession.LoggedTADUser.Announcement);
        }

        [Fact]
        public void WrongPasswordShowsTheBadLoginTextAndStaysHome()
        {
            SignIn<HomeViewModel>("familia", "wrong");

            Assert.Contains(LocResources.ERR_BAD_LOGIN, Output);
        }
    }
}
