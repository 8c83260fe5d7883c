// Stand-in for AndroidX.Core (NotificationCompat.Builder, ActivityCompat, ContextCompat, FileProvider): forwards to the Android stand-in.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        /// <summary>
        /// Notifications show nowhere here: the builder keeps nothing.
        /// </summary>
        public class Builder : Java.Lang.Object
        {
            public Builder(Context context, string channelId)
            {
            }

            public virtual Builder SetContentTitle(string title)
            {
                return this;
            }

            public virtual Builder SetContentText(string text)
            {
                return this;
            }

            public virtual Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public virtual Builder SetOngoing(bool ongoing)
            {
                return this;
            }

            public virtual Notification Build()
            {
                return new Notification();
            }
        }
    }

    public class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            activity.RequestPermissions(permissions, requestCode);
        }
    }
}

namespace AndroidX.Core.Content
{
    public class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return context.CheckSelfPermission(permission);
        }
    }

    public class FileProvider
    {
        /// <summary>
        /// content://AUTHORITY/PATH, the file's absolute path under the provider's authority.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // AndroidX maps the file through the provider's configured path roots and throws for a
            // file outside them; here no root is checked, and backslashes just become slashes.
            return new Android.Net.Uri("content://" + authority + file.AbsolutePath.Replace('\\', '/'));
        }
    }
}
