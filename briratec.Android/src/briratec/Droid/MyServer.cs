using Android.App;
using Android.Content;
using Android.OS;

namespace briratec.Droid
{
    /// <summary>
    /// The foreground service MainActivity starts on every OnCreate; it keeps the app (and its GPS
    /// and wake-word work) running with an ongoing notification.
    /// </summary>
    [Service]
    public class MyServer : Service
    {
        const string ChannelID = "briratec.server";
        const int NotificationID = 1001;

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Android stops a service started with StartForegroundService that does not call
            // StartForeground soon, so the notification goes up first.
            MainActivity.CreateNotificationChannel(this, ChannelID, "绿茵会");
            StartForeground(NotificationID, MainActivity.CreateServerNotification("绿茵会", "绿茵会正在运行", this, ChannelID));
            return StartCommandResult.Sticky;
        }
    }
}
