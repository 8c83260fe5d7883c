// Stands in for the NuGet package Xam.Plugin.Geolocator: the fixes come from the host through CrossGeolocator.Feed.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    /// <summary>
    /// Imitates the geolocator with fixes that the host feeds: each fix answers every waiting
    /// GetPositionAsync call and, while listening, raises PositionChanged.
    /// </summary>
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Accuracy { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
    }

    public class ListenerSettings
    {
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);
        Task<bool> StopListeningAsync();
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
        Task<Position> GetLastKnownLocationAsync();
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly FedGeolocator mCurrent = new FedGeolocator();

        public static IGeolocator Current => mCurrent;

        /// <summary>The host's GPS fix: becomes the last known position, answers waiting requests and, while listening, raises PositionChanged.</summary>
        public static void Feed(double lat, double lon, double accuracy)
        {
            mCurrent.Feed(new Position { Latitude = lat, Longitude = lon, Accuracy = accuracy });
        }

        class FedGeolocator : IGeolocator
        {
            readonly object mLock = new object();
            readonly List<TaskCompletionSource<Position>> mWaiting = new List<TaskCompletionSource<Position>>();
            Position mLast;

            public double DesiredAccuracy { get; set; } = 100;
            public bool IsListening { get; private set; }
            public event EventHandler<PositionEventArgs> PositionChanged;
            /// <summary>
            /// Never raised in this stub.
            /// </summary>
            public event EventHandler<PositionErrorEventArgs> PositionError;

            /// <summary>
            /// The minimum time and distance are ignored: every fed fix raises PositionChanged,
            /// while the package filters updates by them.
            /// </summary>
            public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
            {
                if (IsListening)
                {
                    throw new InvalidOperationException("This Geolocator is already listening");
                }
                IsListening = true;
                return Task.FromResult(true);
            }

            public Task<bool> StopListeningAsync()
            {
                IsListening = false;
                return Task.FromResult(true);
            }

            /// <summary>The next fed fix (the callers neither time out nor cancel).</summary>
            public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
            {
                // The timeout and token are ignored, so the task waits until the next Feed; the
                // package's call fails on a timeout or a cancellation.
                var tcs = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
                lock (mLock)
                {
                    mWaiting.Add(tcs);
                }
                return tcs.Task;
            }

            public Task<Position> GetLastKnownLocationAsync()
            {
                lock (mLock)
                {
                    return Task.FromResult(mLast);
                }
            }

            public void Feed(Position p)
            {
                TaskCompletionSource<Position>[] waiting;
                lock (mLock)
                {
                    mLast = p;
                    waiting = mWaiting.ToArray();
                    mWaiting.Clear();
                }
                foreach (var tcs in waiting)
                {
                    tcs.TrySetResult(p);
                }
                if (IsListening)
                {
                    PositionChanged?.Invoke(this, new PositionEventArgs(p));
                }
            }
        }
    }
}
