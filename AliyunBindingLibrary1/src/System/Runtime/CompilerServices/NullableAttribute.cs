/*
 * Internal attributes that store byte flags describing nullable annotations in metadata, with
 * warnings turned off around them.
 */
#pragma warning disable
namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.GenericParameter | System.AttributeTargets.Parameter | System.AttributeTargets.Property | System.AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// A single flag is wrapped in a one-element array, so readers always get NullableFlags as
        /// an array.
        /// </summary>
        public NullableAttribute(byte flag) => NullableFlags = new[] { flag };
        public NullableAttribute(byte[] flags) => NullableFlags = flags;
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// One byte that applies as the default to a whole type or method.
        /// </summary>
        public readonly byte Flag;
        public NullableContextAttribute(byte flag) => Flag = flag;
    }
}
#pragma warning restore
