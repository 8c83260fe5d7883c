// Stand-in for Mono.Android's Android.Runtime (RegisterAttribute, IJavaObject, JNIEnv, XAPeerMembers, JavaDictionary): no Java VM; handles are numbers handed out here, and nothing is read back through them.
using System;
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
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
        }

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
            // Returns the delegate unchanged, unlike Mono.Android, which wraps it so that managed
            // exceptions are passed across to Java.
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
        public JValue(IntPtr value)
        {
        }
    }

    /// <summary>
    /// The JNI calls the bindings make. With no Java side nothing comes back through a handle:
    /// a value turned into a handle gets a fresh number, and reading one answers null.
    /// </summary>
    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : Peers.NewHandle();
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        public static IntPtr NewGlobalRef(IntPtr handle)
        {
            // Returns the same number, unlike JNI, which hands back a new global reference that
            // must be freed separately.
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
            return array == null ? IntPtr.Zero : Peers.NewHandle();
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            return null;
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            // True for any non-zero handle whatever the class, unlike JNI, which checks the
            // object's class against klass.
            return handle != IntPtr.Zero;
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            return null;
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

    public class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return dictionary == null ? IntPtr.Zero : Peers.NewHandle();
        }
    }
}

namespace Java.Interop
{
    /// <summary>
    /// The handle numbers a Java VM would hand out: every peer and every value passed by handle
    /// gets a fresh non-zero one.
    /// </summary>
    internal static class Peers
    {
        static long s_next = 0x1000;

        public static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref s_next));
        }
    }
}
