/*
 * Shows one attended person: the toolbar carries their full name, a container gets one row per
 * planned schedule entry, and a phone button opens the dialer. The rows are built by hand from the
 * view model's ActiveAttended in OnCreate only, so they show the data as it stood when the
 * activity was created.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Graphics.Drawables;

using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          ,  Name = "obvotix.droid.activities.priv.SADAttendedActivity")]
    public class SADAttendedActivity : BaseActivity<SADAttendedViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "SADAttendedActivity";
			// Set together with LogTag before base.OnCreate, so both values exist when the base
			// class starts up.
			BackToHome = true;

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.sad_attended);

			// ViewModel is read only after base.OnCreate has run, and ActiveAttended must be
			// non-null here or this line throws.
			SetupToolbar(ViewModel.ActiveAttended.NombreCompleto);
            StyleHelper.FormatWindow(Window);
           

			LinearLayout container = FindViewById<LinearLayout>(Resource.Id.containerSchedule);			
			// Entries sort by weekday and then by start time. The start time is text, so it orders
			// character by character; for example, '09:30' comes before '10:00'.
			foreach (SADSchedule schedule in ViewModel.ActiveAttended.CronoTeoricos.OrderBy(c => c.DiaSemana).ThenBy(c=>c.HoraInicio).ToList())
				{
					// Each row is inflated with no parent, so it has no layout params until
					// AddView attaches it to the container. A null result is skipped rather than
					// added.
					var view = this.BindingInflate(Resource.Layout.sad_schedule_item, null);
					if (view != null)
					{
						view.FindViewById<TextView>(Resource.Id.attSchedDay).Text = schedule.NombreDiaSemana;
						view.FindViewById<TextView>(Resource.Id.attSchedTime).Text = schedule.HoraInicio;
						view.FindViewById<TextView>(Resource.Id.attSchedDuration).Text = schedule.DuracionFmt;
                        view.FindViewById<TextView>(Resource.Id.attSchedCarer).Text = schedule.NombreAuxiliar;

						container.AddView(view);
					}
				}


			View btnPhone = FindViewById<ImageButton>(Resource.Id.btnPhone);
			// Removing the handler before adding it keeps exactly one handler on the button, even
			// if this setup runs again for the same view.
			btnPhone.Click -= BtnPhone_Click;
			btnPhone.Click += BtnPhone_Click;
		}


		private void BtnPhone_Click(object sender, EventArgs e)
		{
            // The view model supplies the whole URI string. ActionDial only opens the dialer with
            // the number filled in and never places the call.
            var uri = Android.Net.Uri.Parse (ViewModel.ActiveAttended.TelefonoCoordinadorURI);
            var intent = new Intent(Intent.ActionDial, uri);
            StartActivity(intent);
		}
	}
}
