using System;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Env {

	/// <summary>
	/// The third argument names the invoker that wraps Java implementations of this interface. The
	/// ", Com.Nirvana.Tools.Logger" suffix in each handler names the assembly holding that invoker,
	/// so renaming the assembly breaks the lookup.
	/// </summary>
	[global::Android.Runtime.Register ("com/nirvana/tools/logger/env/ACMComponent", "", "Com.Nirvana.Tools.Logger.Env.IACMComponentInvoker")]
	public interface IACMComponent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("clearLimitConfig", "()V", "GetClearLimitConfigHandler:Com.Nirvana.Tools.Logger.Env.IACMComponentInvoker, Com.Nirvana.Tools.Logger")]
		void ClearLimitConfig ();

		/// <summary>
		/// p0 is declared non-nullable here, unlike the other reference parameters in this binding.
		/// </summary>
		[global::Android.Runtime.Register ("setLimitConfig", "(Lcom/nirvana/tools/logger/model/ACMLimitConfig;)V", "GetSetLimitConfig_Lcom_nirvana_tools_logger_model_ACMLimitConfig_Handler:Com.Nirvana.Tools.Logger.Env.IACMComponentInvoker, Com.Nirvana.Tools.Logger")]
		void SetLimitConfig (global::Com.Nirvana.Tools.Logger.Model.ACMLimitConfig p0);

		[global::Android.Runtime.Register ("setUploadEnabled", "(Z)V", "GetSetUploadEnabled_ZHandler:Com.Nirvana.Tools.Logger.Env.IACMComponentInvoker, Com.Nirvana.Tools.Logger")]
		void SetUploadEnabled (bool p0);

		[global::Android.Runtime.Register ("uploadFailed", "()V", "GetUploadFailedHandler:Com.Nirvana.Tools.Logger.Env.IACMComponentInvoker, Com.Nirvana.Tools.Logger")]
		void UploadFailed ();

	}

}
