/*
 * Declares the Java ACMUpload contract: upload receives a list of records and returns a boolean.
 * The Java type parameter bounds those records to ACMRecord subtypes. Java implementations are
 * wrapped by the invoker named in the Register attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.Runtime;

using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Upload {

	/// <java-type-parameters rendered="false">T extends com.nirvana.tools.logger.model.ACMRecord</java-type-parameters>
	[global::Android.Runtime.Register ("com/nirvana/tools/logger/upload/ACMUpload", "", "Com.Nirvana.Tools.Logger.Upload.IACMUploadInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.nirvana.tools.logger.model.ACMRecord"})]
	public interface IACMUpload : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// The list is untyped on the managed side, but the Java type parameter bounds its elements
		// to ACMRecord.
		[global::Android.Runtime.Register ("upload", "(Ljava/util/List;)Z", "GetUpload_Ljava_util_List_Handler:Com.Nirvana.Tools.Logger.Upload.IACMUploadInvoker, Com.Nirvana.Tools.Logger")]
		bool Upload (global::System.Collections.IList? p0);

	}

}
