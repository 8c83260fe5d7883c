// Stands in for the NuGet package Xamarin.Essentials (shared part; Platform is in stubs/Android): a phone online by Wi-Fi whose speech goes to standard output.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Gives fixed device answers: NetworkAccess is always Internet and the platform is always
    /// Android, whatever the host has.
    /// </summary>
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

    public enum DevicePlatform
    {
        Android,
        iOS,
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
        /// <summary>
        /// The accuracy is dropped.
        /// </summary>
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
        }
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
            // No timeout applies: the call waits until the host feeds a fix.
            var p = await Plugin.Geolocator.CrossGeolocator.Current.GetPositionAsync(null, cancelToken).ConfigureAwait(false);
            return new Location { Latitude = p.Latitude, Longitude = p.Longitude, Accuracy = p.Accuracy };
        }
    }

    public class Locale
    {
    }

    public class SpeechOptions
    {
        public Locale Locale { get; set; }
        public float? Pitch { get; set; }
        public float? Volume { get; set; }
    }

    public static class TextToSpeech
    {
        public static Task<IEnumerable<Locale>> GetLocalesAsync()
        {
            IEnumerable<Locale> locales = new[] { new Locale() };
            return Task.FromResult(locales);
        }

        /// <summary>Speaks by writing "[speech] TEXT" to standard output.</summary>
        public static Task SpeakAsync(string text, SpeechOptions options = null, CancellationToken cancelToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new ArgumentNullException(nameof(text), "Text cannot be null or empty string");
            }
            Console.WriteLine("[speech] " + text);
            return Task.CompletedTask;
        }
    }
}
