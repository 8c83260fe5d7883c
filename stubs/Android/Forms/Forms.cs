// Stand-in for Xamarin.Forms.Platform.Android's Forms class (Forms.Init) and ExportRendererAttribute: the headless Forms platform.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static global::Android.Content.Context s_context;

        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static global::Android.Content.Context Context
        {
            get { return s_context; }
        }

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            s_context = activity;
            global::Android.App.Application.Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            // This stub always reports a phone, whereas Forms.Init on Android picks Tablet when
            // the smallest screen width is at least 600 dp.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ResourcesProvider>();
            DependencyService.Register<Deserializer>();
            // Only renderer exports are scanned here, while Forms.Init also registers cell and
            // image-source handler exports.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The one UI thread: everything posted runs on it in order.</summary>
    public static class UiDispatcher
    {
        static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();
        static readonly object s_lock = new object();
        static Thread s_thread;
        static long s_lastWork;
        static int s_busy;

        public static bool IsUiThread
        {
            get { return Thread.CurrentThread == s_thread; }
        }

        public static void Post(Action action)
        {
            EnsureStarted();
            Interlocked.Increment(ref s_busy);
            s_queue.Add(action);
        }

        /// <summary>Runs the function on the UI thread and waits for its result.</summary>
        public static T Invoke<T>(Func<T> func)
        {
            if (IsUiThread)
            {
                return func();
            }
            var done = new TaskCompletionSource<T>();
            Post(() =>
            {
                try
                {
                    done.SetResult(func());
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        public static void Invoke(Action action)
        {
            Invoke(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>Waits until the UI thread has had nothing to do for the quiet time (at most the limit).</summary>
        public static void WaitIdle(int quietMs = 250, int limitMs = 5000)
        {
            var start = Environment.TickCount;
            while (Environment.TickCount - start < limitMs)
            {
                if (Volatile.Read(ref s_busy) == 0 && Environment.TickCount - Interlocked.Read(ref s_lastWork) >= quietMs)
                {
                    return;
                }
                Thread.Sleep(20);
            }
        }

        static void EnsureStarted()
        {
            lock (s_lock)
            {
                if (s_thread != null)
                {
                    return;
                }
                s_thread = new Thread(Run) { IsBackground = true, Name = "main" };
                s_thread.Start();
            }
        }

        static void Run()
        {
            // As on Android's main looper, awaits on the UI thread continue on it.
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            foreach (var action in s_queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("[ui] " + ex);
                }
                Interlocked.Exchange(ref s_lastWork, Environment.TickCount);
                Interlocked.Decrement(ref s_busy);
            }
        }
    }

    class UiSynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            UiDispatcher.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            UiDispatcher.Invoke(() => d(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient s_http = new HttpClient();

        public bool IsInvokeRequired
        {
            get { return !UiDispatcher.IsUiThread; }
        }

        public OSAppTheme RequestedTheme
        {
            // This stub always reports Light, while Forms on Android reads the system night mode
            // and can report Dark.
            get { return OSAppTheme.Light; }
        }

        public string RuntimePlatform
        {
            get { return Device.Android; }
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            UiDispatcher.Post(action);
        }

        public Ticker CreateTicker()
        {
            return new AndroidTicker();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        // Android's sizes in sp.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await s_http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            return new AppStorage();
        }

        public void OpenUriAction(Uri uri)
        {
            // This stub only prints the address, while Forms on Android starts an activity to view
            // it.
            Console.WriteLine("[android] open " + uri);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => UiDispatcher.Post(() =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication()
        {
            Environment.Exit(0);
        }

        // No native views: a text's size is estimated from its characters and font size.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = null;
            double fontSize = 14;
            if (view is Label label)
            {
                text = label.Text ?? label.FormattedText?.ToString();
                fontSize = label.FontSize;
            }
            else if (view is Button button)
            {
                text = button.Text;
                fontSize = button.FontSize;
            }
            else if (view is Entry entry)
            {
                text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                fontSize = entry.FontSize;
            }
            if (text == null)
            {
                return new SizeRequest(new Size(40, 40));
            }
            double width = 0;
            foreach (var c in text)
            {
                width += c > 0x2e80 ? fontSize : fontSize * 0.6;
            }
            double lineHeight = fontSize * 1.2;
            double height = lineHeight;
            if (!double.IsInfinity(widthConstraint) && width > widthConstraint && widthConstraint > 0)
            {
                height = Math.Ceiling(width / widthConstraint) * lineHeight;
                width = widthConstraint;
            }
            if (view is Button || view is Entry)
            {
                width += 16;
                height += 24;
            }
            return new SizeRequest(new Size(width, height));
        }
    }

    /// <summary>A 1080 x 2160 px phone at 3 px per unit.</summary>
    class AndroidDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize
        {
            get { return new Size(1080, 2160); }
        }

        public override Size ScaledScreenSize
        {
            get { return new Size(360, 720); }
        }

        public override double ScalingFactor
        {
            get { return 3; }
        }
    }

    /// <summary>Never ticks: with the system timer off, Forms animations jump to their end.</summary>
    class AndroidTicker : Ticker
    {
        public override bool SystemEnabled
        {
            get { return false; }
        }

        protected override void DisableTimer()
        {
        }

        protected override void EnableTimer()
        {
        }
    }

    public class ResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// The dictionary is empty, so Device.Styles keys such as the title and body styles find
        /// nothing here; Forms on Android fills them from the platform's text appearances.
        /// </summary>
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>Keeps Application.Properties in a file of the app's folder.</summary>
    public class Deserializer : IDeserializer
    {
        static string FilePath
        {
            get { return Path.Combine(AppStorage.Root, "PropertyStore.forms"); }
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> result = null;
            if (File.Exists(FilePath))
            {
                try
                {
                    using (var stream = File.OpenRead(FilePath))
                    {
                        result = (IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(stream);
                    }
                }
                catch (Exception)
                {
                }
            }
            return Task.FromResult(result);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            Directory.CreateDirectory(AppStorage.Root);
            using (var stream = File.Create(FilePath))
            {
                new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
            }
            return Task.FromResult(true);
        }
    }

    class AppStorage : IIsolatedStorageFile
    {
        public static string Root
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "briratec", "forms"); }
        }

        static string Full(string path)
        {
            return Path.Combine(Root, path);
        }

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.FromResult(true);
        }

        public Task<bool> GetDirectoryExistsAsync(string path)
        {
            return Task.FromResult(Directory.Exists(Full(path)));
        }

        public Task<bool> GetFileExistsAsync(string path)
        {
            return Task.FromResult(File.Exists(Full(path)));
        }

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path)
        {
            return Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        }

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
        {
            return OpenFileAsync(path, mode, access, FileShare.Read);
        }

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Root);
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
