namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Entrada de localización.
    /// </summary>
    public class LatLng
    {
        /// <summary>
        /// Latitud.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Longitud.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Values are stored as given, with no range check on latitude or longitude.
        /// </summary>
        public LatLng(double lat, double lng)
        {
            Latitude = lat;
            Longitude = lng;
        }
    }
}
