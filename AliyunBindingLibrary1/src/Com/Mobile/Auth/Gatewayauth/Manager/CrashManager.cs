/*
 * Exposes a Java class to .NET through JNI. The static A gets an instance from a Context, and the
 * instance methods A, A and LoadCrashComponent pass their arguments to the Java methods named in
 * their Register attributes. All calls go through the shared static _members, which looks up Java
 * methods by their signature strings. Each virtual method has a matching cached delegate and n_
 * callback, so a Java call reaches a managed override: the Get...Handler builds the delegate once,
 * and the n_ method wraps the raw handles before calling the virtual method. Calls from managed
 * code go the other way, turning strings into JNI local references and freeing them afterwards.
 */
using System;

namespace Com.Mobile.Auth.Gatewayauth.Manager
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='CrashManager']"
	[global::Android.Runtime.Register("com/mobile/auth/gatewayauth/manager/CrashManager", DoNotGenerateAcw=true)]
	public class CrashManager : global::Java.Lang.Object
	{


		/// <summary>
		/// Returns the raw JNI class handle held by _members; the new modifier hides the member of
		/// the same name in the base class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own member table, so inherited operations
		/// resolve against this Java class rather than a base one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class handle and managed
		/// type this binding stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes over that
		/// handle. It is protected, so instances come only from the runtime, for example when
		/// GetObject in A wraps a returned reference.
		/// </summary>
		protected CrashManager (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed to the JNI class name; every __id string below is resolved against this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/mobile/auth/gatewayauth/manager/CrashManager", typeof (global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager));


		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='CrashManager']/method[@name='a' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("a", "(Landroid/content/Context;)Lcom/mobile/auth/gatewayauth/manager/CrashManager;", "")]
		public static unsafe global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager? A (global::Android.Content.Context p0)
		{
			// The id joins the Java method name with its JNI signature: one Context in, a
			// CrashManager reference out.
			const string __id = "a.(Landroid/content/Context;)Lcom/mobile/auth/gatewayauth/manager/CrashManager;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null Context is passed as a zero handle, that is, a Java null, rather than
				// raising a managed error.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the wrapper take over the returned local reference; a null
				// result comes back as null, which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0's wrapper reachable until the Java call has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Stays null until the runtime first asks for the handler below.
		/// </summary>
		static global::System.Delegate? cb_a_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on A; the runtime calls it when it registers native
		/// methods for a managed subclass that overrides A.
		/// </summary>
		static global::System.Delegate GetA_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ == null)
				cb_a_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZL_V) n_A_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_);
			return cb_a_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling into managed code. The arguments follow the JNI signature,
		/// with the Java boolean arriving directly as p3.
		/// </summary>
		static void n_A_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2, bool p3, nint native_p4)
		{
			// DoNotTransfer because these handles belong to the calling Java frame and must not be
			// released here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p4 = global::Android.Runtime.JNIEnv.GetString (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so an override in a subclass receives the Java call.
			__this.A (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='CrashManager']/method[@name='a' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;)V", "GetA_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler")]
		public virtual unsafe void A (string? p0, string? p1, string? p2, bool p3, string? p4)
		{
			// Signature: three Strings, a boolean, a String, returning void.
			const string __id = "a.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;)V";
			// Each string becomes a new JNI local reference, which the finally block must delete.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				// The boolean goes by value; only the four strings needed conversion.
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				// Invokes the Java method on this object's Java peer, using the cached method ID
				// for __id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally frees the references even when the Java method throws, so
				// repeated calls do not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Cache for the delegate of the Thread/Throwable/String overload; filled on first request.
		/// </summary>
		static global::System.Delegate? cb_a_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetA_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_ == null)
				cb_a_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_A_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_);
			return cb_a_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the Thread and Throwable handles as managed peers and turns the string handle into
		/// a .NET string before dispatching.
		/// </summary>
		static void n_A_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.A (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='CrashManager']/method[@name='a' and count(parameter)=3 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/Thread;Ljava/lang/Throwable;Ljava/lang/String;)V", "GetA_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_lang_String_Handler")]
		public virtual unsafe void A (global::Java.Lang.Thread? p0, global::Java.Lang.Throwable? p1, string? p2)
		{
			const string __id = "a.(Ljava/lang/Thread;Ljava/lang/Throwable;Ljava/lang/String;)V";
			// Only p2 needs a new reference, since the Thread and Throwable already have Java
			// handles.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// The cast reaches the Handle of Java.Lang.Object; a null thread is passed as a
				// zero handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : p1.Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// Keeps both wrappers alive until the call returns, because only their raw handles
				// went into __args.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cache for the LoadCrashComponent delegate.
		/// </summary>
		static global::System.Delegate? cb_loadCrashComponent;
#pragma warning disable 0169
		static global::System.Delegate GetLoadCrashComponentHandler ()
		{
			if (cb_loadCrashComponent == null)
				cb_loadCrashComponent = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_LoadCrashComponent);
			return cb_loadCrashComponent;
		}

		/// <summary>
		/// Java's call lands here, and the bool that the managed override returns goes back to Java
		/// as its boolean result.
		/// </summary>
		static bool n_LoadCrashComponent (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.CrashManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.LoadCrashComponent ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='CrashManager']/method[@name='loadCrashComponent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadCrashComponent", "()Z", "GetLoadCrashComponentHandler")]
		public virtual unsafe bool LoadCrashComponent ()
		{
			// Signature: no parameters, returns boolean.
			const string __id = "loadCrashComponent.()Z";
			try {
				// The method takes no arguments, so null is passed in place of an argument array;
				// the finally block is empty because no references were created.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

	}
}
