/*
 * Receives the bind callbacks for the GPS service. On connect it stores the binder, marks it
 * bound, starts location updates and then raises Connected. On disconnect it clears the bound
 * flag.
 */
using System;
using Android.Content;
using Android.OS;

namespace ObvoTix.Droid.Services
{
    public class GPSServiceConnection : Java.Lang.Object, IServiceConnection
    {
        private GPSServiceBinder _binder;

        public event System.Action Connected;

        public GPSServiceConnection(GPSServiceBinder binder)
        {
            if (binder != null)
            {
                _binder = binder;
            }
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // A binder of another type makes this cast throw; the check below catches only null.
            var serviceBinder = (GPSServiceBinder)service;

            if (serviceBinder != null)
            {
                _binder = serviceBinder;
                _binder.IsBound = true;

                // Start location updates.
                serviceBinder.Service.StartLocationUpdates();

                // Raise the Connected event.
                if (Connected != null) Connected();
            }
        }

        /// <summary>
        /// Android calls this when the connection to the service is lost; IsBound is cleared on
        /// whichever binder was stored last.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {

            // Set the _binder.IsBound property to false.
            _binder.IsBound = false;
        }
    }
}
