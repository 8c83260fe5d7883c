/*
 * Lets managed code call run(Object[]) on a Java object that implements ResultRunnable, and lets
 * Java call run on a managed implementation. The constructor checks the handle against the
 * interface class. It then keeps the object's own runtime class as a global reference, which Run
 * uses to find the method ID and Dispose releases. Arrays cross in both directions and are copied
 * back after each call, so element changes made by the callee reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth.Model {

	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/model/ResultRunnable", DoNotGenerateAcw=true)]
	internal class IResultRunnableInvoker : global::Java.Lang.Object, IResultRunnable {

		/// <summary>
		/// This is the interface class held by _members, and Validate tests handles against it;
		/// class_ref, by contrast, is the wrapped object's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and zero
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Mobile.Auth.Gatewayauth.Model.IResultRunnable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.IResultRunnable> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a wrong object fails with
		/// InvalidCastException naming both classes.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mobile.auth.gatewayauth.model.ResultRunnable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a second Dispose skip DeleteGlobalRef.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IResultRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which dies with the current native frame,
			// so it is promoted to a global one and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_run_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRun_arrayLjava_lang_Object_Handler ()
		{
			if (cb_run_arrayLjava_lang_Object_ == null)
				cb_run_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Run_arrayLjava_lang_Object_);
			return cb_run_arrayLjava_lang_Object_;
		}

		static void n_Run_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.IResultRunnable __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.IResultRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// For a call from Java, the Java array is copied into a managed array, Run is called
			// on it, and any changed elements are written back to the Java array.
			global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.Run (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169
		IntPtr id_run_arrayLjava_lang_Object_;
		public unsafe void Run (params global::Java.Lang.Object[] p0)
		{
			// The method ID is looked up once per instance, on the concrete class, and reused.
			if (id_run_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_run_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "run", "([Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_run_arrayLjava_lang_Object_, __args);
			// Copies any elements Java changed back into p0, then frees the temporary Java array's
			// local reference.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/model/ResultRunnable", typeof (IResultRunnableInvoker));
	}

}
