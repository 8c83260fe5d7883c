// Stand-in for Mono.Android's Java.Lang (Object, Throwable, Thread), Java.IO, Org.Json, Java.Util.Concurrent and Java.Lang.Annotation/Reflect: managed peers without a Java VM.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers s_members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        public Object()
        {
            SetHandle(Peers.NewHandle(), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => s_members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            // The ownership argument is ignored, and the number is kept as given, unlike
            // Mono.Android, which takes a global reference and frees the local one.
            handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>
        /// A new peer of T (or of T's Invoker when T is abstract or an interface) made through its
        /// (IntPtr, JniHandleOwnership) constructor: every handle that reaches here is a fresh one.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            Type type = typeof(T);
            if (type.IsInterface || type.IsAbstract)
            {
                type = type.Assembly.GetType(type.FullName + "Invoker");
                if (type == null)
                {
                    return null;
                }
            }
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            // A new peer is built on every call, unlike Mono.Android, which hands back the peer
            // already registered for a handle when there is one.
            return ctor?.Invoke(new object[] { handle, transfer }) as T;
        }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers s_members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => s_members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// java.lang.Thread: Start runs the action on a new background thread.
    /// </summary>
    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object
    {
        readonly Action runHandler;

        public Thread(Action runHandler)
        {
            this.runHandler = runHandler;
        }

        protected Thread(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void Start()
        {
            var thread = new System.Threading.Thread(() => runHandler?.Invoke());
            // A background thread lets the program exit before the action ends, unlike a Java
            // thread started from a non-daemon thread, which keeps the process alive.
            thread.IsBackground = true;
            thread.Start();
        }
    }
}

namespace Java.Lang.Annotation
{
    public interface IAnnotation : IJavaObject
    {
    }
}

namespace Java.Lang.Reflect
{
    public interface IType : IJavaObject
    {
    }
}

namespace Java.Util.Concurrent
{
    public interface ICallable : IJavaObject
    {
    }
}

namespace Java.Util.Concurrent.Atomic
{
    public class AtomicBoolean : Java.Lang.Object
    {
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject
    {
    }

    /// <summary>
    /// java.io.File: a path on the host's disk.
    /// </summary>
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string pathname)
        {
            path = pathname;
        }

        public virtual string AbsolutePath => System.IO.Path.GetFullPath(path);
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
