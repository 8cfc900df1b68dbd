using Android.App;

namespace ObvoTix.Droid
{
    /// <summary>
    /// The activity and fragment currently on screen, for code that has no view of its own (the
    /// dialogs and notifications services).
    /// </summary>
    public static class GlobalContext
    {
        /// <summary>
        /// Set by BaseActivity on resume and cleared when that activity pauses.
        /// </summary>
        public static Activity CurrentActivity { get; set; }

        /// <summary>
        /// Set by BaseFragment on resume and cleared when that fragment pauses.
        /// </summary>
        public static Android.Support.V4.App.Fragment CurrentFragment { get; set; }
    }
}
