// Stand-in for Mono.Android's Android.Runtime (RegisterAttribute, IJavaObject, JNIEnv, XAPeerMembers, JavaDictionary): handles are numbers handed out here; strings, arrays and maps passed as handles are kept until deleted.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Enum)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    public struct JValue
    {
        readonly IntPtr l;

        public JValue(IntPtr value)
        {
            l = value;
        }
    }

    /// <summary>
    /// The JNI calls the bindings make. A string, array or map turned into a handle is kept under
    /// that handle until DeleteLocalRef (or a TransferLocalRef read) frees it.
    /// </summary>
    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Peers.AddValue(text);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            return Peers.GetValue(handle, transfer) as string;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            Peers.RemoveValue(handle);
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            return handle;
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : Peers.AddValue(array.Clone());
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            Array array = Peers.GetValue(handle, transfer) as Array;
            return array == null ? null : (Array)array.Clone();
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (src != null && Peers.GetValue(dest, JniHandleOwnership.DoNotTransfer) is Array target)
            {
                Array.Copy(src, target, Math.Min(src.Length, target.Length));
            }
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (dest != null && Peers.GetValue(src, JniHandleOwnership.DoNotTransfer) is Array source)
            {
                Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
            }
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            return handle != IntPtr.Zero;
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return Peers.Get(handle)?.GetType().FullName;
        }

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            return Peers.NewHandle();
        }

        public static IntPtr GetMethodID(IntPtr klass, string name, string signature)
        {
            return Peers.NewHandle();
        }

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args)
        {
        }
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return Peers.GetValue(handle, transfer) as IDictionary<K, V>;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return dictionary == null ? IntPtr.Zero : Peers.AddValue(new Dictionary<K, V>(dictionary));
        }
    }
}

namespace Java.Interop
{
    /// <summary>
    /// The handle table that a Java VM would keep: every peer and every value passed by handle
    /// gets a fresh non-zero number.
    /// </summary>
    internal static class Peers
    {
        static long s_next = 0x1000;
        static readonly ConcurrentDictionary<IntPtr, WeakReference<Android.Runtime.IJavaObject>> s_peers = new ConcurrentDictionary<IntPtr, WeakReference<Android.Runtime.IJavaObject>>();
        static readonly ConcurrentDictionary<IntPtr, object> s_values = new ConcurrentDictionary<IntPtr, object>();

        public static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref s_next));
        }

        public static void Register(IntPtr handle, Android.Runtime.IJavaObject peer)
        {
            if (handle != IntPtr.Zero)
            {
                s_peers[handle] = new WeakReference<Android.Runtime.IJavaObject>(peer);
            }
        }

        public static void Unregister(IntPtr handle)
        {
            s_peers.TryRemove(handle, out _);
        }

        public static Android.Runtime.IJavaObject Get(IntPtr handle)
        {
            return s_peers.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var peer) ? peer : null;
        }

        public static IntPtr AddValue(object value)
        {
            IntPtr handle = NewHandle();
            s_values[handle] = value;
            return handle;
        }

        public static object GetValue(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            if (transfer == Android.Runtime.JniHandleOwnership.TransferLocalRef)
            {
                return s_values.TryRemove(handle, out var taken) ? taken : null;
            }
            return s_values.TryGetValue(handle, out var value) ? value : null;
        }

        public static void RemoveValue(IntPtr handle)
        {
            s_values.TryRemove(handle, out _);
        }
    }
}
