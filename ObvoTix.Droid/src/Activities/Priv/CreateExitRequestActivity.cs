/*
 * Drives the exit-request form: it shows the resident's thumbnail and lets the user pick start and
 * end dates and times through native dialogs. The activity itself is the listener for every
 * dialog. Each click handler therefore records in whichDate or whichTime which field it opened,
 * and OnDateSet or OnTimeSet reads that marker to choose the view model property to write. The
 * date dialogs limit the earliest selectable day to tomorrow for the start and to the current
 * start date for the end.
 */
using System;
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.Localization;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Graphics;
using Android.Content;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.CreateExitRequestActivity")]
    public class CreateExitRequestActivity : BaseActivity<CreateExitRequestViewModel>, DatePickerDialog.IOnDateSetListener,TimePickerDialog.IOnTimeSetListener
    {
        /// <summary>
        /// Marker shared between the date click handlers and OnDateSet, holding "start" or "end";
        /// any other value, including the initial empty string, makes OnDateSet do nothing.
        /// </summary>
        public string whichDate = string.Empty;
        public string whichTime = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "CreateExitRequestActivity";
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.activity_input_exit_permission);
            SetupToolbar(LocResources.TTL_CREATE_EXIT_REQUEST);

            StyleHelper.FormatWindow(Window);

            // Decodes the active resident's whole thumbnail byte array into a bitmap for the round
            // profile image.
            FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.imgProfile)
                .SetImageBitmap(BitmapFactory.DecodeByteArray(ViewModel.ActiveResident.GCRData.Thumbnail, 0, ViewModel.ActiveResident.GCRData.Thumbnail.Length));

            // The button and its text field open the same dialog, so tapping either one works.
            FindViewById<ImageButton>(Resource.Id.btnStartDate).Click += delegate { OnClickStartDate(); };
            FindViewById<TextView>(Resource.Id.txtStartDate).Click += delegate { OnClickStartDate(); };

            FindViewById<ImageButton>(Resource.Id.btnStartTime).Click += delegate { OnClickStartTime(); };
            FindViewById<TextView>(Resource.Id.txtStartTime).Click += delegate { OnClickStartTime(); };

            FindViewById<ImageButton>(Resource.Id.btnEndDate).Click += delegate { OnClickEndDate(); };
            FindViewById<TextView>(Resource.Id.txtEndDate).Click += delegate { OnClickEndDate(); };

            FindViewById<ImageButton>(Resource.Id.btnEndTime).Click += delegate { OnClickEndTime(); };
            FindViewById<TextView>(Resource.Id.txtEndTime).Click += delegate { OnClickEndTime(); };
        }

        #region Seleccionar Fecha

        void OnClickStartDate()
        {
            whichDate = "start";
            // Android date pickers count months from 0, so the view model month is lowered by one
            // here and raised again in OnDateSet.
            DatePickerDialog datePickerDialog = new DatePickerDialog(this, this, ViewModel.DateStart.Year, ViewModel.DateStart.Month - 1, ViewModel.DateStart.Day);
            datePickerDialog.Show();

            var start = DateTime.Now.Date;
            // Local midnight tomorrow, converted to UTC milliseconds since the Unix epoch, which
            // is the unit DatePicker.MinDate takes; in a zone one hour ahead of UTC, that instant
            // is 23:00 UTC today.
            var mindate = start.AddDays(1).ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;

            datePickerDialog.DatePicker.MinDate = (long)mindate;
        }

        void OnClickEndDate()
        {
            whichDate = "end";
            DatePickerDialog datePickerDialog = new DatePickerDialog(this, this, ViewModel.DateEnd.Year, ViewModel.DateEnd.Month - 1, ViewModel.DateEnd.Day);
            datePickerDialog.Show();

            // The end date cannot be earlier than the current DateStart, converted to epoch
            // milliseconds the same way.
            var mindate = ViewModel.DateStart.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;

            datePickerDialog.DatePicker.MinDate = (long)mindate;
        }

        public void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth)
        {
            switch (whichDate)
            {
                case "start":
                    // Adding 1 undoes the zero-based picker month: picking the fourth month
                    // arrives as 3 and is stored as 4.
                    ViewModel.StartDatePart = new DateTime(year, month + 1, dayOfMonth);
                    break;
                case "end":
                    ViewModel.EndDatePart = new DateTime(year, month + 1, dayOfMonth);
                    break;
            }
        }

        #endregion

        #region Seleccionar Hora
        void OnClickStartTime()
        {
            whichTime = "start";
            // The final true makes the dialog use a 24-hour clock.
            TimePickerDialog timePickerDialog = new TimePickerDialog(this, this, ViewModel.DateStart.Hour, ViewModel.DateStart.Minute, true);
            timePickerDialog.Show();
        }

        void OnClickEndTime()
        {
            whichTime = "end";
            TimePickerDialog timePickerDialog = new TimePickerDialog(this, this, ViewModel.DateEnd.Hour, ViewModel.DateEnd.Minute, true);
            timePickerDialog.Show();
        }

        public void OnTimeSet(Android.Widget.TimePicker view, int hour, int minute)
        {
            switch (whichTime)
            {
                case "start":
                    // Combines the date part of StartDatePart with the picked time, so 14:30
                    // becomes that day at 14:30:00; the end branch takes its date from DateEnd
                    // instead.
                    ViewModel.StartTimePart = ViewModel.StartDatePart.Date + new TimeSpan(hour, minute, 0);
                    break;
                case "end":
                    ViewModel.EndTimePart = ViewModel.DateEnd.Date + new TimeSpan(hour, minute, 0);
                    break;
            }
        }
        #endregion
    }
}
