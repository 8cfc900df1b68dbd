using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Droid.Services
{
    /// <summary>
    /// Bound service that keeps AppSession.CurrentLocation up to date while a screen is bound to it.
    /// Declared in AndroidManifest.xml under the Java name registered here.
    /// </summary>
    [Register("obvotix.droid.services.GPSService")]
    public class GPSService : Service, ILocationListener
    {
        private LocationManager _locationManager;

        public override IBinder OnBind(Intent intent)
        {
            return new GPSServiceBinder(this);
        }

        /// <summary>
        /// Publishes the last known location at once, then every minute or 100 m. Only providers
        /// the app has permission for are considered; with none enabled nothing is published.
        /// </summary>
        public void StartLocationUpdates()
        {
            _locationManager = (LocationManager)GetSystemService(LocationService);

            var provider = _locationManager.GetBestProvider(new Criteria { PowerRequirement = Power.Low }, true);
            if (provider == null)
                return;

            var lastKnown = _locationManager.GetLastKnownLocation(provider);
            if (lastKnown != null)
                OnLocationChanged(lastKnown);

            _locationManager.RequestLocationUpdates(provider, 60000, 100, this);
        }

        public override void OnDestroy()
        {
            _locationManager?.RemoveUpdates(this);
            base.OnDestroy();
        }

        #region ILocationListener

        public void OnLocationChanged(Location location)
        {
            // Raises AppSession.PropertyChanged, which the search screen listens to.
            AppSession.CurrentLocation = new LatLng(location.Latitude, location.Longitude);
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }

        #endregion
    }
}
