// Stands in for the NuGet package Xamarin.Essentials (shared part; Platform is in stubs/Android): a phone online by Wi-Fi whose speech goes to standard output.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Internet = 4,
    }

    public enum ConnectionProfile
    {
        Unknown = 0,
        WiFi = 3,
        Cellular = 4,
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string mName;

        DevicePlatform(string name)
        {
            mName = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => mName == other.mName;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => mName == null ? 0 : mName.GetHashCode();
        public override string ToString() => mName ?? string.Empty;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public enum GeolocationAccuracy
    {
        Default = 0,
        High = 4,
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
            DesiredAccuracy = accuracy;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }
    }

    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Accuracy { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>The next fix the host feeds (Plugin.Geolocator.CrossGeolocator.Feed).</summary>
        public static async Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
        {
            var p = await Plugin.Geolocator.CrossGeolocator.NextFixAsync(null, cancelToken).ConfigureAwait(false);
            return new Location { Latitude = p.Latitude, Longitude = p.Longitude, Accuracy = p.Accuracy };
        }
    }

    public class Locale
    {
        internal Locale(string language, string country, string name, string id)
        {
            Language = language;
            Country = country;
            Name = name;
            Id = id;
        }

        public string Language { get; }
        public string Country { get; }
        public string Name { get; }
        public string Id { get; }
    }

    public class SpeechOptions
    {
        public Locale Locale { get; set; }
        public float? Pitch { get; set; }
        public float? Volume { get; set; }
    }

    public static class TextToSpeech
    {
        static readonly object mLock = new object();

        public static Task<IEnumerable<Locale>> GetLocalesAsync()
        {
            IEnumerable<Locale> locales = new[] { new Locale("zh", "CN", "中文 (中国)", "zh-CN") };
            return Task.FromResult(locales);
        }

        /// <summary>Speaks by writing "[speech] TEXT" to standard output.</summary>
        public static Task SpeakAsync(string text, SpeechOptions options = null, CancellationToken cancelToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new ArgumentNullException(nameof(text), "Text cannot be null or empty string");
            }
            lock (mLock)
            {
                Console.WriteLine("[speech] " + text);
            }
            return Task.CompletedTask;
        }
    }
}
