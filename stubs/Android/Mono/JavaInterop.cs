// Stand-in for Mono.Android's Java.Interop layer (JniPeerMembers, JniArgumentValue, EventHelper, TypeManager): no Java VM; calls that return an object hand back a new peer, other calls return defaults.
using System;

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
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
        }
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
    /// One JNI argument: with no Java side to read it, it holds nothing.
    /// </summary>
    public struct JniArgumentValue
    {
        public JniArgumentValue(bool value)
        {
        }

        public JniArgumentValue(int value)
        {
        }

        public JniArgumentValue(long value)
        {
        }

        public JniArgumentValue(float value)
        {
        }

        public JniArgumentValue(IntPtr value)
        {
        }

        public JniArgumentValue(IJavaPeerable value)
        {
        }
    }

    public sealed class JniType
    {
        public JniObjectReference PeerReference { get; } = new JniObjectReference(Peers.NewHandle());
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
            JniPeerType = new JniType();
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
        /// No packages are registered (RegisterPackages keeps nothing), so no Java type maps.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            return null;
        }
    }
}
