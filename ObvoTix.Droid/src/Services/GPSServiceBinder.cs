using Android.OS;

namespace ObvoTix.Droid.Services
{
    /// <summary>
    /// Binder class, for wrapping a service in a binder.
    /// </summary>
    public class GPSServiceBinder : Binder
    {
        protected GPSService LocService;

        public GPSService Service
        {
            get { return LocService; }
        }

        /// <summary>
        /// Set by GPSServiceConnection on connect and disconnect; the binder does not maintain it.
        /// </summary>
        public bool IsBound { get; set; }

        public GPSServiceBinder(GPSService service)
        {
            LocService = service;
        }
    }

}
