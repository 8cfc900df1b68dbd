/*
 * Receives GCM push traffic and turns it into Azure Notification Hubs registrations and local
 * Android notifications. The BroadcastReceiver subclass listens for GCM message, registration
 * callback, retry and boot intents and passes them to PushHandlerService, which the GCM client
 * library calls back through its On* overrides. On registration the service clears any earlier hub
 * registrations for the device handle, then registers one tagged with the current user's ID. On
 * each message it posts a status-bar notification that opens HomeActivity. NotificationsHelper
 * holds the sender ID and hub settings that both classes read.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Gcm.Client;
using ObvoTix.Core.Globals;
using System;
using System.Collections.Generic;
using System.Text;
using WindowsAzure.Messaging;
using ObvoTix.Droid.Activities.Pub;
using MvvmCross.Platforms.Android;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross;
using MvvmCross.Logging;

namespace ObvoTix.Droid.Helpers
{
    public class NotificationsHelper
    {
		/// <summary>
		/// Feeds both BroadcastReceiver.SENDER_IDS and the PushHandlerService base constructor, so
		/// the receiver and the service work with the same sender.
		/// </summary>
		public const string SenderID = "YOUR_GCM_SENDER_ID";
		public const string ListenConnectionString = "Endpoint=sb://YOUR_NAMESPACE.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=YOUR_SHARED_ACCESS_KEY";
		public const string NotificationHubName = "YOUR_NOTIFICATION_HUB_NAME";

		public NotificationsHelper()
        {
        }
	}

	[BroadcastReceiver(Permission = Gcm.Client.Constants.PERMISSION_GCM_INTENTS)]
	[IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_LIBRARY_RETRY }, Categories = new string[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { Intent.ActionBootCompleted })]
	public class BroadcastReceiver : GcmBroadcastReceiverBase<PushHandlerService>
	{
		// Single-element array holding SenderID.
		public static string[] SENDER_IDS = new string[] { NotificationsHelper.SenderID };
		public const string TAG = "SARBroadcastReceiver-GCM";
	}

	[Service] //Must use the service tag
	public class PushHandlerService : GcmServiceBase
	{
		public static string RegistrationID { get; private set; }
        private NotificationHub Hub { get; set; }

        public PushHandlerService() : base(NotificationsHelper.SenderID)
		{
			Log.Info(BroadcastReceiver.TAG, "PushHandlerService() constructor");
		}

		/// <summary>
		/// Builds a new hub client on every registration callback and keeps the handle in the
		/// static RegistrationID so other code can read it.
		/// </summary>
		protected override void OnRegistered(Context context, string registrationId)
		{
			Log.Verbose(BroadcastReceiver.TAG, "GCM Registered: " + registrationId);
			RegistrationID = registrationId;

			Hub = new NotificationHub(NotificationsHelper.NotificationHubName, NotificationsHelper.ListenConnectionString, context);

			// Unregistering first removes earlier registrations for this handle, so the device
			// does not keep stale tags. A failure here is only logged, and registration still goes
			// ahead.
			try
			{
				Hub.UnregisterAll(registrationId);
			}
			catch (System.Exception ex)
			{
				Log.Error(BroadcastReceiver.TAG, ex.Message);
			}

			// Tagging with AppSession.UserID lets the hub address this user by tag. The tag is
			// whichever user is in the session at the moment this callback runs.
			var tags = new List<string>() { AppSession.UserID };

			try
			{
				// Failures are logged and swallowed, so the device can end up with no registration
				// and nothing is raised to the caller.
				Hub.Register(registrationId, tags.ToArray());
			}
			catch (System.Exception ex)
			{
				Log.Error(BroadcastReceiver.TAG, ex.Message);
			}
		}

		protected override void OnMessage(Context context, Intent intent)
		{
			Log.Info(BroadcastReceiver.TAG, "GCM Message Received!");

			// Each extra is written as a key=value line; for example, extras message=Hi and
			// from=123 become two lines. This text is shown only when the message extra is missing
			// or empty.
			var msg = new StringBuilder();

			if (intent != null && intent.Extras != null)
			{
				foreach (var key in intent.Extras.KeySet())
					msg.AppendLine(key + "=" + intent.Extras.Get(key).ToString());
			}

			string messageText = intent.Extras.GetString("message");
			if (!string.IsNullOrEmpty(messageText))
			{
				createNotification("Notificación BraroRel", messageText);
			}
			else {
				createNotification("Unknown message details", msg.ToString());
			}
		}

		protected override void OnUnRegistered(Context context, string registrationId)
		{
			Log.Verbose(BroadcastReceiver.TAG, "GCM Unregistered: " + registrationId);

			createNotification("GCM Unregistered...", "The device has been unregistered!");
		}

		protected override bool OnRecoverableError(Context context, string errorId)
		{
			Log.Warn(BroadcastReceiver.TAG, "Recoverable Error: " + errorId);

			return base.OnRecoverableError(context, errorId);
		}

		protected override void OnError(Context context, string errorId)
		{
			Log.Error(BroadcastReceiver.TAG, "GCM Error: " + errorId);
		}

		/// <summary>
		/// Always posts with ID 1, so a newer notification replaces the one already showing instead
		/// of stacking. Tapping opens HomeActivity; AutoCancel removes the notification, and the
		/// OneShot pending intent can be sent only once.
		/// </summary>
		void createNotification(string title, string desc)
		{
			var notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

			var uiIntent = new Intent(this, typeof(HomeActivity));
			var pendingIntent = PendingIntent.GetActivity(this, 0, uiIntent, PendingIntentFlags.OneShot);

			Android.App.Notification.Builder builder = new Notification.Builder(this)
					.SetSmallIcon(Resource.Drawable.logoBraroRel48)
					.SetContentTitle(title)
					.SetContentText(desc)
					.SetAutoCancel(true)
					.SetDefaults(NotificationDefaults.Sound)
				    .SetContentIntent(pendingIntent);

			//Send the notification:
			notificationManager.Notify(1, builder.Build());
		}

		/// <summary>
		/// Runs on HomeActivity's UI thread through the static HomeActivity.instance and shows an
		/// alert whose Ok button only dismisses it.
		/// </summary>
		protected void dialogNotify(String title, String message)
		{
			HomeActivity.instance.RunOnUiThread(() =>
		{
			AlertDialog.Builder dlgAlert = new AlertDialog.Builder(HomeActivity.instance);
			AlertDialog alert = dlgAlert.Create();
			alert.SetTitle(title);
			alert.SetButton("Ok", (alertSender, e) =>
			{
				alert.Dismiss();
			});

			alert.SetMessage(message);
			alert.Show();
		});
	}
}
}
