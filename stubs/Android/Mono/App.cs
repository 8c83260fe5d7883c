// Stand-in for Mono.Android's Android.App (Activity, Service, Application, notifications, the manifest attributes), Android.Manifest, Android.OS and Android.Net: the lifecycle methods are called by the host; permissions are granted.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Xamarin.Forms.Platform.Android;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public string Name { get; set; }

        public bool MainLauncher { get; set; }

        public bool Exported { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    /// <summary>
    /// Application.Context: the activity that Forms.Init was given.
    /// </summary>
    public class Application
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : ContextWrapper
    {
        Window window;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual ScreenOrientation RequestedOrientation { get; set; }

        public virtual Intent Intent { get; set; }

        public virtual Window Window => window ?? (window = new Window());

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        public virtual void OnBackPressed()
        {
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, where Finish closes the activity and runs it
        /// through OnPause and OnStop.
        /// </summary>
        public virtual void Finish()
        {
        }

        /// <summary>
        /// Runs the action on the UI thread: inline when already on it, else posted to it.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            if (UiDispatcher.IsUiThread)
            {
                action();
            }
            else
            {
                UiDispatcher.Post(action);
            }
        }

        /// <summary>
        /// The user grants every permission: the result comes back at once, all Granted.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // A new Permission array is filled with 0, which is Permission.Granted, so every entry
            // reads as granted without being set.
            var results = new Permission[permissions.Length];
            OnRequestPermissionsResult(requestCode, permissions, results);
        }
    }

    public enum StartCommandResult
    {
        Sticky = 1,
    }

    [Flags]
    public enum StartCommandFlags
    {
    }

    /// <summary>
    /// A started service: Context.StartForegroundService makes it and calls OnCreate and
    /// OnStartCommand.
    /// </summary>
    public class Service : ContextWrapper
    {
        public Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, where StartForeground shows the notification
        /// and marks the service as a foreground one.
        /// </summary>
        public void StartForeground(int id, Notification notification)
        {
        }
    }

    public class Notification : Java.Lang.Object
    {
    }

    public enum NotificationImportance
    {
        Default = 3,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public virtual void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }
}

namespace Android
{
    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string ChangeWifiState = "android.permission.CHANGE_WIFI_STATE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder : IJavaObject
    {
    }

    public enum BuildVersionCodes
    {
        Tiramisu = 33,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 33 in this stub, unlike Android, where SdkInt is the API level of the
            /// device the app runs on.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return global::System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// Killing this process ends the program.
        /// </summary>
        public static void KillProcess(int pid)
        {
            // Any other pid is ignored in this stub, unlike Android, which sends the kill signal
            // to that process.
            if (pid == MyPid())
            {
                Console.WriteLine("[android] killProcess");
                global::System.Environment.Exit(0);
            }
        }
    }

    public static class Environment
    {
        public static string DirectoryDownloads => "Download";
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        internal Uri(string text)
        {
            this.text = text;
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return file == null ? null : new Uri("file://" + file.AbsolutePath);
        }

        public override string ToString()
        {
            return text;
        }
    }
}
