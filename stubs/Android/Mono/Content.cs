// Stand-in for Mono.Android's Android.Content (Context, Intent), Android.Content.PM, Android.Content.Res and Android.Util: a context on the host, its files under LocalApplicationData, its package facts from AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        static readonly Dictionary<Type, Service> s_services = new Dictionary<Type, Service>();
        static int s_startId;

        NotificationManager notificationManager;
        Resources resources;

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Null when AndroidManifest.xml is missing or has no package attribute, unlike Android,
        /// where a context always has a package name.
        /// </summary>
        public virtual string PackageName => AndroidManifest.Package;

        public virtual PackageManager PackageManager => new PackageManager();

        public virtual Resources Resources => resources ?? (resources = new Resources());

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == NotificationService)
            {
                return notificationManager ?? (notificationManager = new NotificationManager());
            }
            return null;
        }

        public virtual Permission CheckSelfPermission(string permission)
        {
            // Always Granted in this stub, unlike Android, which answers Denied for a runtime
            // permission the user has not granted.
            return Permission.Granted;
        }

        /// <summary>
        /// Prints the intent, as the host's log of what would open on a phone.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            Console.WriteLine("[android] startActivity " + intent);
        }

        /// <summary>
        /// Creates the intent's service (once, as Android keeps one instance of a started service),
        /// runs its OnCreate the first time and its OnStartCommand every time.
        /// </summary>
        public virtual ComponentName StartForegroundService(Intent service)
        {
            Type type = service?.ComponentType;
            if (type == null || !typeof(Service).IsAssignableFrom(type))
            {
                Console.WriteLine("[android] startForegroundService " + service);
                return null;
            }
            Service instance;
            bool created = false;
            int startId;
            lock (s_services)
            {
                if (!s_services.TryGetValue(type, out instance))
                {
                    instance = (Service)Activator.CreateInstance(type);
                    s_services[type] = instance;
                    created = true;
                }
                // One counter serves every service type here, so start ids run on across services;
                // Android numbers start ids per service.
                startId = ++s_startId;
            }
            // OnCreate and OnStartCommand run on the calling thread before this method returns,
            // unlike Android, which calls them later on the main thread.
            if (created)
            {
                instance.OnCreate();
            }
            instance.OnStartCommand(service, 0, startId);
            return new ComponentName();
        }

        /// <summary>
        /// Below API 26 the app starts its service this way; here it runs as a foreground one does.
        /// </summary>
        public virtual ComponentName StartService(Intent service)
        {
            return StartForegroundService(service);
        }

        /// <summary>
        /// The app's external files folder (of the given type), made if missing, under the host
        /// user's LocalApplicationData.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            string root = Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.LocalApplicationData), PackageName ?? "android", "files");
            string dir = string.IsNullOrEmpty(type) ? root : Path.Combine(root, type);
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Returns the wrapper itself in this stub, unlike Android, where BaseContext is the
        /// context the wrapper was built around.
        /// </summary>
        public virtual Context BaseContext => this;
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    public class ContentValues : Java.Lang.Object
    {
        public ContentValues()
        {
        }

        protected ContentValues(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        GrantWriteUriPermission = 0x2,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";

        Intent target;
        string title;

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, global::System.Type type)
        {
            ComponentType = type;
        }

        public string Action { get; }

        public global::System.Type ComponentType { get; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public virtual Intent SetFlags(ActivityFlags flags)
        {
            // The flags are dropped here and in AddFlags, unlike Android, where the intent keeps
            // them and they change how the activity starts.
            return this;
        }

        public virtual Intent AddFlags(ActivityFlags flags)
        {
            return this;
        }

        public virtual Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public virtual Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser) { target = target, title = title };
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null)
            {
                parts.Add(Action);
            }
            if (ComponentType != null)
            {
                parts.Add(ComponentType.FullName);
            }
            if (Data != null)
            {
                parts.Add(Data.ToString());
            }
            if (Type != null)
            {
                parts.Add(Type);
            }
            if (target != null)
            {
                parts.Add("(" + title + ": " + target + ")");
            }
            return string.Join(" ", parts);
        }
    }

    /// <summary>
    /// The package facts of AndroidManifest.xml in the program's folder (AppContext.BaseDirectory).
    /// </summary>
    internal static class AndroidManifest
    {
        static readonly XNamespace s_android = "http://schemas.android.com/apk/res/android";
        static readonly Lazy<XElement> s_root = new Lazy<XElement>(Load);

        public static string Package => (string)s_root.Value?.Attribute("package");

        public static string VersionName => (string)s_root.Value?.Attribute(s_android + "versionName");

        static XElement Load()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            return File.Exists(path) ? XDocument.Load(path).Root : null;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum LaunchMode
    {
        SingleTop = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name is ignored in this stub, unlike Android, which throws
            // NameNotFoundException for a package that is not installed.
            return new PackageInfo(Android.Content.AndroidManifest.VersionName);
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(string versionName)
        {
            VersionName = versionName;
        }

        public string VersionName { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics();

        public virtual Android.Util.DisplayMetrics DisplayMetrics => displayMetrics;

        public virtual void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
        }
    }

    public sealed class Configuration : Java.Lang.Object
    {
        public void SetToDefaults()
        {
        }
    }
}

namespace Android.Util
{
    /// <summary>The host's screen: 1080 x 2160 px at 3 px per Forms unit (360 x 720 units).</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public int HeightPixels { get; } = 2160;

        public float Density { get; } = 3;
    }
}
