// Stand-in for the Android-only parts of Plugin.CurrentActivity, Rg.Plugins.Popup (Popup.Init), Xamarin.Essentials (Platform) and Plugin.Permissions (PermissionsImplementation).
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        class CurrentActivityImplementation : ICurrentActivity
        {
            public void Init(Activity activity, Bundle bundle)
            {
            }
        }
    }
}

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Android.Content.Context context)
        {
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        /// <summary>
        /// This stub does nothing, so no pending request is ever completed, unlike
        /// Xamarin.Essentials, which finishes the waiting request with these results.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
