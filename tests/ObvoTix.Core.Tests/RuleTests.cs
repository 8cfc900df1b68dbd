/*
 * Checks the plain rules of the text, week and date helpers, how the session selects residents and
 * announces the change, master data loading, and the keyed texts of the view models. The session
 * is shared with the other tests, so the selection test removes its handler and restores the
 * location in a finally block. It also ends its selections with null and 0, which fall back to the
 * first resident.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MvvmCross;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using Xunit;

namespace ObvoTix.Core.Tests
{
    /// <summary>
    /// The helpers' and the session's rules that the screens rest on, and the texts of the views.
    /// </summary>
    public class RuleTests : AppTest
    {
        public RuleTests(ApiServerFixture server) : base(server)
        {
        }

        [Fact]
        public void PasswordsPinsAndCapitals()
        {
            // The filler makes "Ab1" plus filler exactly the minimum length, so each later line
            // breaks one rule: one character short, no capital, no lower case, no digit, then
            // null.
            var filler = new string('x', Constants.PASSWORD_MINLENGTH - 3);
            Assert.True(TextHelper.IsStrongPassword("Ab1" + filler));
            Assert.False(TextHelper.IsStrongPassword("Ab1" + filler.Substring(1)));
            Assert.False(TextHelper.IsStrongPassword("ab1" + filler));
            Assert.False(TextHelper.IsStrongPassword("AB1" + filler.ToUpper()));
            Assert.False(TextHelper.IsStrongPassword("Abc" + filler));
            Assert.False(TextHelper.IsStrongPassword(null));

            // A PIN is exactly four digits and may start with zero; three or five digits, a
            // letter, an empty string and null all fail.
            Assert.True(TextHelper.IsValidPinCode("0123"));
            Assert.All(new[] { "123", "12345", "12a4", "", null }, pin => Assert.False(TextHelper.IsValidPinCode(pin)));

            Assert.Equal("Lunes", TextHelper.Capitalize("lunes"));
            Assert.Equal("", TextHelper.Capitalize(""));
            Assert.Null(TextHelper.Capitalize(null));
        }

        [Fact]
        public void WeeksStartOnTheGivenDayAndDatesAreLocal()
        {
            // For a Sunday evening, a Monday week start gives the Monday six days earlier at
            // midnight and a Sunday start gives that same Sunday at midnight; the int 1 acts as
            // DayOfWeek.Monday.
            var sunday = new DateTime(2026, 12, 20, 18, 30, 0);
            Assert.Equal(new DateTime(2026, 12, 14), WeekHelper.GetFirstDayOfWeek(sunday, DayOfWeek.Monday));
            Assert.Equal(new DateTime(2026, 12, 14), WeekHelper.GetFirstDayOfWeek(sunday, 1));
            Assert.Equal(new DateTime(2026, 12, 20), WeekHelper.GetFirstDayOfWeek(sunday, DayOfWeek.Sunday));
            Assert.Equal(new DateTime(2026, 12, 14), WeekHelper.GetFirstDayOfWeek(new DateTime(2026, 12, 14, 9, 0, 0), 1));

            var utc = new DateTime(2026, 12, 14, 10, 0, 0, DateTimeKind.Utc);
            // A UTC value comes back converted to local time and marked Local, while a value that
            // is already Local passes through unchanged.
            Assert.Equal(utc.ToLocalTime(), DateHelper.CorrectUTCDate(utc));
            Assert.Equal(DateTimeKind.Local, DateHelper.CorrectUTCDate(utc).Kind);
            var local = new DateTime(2026, 12, 14, 10, 0, 0, DateTimeKind.Local);
            Assert.Equal(local, DateHelper.CorrectUTCDate(local));
            // The weekday name is capitalised and followed by day, month and year separated by
            // slashes.
            Assert.Equal("Lunes 14/12/2026", DateHelper.GetWeekdayDate(local));
        }

        [Fact]
        public void ResidentSelectionFallsBackToTheFirstAndIsAnnounced()
        {
            var changes = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => changes.Add(e.PropertyName);
            // Both accounts are set before the handler is attached, so only the calls below are
            // counted.
            AppSession.LoggedUser = new SFUserAccount { Residents = new[] { new Resident { ID = "R1" }, new Resident { ID = "R2" } } };
            AppSession.LoggedTADUser = new TADUserAccount { Residents = new[] { new TADResident { IdTele24 = 1, NumDoc = "11" }, new TADResident { IdTele24 = 2, NumDoc = "22" } } };
            var location = AppSession.CurrentLocation;
            AppSession.PropertyChanged += handler;
            try
            {
                AppSession.SelectResident("R2");
                Assert.Equal("R2", AppSession.ActResidentID);
                AppSession.SelectResident("unknown");
                Assert.Equal("R1", AppSession.ActiveResident.ID);
                AppSession.SelectResident("R2");
                AppSession.SelectResident(null);
                Assert.Equal("R1", AppSession.ActiveResident.ID);

                // The number is matched against the telecare residents' NumDoc, and 0 falls back
                // to the first.
                AppSession.SelectTADResident(22);
                Assert.Equal("22", AppSession.ActTADResidentID);
                AppSession.SelectTADResident(0);
                Assert.Equal("11", AppSession.ActiveTADResident.NumDoc);

                AppSession.CurrentLocation = new LatLng(40.4, -3.7);
                // Six selections (four of residents and two of telecare residents) each raise
                // ActiveResident once, and the location raises CurrentLocation once.
                Assert.Equal(Enumerable.Repeat("ActiveResident", 6).Append("CurrentLocation"), changes);
            }
            finally
            {
                AppSession.PropertyChanged -= handler;
                AppSession.CurrentLocation = location;
            }
        }

        [Fact]
        public void MasterDataIsLoadedOnce()
        {
            AppSession.Variables = null;
            MasterDataHelper.LoadMasterData();
            var provinces = AppSession.MasterProvinces;
            Assert.Equal(4, provinces.Count());
            Assert.Contains(AppSession.Variables, v => v.Code == "MSG_WELCOME");

            MasterDataHelper.LoadMasterData();
            // The second call leaves the provinces instance in place, so loaded data is not
            // replaced.
            Assert.Same(provinces, AppSession.MasterProvinces);
        }

        [Theory]
        [InlineData(typeof(HomeViewModel))]
        [InlineData(typeof(RegStep1ViewModel))]
        [InlineData(typeof(SADAttendedViewModel))]
        [InlineData(typeof(TADMenuViewModel))]
        public void EachBaseViewModelGivesTheTextOfAKey(Type type)
        {
            // The indexer is read by reflection as the property Item, on an instance the IoC
            // container builds, so each listed type is checked in the same way.
            var text = (string)type.GetProperty("Item").GetValue(Mvx.IoCProvider.IoCConstruct(type), new object[] { "LBL_WELCOME" });

            Assert.False(string.IsNullOrEmpty(text));
            Assert.NotEqual("LBL_WELCOME", text);
        }
    }
}
