using System;

namespace System.Runtime.Versioning {

#if !NET6_0_OR_GREATER
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Module | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute {

		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
#endif
}
