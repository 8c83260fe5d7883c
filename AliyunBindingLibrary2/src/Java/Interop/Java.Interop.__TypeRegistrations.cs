/*
 * Registers package type mappings with TypeManager, here from empty arrays. Lookup turns a mapping
 * entry for a Java type name into a .NET Type, or returns null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new string [] {  }, new global::System.Converter<string, global::System.Type> [] {  });
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			string? t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) return null;
			return Type.GetType (t);
		}
	}
}
