// Stand-in for Mono.Android's Java.Interop layer (JniPeerMembers, JniArgumentValue, EventHelper, TypeManager): no Java VM; calls that return an object hand back a new peer, other calls return defaults.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>
    /// One JNI argument (jvalue): the fields overlap as in the C union.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) : this()
        {
            z = value;
        }

        public JniArgumentValue(int value) : this()
        {
            i = value;
        }

        public JniArgumentValue(long value) : this()
        {
            j = value;
        }

        public JniArgumentValue(float value) : this()
        {
            f = value;
        }

        public JniArgumentValue(IntPtr value) : this()
        {
            l = value;
        }

        public JniArgumentValue(IJavaPeerable value) : this()
        {
            l = (value as IJavaObject)?.Handle ?? IntPtr.Zero;
        }
    }

    public sealed class JniType
    {
        public JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(Peers.NewHandle());
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// The member table of a bound Java class. Without a Java VM an object-returning call answers
    /// a fresh reference (so GetObject builds a new peer of the bound type) and every other call
    /// does nothing and answers the default value.
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            StaticFields = new JniStaticFields();
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        static JniObjectReference NewReference()
        {
            return new JniObjectReference(Peers.NewHandle());
        }

        public sealed class JniInstanceMethods
        {
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                return NewReference();
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return NewReference();
            }

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return NewReference();
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return false;
            }

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return 0;
            }

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return 0;
            }
        }

        public sealed class JniStaticMethods
        {
            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return NewReference();
            }
        }

        public sealed class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember)
            {
                return NewReference();
            }

            public void SetValue(string encodedMember, JniObjectReference value)
            {
            }
        }
    }

    /// <summary>
    /// Adds and removes the handlers of a bound Java listener event: one implementor per event
    /// source, created on the first add and unset once its last handler is removed.
    /// </summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor impl = null;
            if (implementor == null || (impl = implementor.Target as TImplementor) == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor == null)
            {
                return;
            }
            TImplementor impl = implementor.Target as TImplementor;
            if (impl == null)
            {
                implementor = null;
                return;
            }
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }

    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        /// <summary>
        /// mappings holds "java/type:Managed.Type, Assembly" entries.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            string prefix = javaType + ":";
            foreach (string m in mappings)
            {
                if (m.StartsWith(prefix, StringComparison.Ordinal))
                {
                    return m.Substring(prefix.Length);
                }
            }
            return null;
        }
    }
}
