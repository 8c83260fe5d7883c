/*
 * Exposes a Java feature-settings object to managed code through JNI. The static Instance property
 * fetches the Java singleton, and Get and Put pass a string key, plus an object value for Put, to
 * the Java methods of the same names. Every call resolves its Java class and method through the
 * shared _members table, keyed by JNI name and signature. The n_ callbacks and their handler
 * factories work in the opposite direction: when Java calls get or put on a managed subclass, they
 * route the call to the overriding Get or Put. The string constants mirror the Java class's static
 * string fields.
 */
namespace Com.Mobile.Auth.Gatewayauth.Manager;

[global::Android.Runtime.Register("com/mobile/auth/gatewayauth/manager/FeatureManager", DoNotGenerateAcw=true)]
// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']"
public class FeatureManager : global::Java.Lang.Object {
	/// <summary>
	/// Caches the Java class lookup and the method IDs. Every property and call below goes through
	/// this table, so the class path must match the Java class exactly.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mobile/auth/gatewayauth/manager/FeatureManager", typeof (FeatureManager));

	internal static new global::System.IntPtr class_ref {
		get {
			// Returns the same JNI class handle that ThresholdClass returns.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			// Hands the shared table to the base Java.Lang.Object machinery, so its dispatch uses
			// this class's members.
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.IntPtr ThresholdClass {
		get {
			// The base class uses this Java class, together with ThresholdType, to tell this
			// binding apart from a managed subclass when it dispatches calls.
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps an existing Java object handle, and transfer decides whether the wrapper takes over
	/// that JNI reference. No Java constructor is bound here, so instances come from Instance.
	/// </summary>
	protected FeatureManager (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/method[@name='getInstance' and count(parameter)=0]"
	public static unsafe global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager Instance {
		[global::Android.Runtime.Register ("getInstance", "()Lcom/mobile/auth/gatewayauth/manager/FeatureManager;", "")]
		get {

			try {
				// Calls the static getInstance with no arguments, which is why the argument
				// pointer is null. The result is a local JNI reference.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/mobile/auth/gatewayauth/manager/FeatureManager;", null);
				// TransferLocalRef gives the local reference to the wrapper, which then releases
				// it.
				global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager __retval = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_CACHE_LEVEL_VENDOR']"
	[global::Android.Runtime.Register ("FEATURE_KEY_CACHE_LEVEL_VENDOR")]
	public const string FeatureKeyCacheLevelVendor = (string) "CACHE_LEVEL_VENDOR";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_CRASH']"
	[global::Android.Runtime.Register ("FEATURE_KEY_CRASH")]
	public const string FeatureKeyCrash = (string) "CRASH_SDK";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_PERFORMANCE_TRACKER']"
	[global::Android.Runtime.Register ("FEATURE_KEY_PERFORMANCE_TRACKER")]
	public const string FeatureKeyPerformanceTracker = (string) "PERFORMANCE_TRACKER";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_SWITCH_CELLULAR']"
	[global::Android.Runtime.Register ("FEATURE_KEY_SWITCH_CELLULAR")]
	protected const string FeatureKeySwitchCellular = (string) "switchCellularEnable";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_UC_CRASH']"
	[global::Android.Runtime.Register ("FEATURE_KEY_UC_CRASH")]
	public const string FeatureKeyUcCrash = (string) "UC_CRASH";

	// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/field[@name='FEATURE_KEY_WHITE_CHECK']"
	[global::Android.Runtime.Register ("FEATURE_KEY_WHITE_CHECK")]
	protected const string FeatureKeyWhiteCheck = (string) "whiteFileCheck";

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String'][@managedArray='false']]"
	[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Handler")]
	public virtual unsafe global::Java.Lang.Object? Get (string? p0)
	{
		// Creates a Java string local reference for the key. A null key gives a zero handle, which
		// Java receives as null.
		global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			// Allocates one argument slot, matching the single String parameter in the signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// The name and signature string must match the Java method exactly, or the method
			// lookup fails at run time.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
			// Takes ownership of the returned local reference. A null Java result comes back as
			// null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Runs in finally so the key's local reference is released even when the Java call
			// throws. Local reference slots are limited, so leaking one per call would add up.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on Get. It creates the marshalling delegate on first use and
	/// caches it in cb_get_Ljava_lang_String_, and later calls reuse that delegate.
	/// </summary>
	static global::System.Delegate GetGet_Ljava_lang_String_Handler ()
	{
		if (cb_get_Ljava_lang_String_ == null)
			cb_get_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_String_);
		return cb_get_Ljava_lang_String_;
	}

	static global::System.IntPtr n_Get_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
	{
		// DoNotTransfer is used because JNI owns the incoming references for the length of the
		// callback.
		global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Calls Get, which may be an override, and turns the result into a new local handle for
		// Java. A null result becomes a zero handle.
		global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Get (p0));
		return __ret;
	}
#pragma warning restore 0169

	/// <summary>
	/// Stays null until the handler factory first runs.
	/// </summary>
	static global::System.Delegate? cb_get_Ljava_lang_String_;
#pragma warning restore 0649

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.manager']/class[@name='FeatureManager']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'][@managedArray='false'] and parameter[2][@type='java.lang.Object'][@managedArray='false']]"
	[global::Android.Runtime.Register ("put", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPut_Ljava_lang_String_Ljava_lang_Object_Handler")]
	public virtual unsafe void Put (string? p0, global::Java.Lang.Object? p1)
	{
		// The key is converted exactly as in Get, and a null key also reaches Java as null.
		global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			// Two slots in signature order: key first, then value.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
			// A null value passes a zero handle, that is Java null. Otherwise the wrapper's
			// existing handle is passed without making a new reference.
			__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Object;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			// Keeps p1 reachable until the Java call has returned, so its handle cannot be
			// invalidated by collection during the call.
			global::System.GC.KeepAlive (p1);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on Put. It builds the delegate once and caches it, in the
	/// same way as the get handler.
	/// </summary>
	static global::System.Delegate GetPut_Ljava_lang_String_Ljava_lang_Object_Handler ()
	{
		if (cb_put_Ljava_lang_String_Ljava_lang_Object_ == null)
			cb_put_Ljava_lang_String_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Put_Ljava_lang_String_Ljava_lang_Object_);
		return cb_put_Ljava_lang_String_Ljava_lang_Object_;
	}

	static void n_Put_Ljava_lang_String_Ljava_lang_Object_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1)
	{
		// Wraps the Java receiver without taking ownership of the reference that JNI passed in.
		global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Manager.FeatureManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The value may be Java null, which arrives here as a managed null.
		global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Forwards to Put, which may be an override. The Java method returns void, so nothing goes
		// back to Java.
		__this.Put (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Stays null until GetPut_Ljava_lang_String_Ljava_lang_Object_Handler first runs.
	/// </summary>
	static global::System.Delegate? cb_put_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning restore 0649
}
