/*
 * Small window and EditText adjustments applied from views.
 */
using Android.Views;
using Android.Content;
using Android.Widget;

namespace ObvoTix.Droid.Helpers
{
	public static class StyleHelper
	{
		public static void FormatWindow(Window window)
		{
			// Applies only to versions strictly above KitKat; the window then draws its own status
			// bar background instead of a translucent one.
			if (Android.OS.Build.VERSION.SdkInt > Android.OS.BuildVersionCodes.Kitkat)
			{
				// hack to fix cut-off toolbar issue on Android 5+
				window.ClearFlags(WindowManagerFlags.TranslucentStatus);
				window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
			}
		}

        /// <summary>
        /// Blocks focus, taps, long-press menus and the cursor; code can still change the text.
        /// </summary>
        public static void MakeEditTextReadOnly(EditText editText)
        {
            editText.Focusable = false;
            editText.FocusableInTouchMode = false;
            editText.Clickable = false;
            editText.LongClickable = false;
            editText.SetCursorVisible(false);
        }

    }
}
