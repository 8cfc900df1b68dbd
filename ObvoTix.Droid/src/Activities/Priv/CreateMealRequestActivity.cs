/*
 * Drives the meal-request form: it shows the active resident's thumbnail and lets the user choose
 * one date in a native date dialog. The dialog's callback writes straight to ViewModel.DateStart,
 * and no marker is needed because only one date field exists.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.Localization;
using Android.Graphics;
using System;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.CreateMealRequestActivity")]
    public class CreateMealRequestActivity : BaseActivity<CreateMealRequestViewModel>, DatePickerDialog.IOnDateSetListener
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "CreateMealRequestActivity";
            base.OnCreate(bundle);
            // Create your application here
            SetContentView(Resource.Layout.activity_input_meal);
            SetupToolbar(LocResources.TTL_CREATE_MEAL_REQUEST);

            StyleHelper.FormatWindow(Window);

            FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.imgProfile)
                .SetImageBitmap(BitmapFactory.DecodeByteArray(ViewModel.ActiveResident.GCRData.Thumbnail, 0, ViewModel.ActiveResident.GCRData.Thumbnail.Length));

            // The button and the text field open the same picker.
            FindViewById<ImageButton>(Resource.Id.btnDate).Click += delegate { OnClickStartDate(); };
            FindViewById<TextView>(Resource.Id.txtDate).Click += delegate { OnClickStartDate(); };
        }

        #region Seleccionar Fecha

        void OnClickStartDate()
        {
            // The picker opens on the current DateStart; its month argument is zero-based, hence
            // the minus one.
            DatePickerDialog datePickerDialog = new DatePickerDialog(this, this, ViewModel.DateStart.Year, ViewModel.DateStart.Month - 1, ViewModel.DateStart.Day);
            datePickerDialog.Show();

            var start = DateTime.Now.Date;
            // The earliest selectable day is tomorrow: local midnight one day ahead, expressed in
            // UTC epoch milliseconds for MinDate.
            var mindate = start.AddDays(1).ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;

            datePickerDialog.DatePicker.MinDate = (long)mindate;
        }

        public void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth)
        {
            // Adding 1 converts the picker's zero-based month back, and the stored time of day is
            // midnight.
            ViewModel.DateStart = new DateTime(year, month + 1, dayOfMonth);
        }

        #endregion
    }
}
