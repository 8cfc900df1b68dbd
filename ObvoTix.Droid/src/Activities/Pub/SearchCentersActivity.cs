/*
 * Lists centers from the view model's search in an MvxListView, where each row offers web, map,
 * phone and email actions. OnCreate subscribes to session and view model property changes,
 * attaches the adapter, and then either requests location permission or binds the GPS service.
 * Binding the service also runs the first search. Further searches run when the session's
 * CurrentLocation changes, when query text is submitted, and when the query box becomes blank.
 * Changes to Centers rebuild the options menu so its filter badge shows NumberOfFilters.
 */
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using System;
using System.ComponentModel;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Support.V7.AppCompat;
using ObvoTix.Core.Globals;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Droid.Helpers;
using Refractored.Controls;
using Com.Bumptech.Glide;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Graphics;
using Android.Support.V7.Util;
using Android.Net;
using ObvoTix.Core.DTO;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using Android;
using Android.Support.V4.App;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples", 
              Name = "obvotix.droid.activities.pub.SearchCentersActivity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class SearchCentersActivity : 
        BaseActivity<SearchCentersViewModel>,
        Android.Support.V7.Widget.SearchView.IOnQueryTextListener
    {
        #region "Miembros"
        private Services.GPSServiceBinder _binder;
        /// <summary>
        /// Kept as fields so the connection and intent built in SetupLocationService outlive that
        /// method.
        /// </summary>
        private Services.GPSServiceConnection _gpsServiceConnection;
        private Android.Content.Intent _gpsServiceIntent;
        #endregion

        #region "Métodos Nativos"
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            LogTag = "SearchCentersActivity";

            //Inicialización de la ventana y los componentes
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SearchCentersActivity);

            //Titulo, Color del Status Bar y Barra de Navegación
            SetupToolbar(Core.Localization.LocResources.TTL_CENTER_SEARCH);
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            // Session location changes rerun the search through Session_OnPropertyChanged.
            AppSession.PropertyChanged += Session_OnPropertyChanged;
            // A new Centers value rebuilds the options menu through Model_OnPropertyChanged.
            this.ViewModel.PropertyChanged += Model_OnPropertyChanged;

            // The activity receives the query events itself through the explicit interface methods
            // below.
            FindViewById<Android.Support.V7.Widget.SearchView>(Resource.Id.Search).SetOnQueryTextListener(this);

            var listView = FindViewById<MvxListView>(Resource.Id.Center_List);
            listView.Adapter = new CenterItemAdapter(this.ViewModel, listView, this, (IMvxAndroidBindingContext)this.BindingContext);

            // Permission is requested only when both coarse and fine location are denied. If
            // either one is granted, the service is bound straight away.
            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted &&
                ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
            {
                // The flow continues in OnRequestPermissionsResult. If both permissions are
                // refused there, SetupLocationService is not called and no search starts from this
                // path.
                RequestLocationPermission();
            }
            else
            {
                SetupLocationService();
            }
        }
        /// <summary>
        /// Binds the GPS service with AutoCreate, which creates it if needed and keeps it alive
        /// while bound. It then runs a search at once, because BindService returns before the
        /// connection is made.
        /// </summary>
        private void SetupLocationService()
        {
            _gpsServiceConnection = new Services.GPSServiceConnection(_binder);
            _gpsServiceIntent = new Android.Content.Intent(Android.App.Application.Context, typeof(Services.GPSService));
            BindService(_gpsServiceIntent, _gpsServiceConnection, Android.Content.Bind.AutoCreate);
            this.ViewModel.SearchCommand.Execute();
        }
        /// <summary>
        /// When Android reports that a rationale should be shown, a snackbar explains the need and
        /// the request is sent only after OK is tapped. Both permissions go in one request with
        /// code 0.
        /// </summary>
        private void RequestLocationPermission()
        {
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation) || ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessCoarseLocation))
            {
                // LengthIndefinite keeps the snackbar up until it is dismissed or its action is
                // tapped.
                Snackbar
                    .Make(FindViewById(Resource.Id.snackbar), "La aplicación necesita conocer la ubicación del dispositivo para poder mostrar los resultados ordenados por cercanía", Snackbar.LengthIndefinite)
                    .SetAction("OK", view => ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 0))
                    .Show();
            }
            else // there is not need for explication at the moment, we can assume the user is aware of the current situation and has chosen it
            {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 0);
            }
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {

            // Code 0 matches the code used in RequestLocationPermission; any other code goes to
            // the base implementation.
            if (requestCode == 0)
            {
                // An empty result array means the request was interrupted, so nothing happens. For
                // example, [Denied, Granted] (fine refused, coarse allowed) still binds the
                // service.
                if (grantResults.Length >= 1)
                {
                    // if any of the requested permissions is granted, start the GPSService
                    if (grantResults.Any(r => r == Android.Content.PM.Permission.Granted))
                        SetupLocationService();
                }

            }
            else
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }
        }
        /// <summary>
        /// Only a change to CurrentLocation reruns the search; every other session property is
        /// ignored.
        /// </summary>
        protected virtual void Session_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(AppSession.CurrentLocation):
                    //Search if any changes on location
                    this.ViewModel.SearchCommand.Execute();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Invalidating the menu makes Android call OnCreateOptionsMenu again, which redraws the
        /// badge from the current NumberOfFilters.
        /// </summary>
        protected virtual void Model_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SearchCentersViewModel.Centers):
                    this.InvalidateOptionsMenu();
                    break;
                default:
                    break;
            }
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.action_menu_filter, menu);

            // The badge appears only for one or more filters; for example, 3 active filters put a
            // "3" on the menu's first item, which is assumed to be the filter item.
            if (this.ViewModel.NumberOfFilters > 0) {
                var item = menu.GetItem(0);

                BadgeDrawable.SetBadgeText(this, item, this.ViewModel.NumberOfFilters.ToString(), 
                    new global::Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.colorButton)), Android.Graphics.Color.White);
            }

            return base.OnCreateOptionsMenu(menu);
        }
        /// <summary>
        /// The filter item opens the filter screen through the view model. The base result is
        /// returned for every item.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.filter_Item:
                    this.ViewModel.ShowFiltersCommand.Execute();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }
        #endregion

        #region "Search.IOnQueryTextListener"

        /// <summary>
        /// While the user types, only empty or whitespace text stores the query and reruns the
        /// search, so clearing the box searches with that blank text. Any other text waits for
        /// submit. Returning true marks the change as handled.
        /// </summary>
        bool Android.Support.V7.Widget.SearchView.IOnQueryTextListener.OnQueryTextChange(string newText)
        {
            if (String.IsNullOrWhiteSpace(newText))
            {
                this.ViewModel.FreeText = newText;
                this.ViewModel.SearchCommand.Execute();
            }
            return true;
        }

        /// <summary>
        /// Hides the keyboard, stores the submitted text and searches. Returning true keeps
        /// SearchView from its own default submit handling.
        /// </summary>
        bool Android.Support.V7.Widget.SearchView.IOnQueryTextListener.OnQueryTextSubmit(string query)
        {
            TextHelper.HideKeyboard();

            this.ViewModel.FreeText = query;
            this.ViewModel.SearchCommand.Execute();
            return true;
        }

        #endregion

        #region CenterItemAdapter
        /// <summary>
        /// Lets MvxAdapter bind each center row, then loads the row image with Glide and attaches
        /// four tap targets, each carrying the center ID in its Tag.
        /// </summary>
        public class CenterItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Android.Content.Context _context;
            protected SearchCentersViewModel _viewModel;

            public CenterItemAdapter(SearchCentersViewModel viewModel,ListView listView, global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
                
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                View view = base.GetBindableView(convertView, dataContext, parent, templateId);
                var item = dataContext as Center;
                CircleImageView image = view.FindViewById<CircleImageView>(Resource.Id.imageIcon);
                Glide.With(_context).Load(item.URLImage).Into(image);

                var btnCenter = view.FindViewById<LinearLayout>(Resource.Id.btnCenter);
                // Unsubscribing before subscribing keeps one handler per recycled row. Replacing
                // the Tag on every bind makes the handler resolve the center currently shown.
                btnCenter.Click -= PnlCenter_Click;
                btnCenter.Tag = item.ID;
                btnCenter.Click += PnlCenter_Click;

                var btnLocation = view.FindViewById<RelativeLayout>(Resource.Id.btnLocation);
                btnLocation.Click -= BtnLocation_Click;
                btnLocation.Tag = item.ID;
                btnLocation.Click += BtnLocation_Click;

                var btnPhone = view.FindViewById<RelativeLayout>(Resource.Id.btnPhone);
                btnPhone.Click -= BtnPhone_Click;
                btnPhone.Tag = item.ID;
                btnPhone.Click += BtnPhone_Click;

                var btnEmail = view.FindViewById<RelativeLayout>(Resource.Id.btnEmail);
                btnEmail.Click -= BtnEmail_Click;
                btnEmail.Tag = item.ID;
                btnEmail.Click += BtnEmail_Click;

                return view;
            }
            /// <summary>
            /// Each handler reads the ID from Tag and finds the center with First, which throws if
            /// no center in Centers has that ID.
            /// </summary>
            private void PnlCenter_Click(object sender, EventArgs e)
            {
                string tag = (string)((LinearLayout)sender).Tag;
                var center = _viewModel.Centers.First(r => r.ID == tag);

                // ActionView on the web address lets Android choose an app to open it.
                // StartActivity throws ActivityNotFoundException if no app can handle the URI.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(center.Web));
                _context.StartActivity(intent);
            }
            private void BtnLocation_Click(object sender, EventArgs e)
            {
                string tag = (string)((RelativeLayout)sender).Tag;

                var center = _viewModel.Centers.First(r => r.ID == tag);

                // The map URI is handed to whichever app handles ActionView for it.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(center.LocationMapURI));
                _context.StartActivity(intent);
            }
            private void BtnPhone_Click(object sender, EventArgs e)
            {
                string tag = (string)((RelativeLayout)sender).Tag;

                var center = _viewModel.Centers.First(r => r.ID == tag);

                // ActionDial fills in the number without placing the call.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionDial, Android.Net.Uri.Parse(center.PhoneURI));
                _context.StartActivity(intent);

            }
            private void BtnEmail_Click(object sender, EventArgs e)
            {
                string tag = (string)((RelativeLayout)sender).Tag;

                var center = _viewModel.Centers.First(r => r.ID == tag);
                // ActionSend with the message/rfc822 type narrows the chooser to apps that handle
                // email-style messages. ExtraEmail expects a string array, here holding the single
                // center address.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
                intent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { center.Email });
                intent.SetType("message/rfc822");
                
                _context.StartActivity(intent);


            }
        }
        #endregion


    }
}
