/*
 * Holds shared compile-time values: plan type labels, list size limits, a navigation hint, the
 * minimum password length and analytics and Splunk keys. Being const, each value is copied into
 * the code that uses it when that code is compiled.
 */
namespace ObvoTix.Core.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// Plan type labels are compared as literal strings, so a change in spelling changes what
        /// matches.
        /// </summary>
        public const string PLANTYPE_PHYSIO = "Fisio";
        public const string PLANTYPE_PSYCHO = "Psico";
        public const string PLANTYPE_OCUP = "Ocupacional";
        public const string PLANTYPE_LEISURE = "Ocio";

        /// <summary>
        /// Número máximo de entradas a mostrar
        /// </summary>
        public const int SARNEWS_MAX = 10;
        /// <summary>
        /// Same role as SARNEWS_MAX, but for center blog entries.
        /// </summary>
        public const int CENTERBLOGS_MAX = 5;

        public const string NAV_POPBACK_HINT = "PopBack";

        public const int PASSWORD_MINLENGTH = 8;

        public const string ANALYTICS_TRACKING_ID = "UA-00000000-0";

        // APIs KEY para la integración con Splunk
        public const string SPLUNK_DROID_API_KEY = "YOUR_SPLUNK_DROID_API_KEY";
        public const string SPLUNK_IOS_API_KEY = "YOUR_SPLUNK_IOS_API_KEY";
    }
}
