// Stands in for the NuGet package Plugin.Permissions (shared part): a phone that grants every permission.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Every check and request gives Granted, and no rationale is ever asked for, while the package
    /// asks the platform and can return Denied.
    /// </summary>
    public enum Permission
    {
        Unknown = 0,
        Camera = 2,
        Location = 4,
    }

    public enum PermissionStatus
    {
        Denied = 0,
        Granted = 2,
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : new();
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : new();
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
        bool OpenAppSettings();
    }
}

namespace Plugin.Permissions
{
    public class LocationPermission
    {
    }

    public class CameraPermission
    {
    }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new GrantAll();

        class GrantAll : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(PermissionStatus.Granted);

            public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : new() => Task.FromResult(PermissionStatus.Granted);

            public Task<PermissionStatus> RequestPermissionAsync<T>() where T : new() => Task.FromResult(PermissionStatus.Granted);

            public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
            {
                var results = new Dictionary<Permission, PermissionStatus>();
                foreach (Permission p in permissions)
                {
                    results[p] = PermissionStatus.Granted;
                }
                return Task.FromResult(results);
            }

            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) => Task.FromResult(false);

            /// <summary>
            /// Opens nothing and returns true.
            /// </summary>
            public bool OpenAppSettings() => true;
        }
    }
}
