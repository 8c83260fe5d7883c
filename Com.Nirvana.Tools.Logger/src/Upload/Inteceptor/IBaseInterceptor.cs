/*
 * Declares the Java BaseInterceptor contract, which is a single read-only boolean that
 * implementations report.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Upload.Inteceptor {
	[global::Android.Runtime.Register ("com/nirvana/tools/logger/upload/inteceptor/BaseInterceptor", "", "Com.Nirvana.Tools.Logger.Upload.Inteceptor.IBaseInterceptorInvoker")]
	public interface IBaseInterceptor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Maps to the Java isAllowUploading getter, which is reached through the invoker named in
		/// the Register attribute.
		/// </summary>
		bool IsAllowUploading {
			[global::Android.Runtime.Register ("isAllowUploading", "()Z", "GetIsAllowUploadingHandler:Com.Nirvana.Tools.Logger.Upload.Inteceptor.IBaseInterceptorInvoker, Com.Nirvana.Tools.Logger")] get;
		}
	}
}
