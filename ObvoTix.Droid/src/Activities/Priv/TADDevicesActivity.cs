/*
 * Lists device groups. OnCreate attaches a custom adapter whose items are string-to-int pairs.
 * GetView lets MvxAdapter build and bind each row, which goes through GetBindableView, and then
 * paints alternating backgrounds. GetBindableView chooses the row icon from the pair's key,
 * falling back to no image for keys it does not know.
 */
using System.Collections.Generic;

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

using Android.Support.V4.Content;

using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          , Name = "obvotix.droid.activities.priv.TADDevicesActivity")]
    public class TADDevicesActivity : BaseActivity<TADDevicesViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADDevicesActivity";

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.tad_devices);

            SetupToolbar(LocResources.TTL_TAD_DEVICES);
			StyleHelper.FormatWindow(Window);

			var lstDevices = FindViewById<MvxListView>(Resource.Id.lstDevices);
			// The adapter requires the Android binding context, hence the cast of BindingContext.
			lstDevices.Adapter = new DevicesItemAdapter(this.ViewModel, lstDevices, this, (IMvxAndroidBindingContext)this.BindingContext);
		}


		public class DevicesItemAdapter : MvvmCross.Platforms.Android.Binding.Views.MvxAdapter
		{
			protected ListView _listView;
			protected Context _context;

			protected TADDevicesViewModel _viewModel;

			public DevicesItemAdapter(TADDevicesViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext)
				: base(context, bindingContext)
			{
				_listView = listView;
				_context = context;

				_viewModel = viewModel;
			}

			/// <summary>
			/// Backgrounds alternate by position: even rows (0, 2, ...) use the rootViewBackground
			/// colour resource and odd rows (1, 3, ...) use white. The colour is applied after
			/// base.GetView on every call, so a recycled row always takes the colour of its new
			/// position.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				View v = base.GetView(position, convertView, parent);

				if (position % 2 == 1)
					v.SetBackgroundColor(Android.Graphics.Color.White);
				else
					v.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.rootViewBackground)));

				return v;
			}

			protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
			{				
				var view = base.GetBindableView(convertView, dataContext, parent, Resource.Layout.tad_devices_item);

				// Each item must be a boxed KeyValuePair<string, int>; unboxing any other type
				// throws InvalidCastException.
				var deviceGroup = (KeyValuePair<string, int>)dataContext;
				var itemImage = view.FindViewById<ImageView>(Resource.Id.imgTypeRow);

				// The key is matched against exact Spanish device-type names. An unknown type clears
				// the image, so a recycled row keeps no previous row's icon.
				switch (deviceGroup.Key)
				{
					case "Pulsador":
						itemImage.SetImageResource(Resource.Drawable.pulsador);
						break;
					// Several names share one icon: both remote-control names map to telemando,
					// and both smoke names map to humo.
					case "Terminal móvil":
					case "Unidad de Control Remoto":
						itemImage.SetImageResource(Resource.Drawable.telemando);
						break;
					case "Sensor de Humo":
					case "Detector de Humos":
						itemImage.SetImageResource(Resource.Drawable.humo);
						break;
					case "Sensor de Gas":
						itemImage.SetImageResource(Resource.Drawable.gas);
						break;
					case "Sensor de Movimiento":
						itemImage.SetImageResource(Resource.Drawable.movimiento);
						break;
					case "Reloj":
						itemImage.SetImageResource(Resource.Drawable.reloj);
						break;
					default:
						itemImage.SetImageDrawable(null);
						break;
				}

				return view;
			}
		}
    }
}
