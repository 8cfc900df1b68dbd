/*
 * Lists the view model's residents in an MvxListView, using an adapter that lets MvvmCross bind
 * each row and then adds the thumbnail and three tap targets in code. Each tap target stores the
 * resident's ID in its Tag. Its handler looks the resident up again in the view model's Residents
 * collection by that ID. The handler then runs the select command, opens the resident's center
 * data, or opens the dialer on the center's phone number. OnCreate assigns LogTag and BackToHome
 * before calling the base OnCreate, and inflates the layout before looking up the list.
 */
using System;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Droid.Support.V7.AppCompat;

using Android.App;
using Android.Content.PM;
using ObvoTix.Core.Globals;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Core.DTO;
using ObvoTix.Droid.Helpers;
using Android.Views;
using Android.Widget;
using Refractored.Controls;
using Android.Support.V7.Widget;
using Android.Graphics;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using System.Linq;
using Com.Bumptech.Glide;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Examples",
              Name = "obvotix.droid.activities.priv.SelectResidentActivity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]

    public class SelectResidentActivity :
        BaseActivity<SelectResidentViewModel>
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Assigned ahead of base.OnCreate, so any use the base activity makes of them during
            // its own creation already sees these values.
            LogTag = "SelectResidentActivity";
            BackToHome = true;

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            // The list is looked up only after this call; before it, FindViewById would return
            // null and setting the adapter would throw.
            SetContentView(Resource.Layout.SelectResidentActivity);

            //Titulo, Color del Status Bar y Barra de Navegación
            SetupToolbar(Core.Localization.LocResources.TTL_MY_FAMILY);
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            var listView = FindViewById<MvxListView>(Resource.Id.Resident_List);
            // The adapter gets the view model so its click handlers can resolve residents by ID.
            // It gets the binding context so MvxAdapter can bind each row template.
            listView.Adapter = new ResidentsItemAdapter(this.ViewModel, listView, this, (IMvxAndroidBindingContext)this.BindingContext);

        }

        #region ResidentsItemAdapter
        /// <summary>
        /// Row adapter that leaves creation and binding of each row to MvxAdapter, then sets the
        /// thumbnail bitmap and attaches click handlers in code.
        /// </summary>
        public class ResidentsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Android.Content.Context _context;
            /// <summary>
            /// Source of the Residents collection searched by the click handlers and of the
            /// commands they run.
            /// </summary>
            protected SelectResidentViewModel _viewModel;

            public ResidentsItemAdapter(SelectResidentViewModel viewModel, ListView listView, global::Android.Content.Context context,IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                // The base call may hand back a recycled convertView rebound to dataContext, so
                // the same row view can pass through here many times for different residents.
                View view = base.GetBindableView(convertView, dataContext, parent, templateId);
                var item = dataContext as Resident;

                ImageView image = view.FindViewById<ImageView>(Resource.Id.imageIcon);
                // The thumbnail bytes are decoded synchronously on the UI thread for every row
                // shown. A byte array that BitmapFactory cannot decode yields null, which leaves
                // the image empty.
                image.SetImageBitmap(Android.Graphics.BitmapFactory.DecodeByteArray(item.GCRData.Thumbnail, 0, item.GCRData.Thumbnail.Length));

                var pnlResident = view.FindViewById<LinearLayout>(Resource.Id.pnlResident);
                // Removing the handler before adding it keeps a recycled row at exactly one
                // subscription; otherwise each reuse would add another handler and one tap would
                // fire several times. The Tag is overwritten so the handler resolves the resident
                // now shown.
                pnlResident.Click -= PnlResidente_Click;
                pnlResident.Tag = item.ID;
                pnlResident.Click += PnlResidente_Click;

                var pnlCenter = view.FindViewById<LinearLayout>(Resource.Id.btnCenter);
                pnlCenter.Click -= PnlCentro_Click;
                pnlCenter.Tag = item.ID;
                pnlCenter.Click += PnlCentro_Click;

                var btnPhone = view.FindViewById<ImageButton>(Resource.Id.btnPhone);
                btnPhone.Click -= BtnPhone_Click;
                btnPhone.Tag = item.ID;
                btnPhone.Click += BtnPhone_Click;

                return view;
            }
            /// <summary>
            /// Reads the ID back from the Tag and finds the resident with First, which throws if no
            /// resident in Residents has that ID.
            /// </summary>
            private void PnlResidente_Click(object sender, EventArgs e)
            {
                string tag = (string)((LinearLayout)sender).Tag;

                var resident = _viewModel.Residents.First(r => r.ID == tag);

                _viewModel.SelectResidentCommand.Execute(resident);
            }
            private void PnlCentro_Click(object sender, EventArgs e)
            {
                string tag = (string)((LinearLayout)sender).Tag;

                var resident = _viewModel.Residents.First(r => r.ID == tag);

                // The Center passed on carries only the two center IDs taken from the resident; no
                // other center fields are filled.
                _viewModel.ShowCenterData(new Center() { IDWP = resident.WPCenterID, IDNAV = resident.NAVCenterID });

            }
            private void BtnPhone_Click(object sender, EventArgs e)
            {
                string tag = (string)((ImageButton)sender).Tag;

                var resident = _viewModel.Residents.First(r => r.ID == tag);

                // ActionDial opens the dialer with the number filled in but does not place the
                // call.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionDial, Android.Net.Uri.Parse(resident.CenterPhoneURI));
                _context.StartActivity(intent);

            }
        }

        #endregion

    }
}
