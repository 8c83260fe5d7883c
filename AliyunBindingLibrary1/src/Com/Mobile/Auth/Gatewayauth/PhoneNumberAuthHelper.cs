/*
 * Exposes a Java phone-number authentication helper class to C#: each instance member forwards its
 * call over JNI to the Java method named in its Register attribute, and the static members do the
 * same for the class's static methods and its field. Every lookup goes through the single shared
 * _members table, keyed by "name.signature" strings. Calls that start in Java take the reverse
 * path through each cb_ field, Get…Handler method and n_ method: the n_ method rebuilds managed
 * wrappers around the raw JNI handles and calls the virtual C# member, so a managed subclass's
 * override runs. Instances come from the static GetInstance, not from a public constructor. The
 * three C# events share the Java listener setters with the Set…Listener methods: they install a
 * listener object when the first handler is added and pass null once the listener reports it has
 * none left.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS0809, CS8981

namespace Com.Mobile.Auth.Gatewayauth
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']"
	[Register ("com/mobile/auth/gatewayauth/PhoneNumberAuthHelper", DoNotGenerateAcw=true)]
	public class PhoneNumberAuthHelper : global::Java.Lang.Object
	{
		/// <summary>
		/// Raw JNI class handle for the Java class, taken from the shared _members table. It is
		/// internal, so only this assembly can read it. The reference belongs to _members, so
		/// callers must use it without deleting it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Reads the handle afresh on each access instead of caching it, so it always
				// matches the peer type that _members resolved.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These attributes only hide the member from the debugger and from normal IntelliSense
		/// listings; they have no effect at run time.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not declare protected member in sealed type", Justification = "This is for consistency with the other backing members")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the one static table, so every instance resolves methods and fields against
			// the same Java class lookups instead of building its own.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this wrapper binds. The InvokeVirtual… calls compare the runtime type of this with
		/// that type. When a managed subclass overrides a member and calls base, the Java method is
		/// then invoked non-virtually, so the call does not loop back through the n_ callback into
		/// the override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not declare protected member in sealed type", Justification = "This is for consistency with the other backing members")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref. It is exposed here because the base Java.Lang.Object
			// machinery reads it through this protected override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1201:Do not declare protected member in sealed type", Justification = "This is for consistency with the other backing members")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type registered with _members, which is typeof(PhoneNumberAuthHelper), as
			// set where _members is built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the JNI reference, and later frees it, or leaves it with the
		/// caller. A managed subclass must keep a constructor with this shape so that instances
		/// created on the Java side can be wrapped.
		/// </summary>
		protected PhoneNumberAuthHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached marshalling delegate for the getCurrentCarrierName override path. It is created
		/// on the first request and then reused. It is held in a static field so it stays reachable
		/// for as long as Java may call through it.
		/// </summary>
		static Delegate? cb_getCurrentCarrierName;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute on the getter. The runtime finds it by that
		/// exact name when it registers natives for a Java subclass, so renaming one side without
		/// the other breaks override dispatch.
		/// </summary>
		static Delegate GetGetCurrentCarrierNameHandler ()
		{
			// Delegate type letters read parameters-then-return: _JniMarshal_PP_L takes the env
			// and this pointers and returns an object reference.
			if (cb_getCurrentCarrierName == null)
				cb_getCurrentCarrierName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentCarrierName);
			return cb_getCurrentCarrierName;
		}

		/// <summary>
		/// Called from Java when a Java subclass routes getCurrentCarrierName to managed code.
		/// native__this is the Java object being asked.
		/// </summary>
		static IntPtr n_GetCurrentCarrierName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the JNI call frame. The wrapper
			// found or created here must not delete it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a managed override is what Java sees. NewString makes
			// a new local Java string for the return value, and a null result goes back as a zero
			// handle, which Java sees as null.
			return JNIEnv.NewString (__this.CurrentCarrierName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getCurrentCarrierName' and count(parameter)=0]"
		public virtual unsafe string? CurrentCarrierName {
			[Register ("getCurrentCarrierName", "()Ljava/lang/String;", "GetGetCurrentCarrierNameHandler")]
			get {
				// Method name and JNI signature joined by a dot. _members looks the method up by
				// this text, so it must match the Java declaration character for character.
				const string __id = "getCurrentCarrierName.()Ljava/lang/String;";
				try {
					// No arguments, so the argument pointer is null. The result is a local
					// reference owned by this frame.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString copy the characters into a .NET string and
					// then delete the local reference. A Java null comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the getReporter override path. It follows the same lazy, create-once
		/// pattern as the other cb_ fields.
		/// </summary>
		static Delegate? cb_getReporter;
#pragma warning disable 0169
		/// <summary>
		/// Registered name referenced by the getter's Register attribute for getReporter.
		/// </summary>
		static Delegate GetGetReporterHandler ()
		{
			if (cb_getReporter == null)
				cb_getReporter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReporter);
			return cb_getReporter;
		}

		/// <summary>
		/// Java-to-managed entry for getReporter. It returns whatever the possibly overridden
		/// Reporter property yields.
		/// </summary>
		static IntPtr n_GetReporter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the reporter's Java object, or
			// zero when the property is null.
			return JNIEnv.ToLocalJniHandle (__this.Reporter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getReporter' and count(parameter)=0]"
		public virtual unsafe global::Com.Mobile.Auth.Gatewayauth.IPnsReporter? Reporter {
			// The return type in the signature is a Java interface, which is why the managed
			// property is typed IPnsReporter.
			[Register ("getReporter", "()Lcom/mobile/auth/gatewayauth/PnsReporter;", "GetGetReporterHandler")]
			get {
				const string __id = "getReporter.()Lcom/mobile/auth/gatewayauth/PnsReporter;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned object as the interface type and takes ownership of the
					// local reference. If the Java object already has a managed peer, that
					// existing object is returned rather than a new one.
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.IPnsReporter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getVersion' and count(parameter)=0]"
		public static unsafe string? Version {
			// The handler name is empty because a static getter cannot be overridden, so Java
			// never needs a callback into managed code here.
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				try {
					// StaticMethods calls the method on the Java class itself, with no instance
					// and no arguments.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Same conversion as CurrentCarrierName: a .NET string copy, the local
					// reference freed, and a Java null mapped to null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the (int, PreLoginResultListener) override path. The suffix spells
		/// out the JNI parameter types so overloads get separate caches.
		/// </summary>
		static Delegate? cb_accelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIL_V: env, this, int, object, returning void. This matches the n_ method's
		/// parameter list exactly.
		/// </summary>
		static Delegate GetAccelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_Handler ()
		{
			if (cb_accelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ == null)
				cb_accelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AccelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_);
			return cb_accelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_;
		}

		/// <summary>
		/// p0 arrives as a plain int, and only the listener needs to be turned from a handle into
		/// an object.
		/// </summary>
		static void n_AccelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the listener handle as the managed interface without taking ownership. A Java
			// object implemented in managed code comes back as its original C# implementor.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.IPreLoginResultListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches through the virtual method, so a managed override, not the Java code,
			// handles the call.
			__this.AccelerateLoginPage (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='accelerateLoginPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.mobile.auth.gatewayauth.PreLoginResultListener']]"
		[Register ("accelerateLoginPage", "(ILcom/mobile/auth/gatewayauth/PreLoginResultListener;)V", "GetAccelerateLoginPage_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_Handler")]
		public virtual unsafe void AccelerateLoginPage (int p0, global::Com.Mobile.Auth.Gatewayauth.IPreLoginResultListener? p1)
		{
			// The descriptor (ILcom/…/PreLoginResultListener;)V means int, then the listener
			// object, returning void.
			const string __id = "accelerateLoginPage.(ILcom/mobile/auth/gatewayauth/PreLoginResultListener;)V";
			try {
				// One slot per Java parameter, in signature order. stackalloc keeps the argument
				// block off the managed heap for the duration of the call.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null listener becomes a Java null. Otherwise the wrapper's existing handle is
				// passed, and no new reference is created that would need freeing.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Uses virtual dispatch unless the threshold check described above forces a
				// non-virtual call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the Java call has returned, so a
				// collection during the call cannot release the handle just passed.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for accelerateVerify. Its signature is identical to accelerateLoginPage,
		/// but it needs its own cache because the target method differs.
		/// </summary>
		static Delegate? cb_accelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on AccelerateVerify.
		/// </summary>
		static Delegate GetAccelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_Handler ()
		{
			if (cb_accelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ == null)
				cb_accelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_AccelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_);
			return cb_accelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_;
		}

		/// <summary>
		/// Same unwrapping as the AccelerateLoginPage callback: the int is passed through and the
		/// listener is wrapped without ownership.
		/// </summary>
		static void n_AccelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.IPreLoginResultListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so a managed subclass's AccelerateVerify override receives Java's
			// call.
			__this.AccelerateVerify (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='accelerateVerify' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.mobile.auth.gatewayauth.PreLoginResultListener']]"
		[Register ("accelerateVerify", "(ILcom/mobile/auth/gatewayauth/PreLoginResultListener;)V", "GetAccelerateVerify_ILcom_mobile_auth_gatewayauth_PreLoginResultListener_Handler")]
		public virtual unsafe void AccelerateVerify (int p0, global::Com.Mobile.Auth.Gatewayauth.IPreLoginResultListener? p1)
		{
			// The descriptor must match Java's accelerateVerify exactly, or the method lookup in
			// _members fails at the first call.
			const string __id = "accelerateVerify.(ILcom/mobile/auth/gatewayauth/PreLoginResultListener;)V";
			try {
				// Two slots: slot 0 holds the int and slot 1 the listener handle or zero.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the listener needs KeepAlive. The int is copied by value into the argument
				// block.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for the (String, AuthRegisterViewConfig) override path. Note that the
		/// Java method name and the C# name use the spelling "Regist".
		/// </summary>
		static Delegate? cb_addAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V: env, this and two object references, returning void.
		/// </summary>
		static Delegate GetAddAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_Handler ()
		{
			if (cb_addAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_ == null)
				cb_addAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_);
			return cb_addAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_;
		}

		static void n_AddAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a .NET string without deleting the caller's reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// AuthRegisterViewConfig is a class type, so it is wrapped as that class rather than
			// through an interface.
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthRegisterViewConfig> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAuthRegistViewConfig (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='addAuthRegistViewConfig' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.mobile.auth.gatewayauth.AuthRegisterViewConfig']]"
		[Register ("addAuthRegistViewConfig", "(Ljava/lang/String;Lcom/mobile/auth/gatewayauth/AuthRegisterViewConfig;)V", "GetAddAuthRegistViewConfig_Ljava_lang_String_Lcom_mobile_auth_gatewayauth_AuthRegisterViewConfig_Handler")]
		public virtual unsafe void AddAuthRegistViewConfig (string? p0, global::Com.Mobile.Auth.Gatewayauth.AuthRegisterViewConfig? p1)
		{
			// The name "addAuthRegistViewConfig" is kept as written because the id must match the
			// Java method name.
			const string __id = "addAuthRegistViewConfig.(Ljava/lang/String;Lcom/mobile/auth/gatewayauth/AuthRegisterViewConfig;)V";
			// Creates the Java string before the try block. A null p0 yields a zero handle, which
			// Java receives as null. If creation throws, nothing has been allocated yet that would
			// need freeing.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// The string handle goes in directly, because JniArgumentValue takes a raw IntPtr
				// here.
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in finally so the local reference is released even when the Java method
				// throws. Without this, repeated calls made from one long native frame would keep
				// filling JNI's limited local-reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				// The string needs no KeepAlive because it is a fresh Java object. The config
				// wrapper does, because only its handle was passed.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for addAuthRegisterXmlConfig, a single-object override path.
		/// </summary>
		static Delegate? cb_addAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_;
#pragma warning disable 0169
		static Delegate GetAddAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_Handler ()
		{
			// _JniMarshal_PPL_V: env, this and one object, returning void.
			if (cb_addAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_ == null)
				cb_addAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_);
			return cb_addAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_;
		}

		static void n_AddAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the XML config handle as the managed class without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthRegisterXmlConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddAuthRegisterXmlConfig (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='addAuthRegisterXmlConfig' and count(parameter)=1 and parameter[1][@type='com.mobile.auth.gatewayauth.AuthRegisterXmlConfig']]"
		[Register ("addAuthRegisterXmlConfig", "(Lcom/mobile/auth/gatewayauth/AuthRegisterXmlConfig;)V", "GetAddAuthRegisterXmlConfig_Lcom_mobile_auth_gatewayauth_AuthRegisterXmlConfig_Handler")]
		public virtual unsafe void AddAuthRegisterXmlConfig (global::Com.Mobile.Auth.Gatewayauth.AuthRegisterXmlConfig? p0)
		{
			// One parameter, so the argument block has a single slot.
			const string __id = "addAuthRegisterXmlConfig.(Lcom/mobile/auth/gatewayauth/AuthRegisterXmlConfig;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes zero for null, and otherwise the wrapper's own handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the config wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the parameterless checkEnvAvailable that returns a boolean.
		/// </summary>
		static Delegate? cb_checkEnvAvailable;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete because it references an obsolete member. Inside an obsolete member,
		/// such references raise no warning.
		/// </summary>
		[Obsolete]
		static Delegate GetCheckEnvAvailableHandler ()
		{
			// _JniMarshal_PP_Z: env and this, returning a JNI boolean.
			if (cb_checkEnvAvailable == null)
				cb_checkEnvAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckEnvAvailable);
			return cb_checkEnvAvailable;
		}

		[Obsolete]
		static bool n_CheckEnvAvailable (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer so the possibly overridden method answers Java's call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bool result is returned to Java as a jboolean, and no reference needs freeing.
			return __this.CheckEnvAvailable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='checkEnvAvailable' and count(parameter)=0]"
		[Register ("checkEnvAvailable", "()Z", "GetCheckEnvAvailableHandler")]
		[Obsolete (@"deprecated")]
		public virtual unsafe bool CheckEnvAvailable ()
		{
			// "()Z" selects the parameterless overload that returns a boolean. The int overload
			// below has a different descriptor and resolves separately.
			const string __id = "checkEnvAvailable.()Z";
			try {
				// Primitive result, returned directly with no reference to release. The empty
				// finally has no effect.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Separate cache for the checkEnvAvailable(int) overload. The _I suffix keeps it apart
		/// from the cache of the parameterless overload.
		/// </summary>
		static Delegate? cb_checkEnvAvailable_I;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the int overload, not on the obsolete one.
		/// </summary>
		static Delegate GetCheckEnvAvailable_IHandler ()
		{
			if (cb_checkEnvAvailable_I == null)
				cb_checkEnvAvailable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CheckEnvAvailable_I);
			return cb_checkEnvAvailable_I;
		}

		static void n_CheckEnvAvailable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the int overload. C# overload resolution picks it from the argument type, just
			// as Java's descriptor does.
			__this.CheckEnvAvailable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='checkEnvAvailable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("checkEnvAvailable", "(I)V", "GetCheckEnvAvailable_IHandler")]
		public virtual unsafe void CheckEnvAvailable (int p0)
		{
			// "(I)V": one int, returning void.
			const string __id = "checkEnvAvailable.(I)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The int is copied by value, so no KeepAlive or cleanup is needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for clearPreInfo, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate? cb_clearPreInfo;
#pragma warning disable 0169
		static Delegate GetClearPreInfoHandler ()
		{
			// _JniMarshal_PP_V: only env and this, returning void.
			if (cb_clearPreInfo == null)
				cb_clearPreInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearPreInfo);
			return cb_clearPreInfo;
		}

		/// <summary>
		/// Java-to-managed entry for clearPreInfo.
		/// </summary>
		static void n_ClearPreInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override replaces the Java behavior for calls that start on the
			// Java side.
			__this.ClearPreInfo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='clearPreInfo' and count(parameter)=0]"
		[Register ("clearPreInfo", "()V", "GetClearPreInfoHandler")]
		public virtual unsafe void ClearPreInfo ()
		{
			// "()V": no parameters, no return value.
			const string __id = "clearPreInfo.()V";
			try {
				// A null argument pointer is used because the method takes nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for closeAuthPageReturnBack(boolean).
		/// </summary>
		static Delegate? cb_closeAuthPageReturnBack_Z;
#pragma warning disable 0169
		static Delegate GetCloseAuthPageReturnBack_ZHandler ()
		{
			// _JniMarshal_PPZ_V: env, this and a boolean, returning void.
			if (cb_closeAuthPageReturnBack_Z == null)
				cb_closeAuthPageReturnBack_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_CloseAuthPageReturnBack_Z);
			return cb_closeAuthPageReturnBack_Z;
		}

		/// <summary>
		/// The JNI boolean arrives already converted to a C# bool by the delegate signature.
		/// </summary>
		static void n_CloseAuthPageReturnBack_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the flag through unchanged to the virtual method.
			__this.CloseAuthPageReturnBack (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='closeAuthPageReturnBack' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("closeAuthPageReturnBack", "(Z)V", "GetCloseAuthPageReturnBack_ZHandler")]
		public virtual unsafe void CloseAuthPageReturnBack (bool p0)
		{
			// "(Z)V": one boolean, returning void.
			const string __id = "closeAuthPageReturnBack.(Z)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue has a bool constructor, so the flag is stored as a JNI boolean.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for expandAuthPageCheckedScope(boolean). It has the same shape as the
		/// other single-boolean setters.
		/// </summary>
		static Delegate? cb_expandAuthPageCheckedScope_Z;
#pragma warning disable 0169
		static Delegate GetExpandAuthPageCheckedScope_ZHandler ()
		{
			// The same PPZ_V delegate type as CloseAuthPageReturnBack, because the parameter lists
			// match.
			if (cb_expandAuthPageCheckedScope_Z == null)
				cb_expandAuthPageCheckedScope_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ExpandAuthPageCheckedScope_Z);
			return cb_expandAuthPageCheckedScope_Z;
		}

		/// <summary>
		/// Java-to-managed entry that forwards the flag.
		/// </summary>
		static void n_ExpandAuthPageCheckedScope_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so a managed override sees the flag.
			__this.ExpandAuthPageCheckedScope (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='expandAuthPageCheckedScope' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("expandAuthPageCheckedScope", "(Z)V", "GetExpandAuthPageCheckedScope_ZHandler")]
		public virtual unsafe void ExpandAuthPageCheckedScope (bool p0)
		{
			// The descriptor must match the Java method exactly, including the name's letter case.
			const string __id = "expandAuthPageCheckedScope.(Z)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Single boolean slot, with no cleanup needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getInstance' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mobile.auth.gatewayauth.TokenResultListener']]"
		[Register ("getInstance", "(Landroid/content/Context;Lcom/mobile/auth/gatewayauth/TokenResultListener;)Lcom/mobile/auth/gatewayauth/PhoneNumberAuthHelper;", "")]
		public static unsafe global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper? GetInstance (global::Android.Content.Context? p0, global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener? p1)
		{
			// Static factory. The descriptor shows it takes an Android Context and a
			// TokenResultListener and returns a PhoneNumberAuthHelper.
			const string __id = "getInstance.(Landroid/content/Context;Lcom/mobile/auth/gatewayauth/TokenResultListener;)Lcom/mobile/auth/gatewayauth/PhoneNumberAuthHelper;";
			try {
				// Two slots in signature order: the context, then the listener.
				var __args = stackalloc JniArgumentValue [2];
				// The managed Context wrapper supplies its existing handle, and null becomes a
				// Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The listener is passed the same way. This is a different path from
				// SetAuthListener and from the token events.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Static invocation on the Java class. The returned local reference is owned by
				// this frame.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the result and takes over its local reference. If the Java object already
				// has a managed peer, that same C# object comes back, so repeated calls that
				// return the same Java object give the same wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until the Java call has finished with their
				// handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for getLoginToken(Context, int).
		/// </summary>
		static Delegate? cb_getLoginToken_Landroid_content_Context_I;
#pragma warning disable 0169
		static Delegate GetGetLoginToken_Landroid_content_Context_IHandler ()
		{
			// _JniMarshal_PPLI_V: env, this, an object and then an int, returning void. The letter
			// order follows the Java parameter order.
			if (cb_getLoginToken_Landroid_content_Context_I == null)
				cb_getLoginToken_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_GetLoginToken_Landroid_content_Context_I);
			return cb_getLoginToken_Landroid_content_Context_I;
		}

		static void n_GetLoginToken_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Android Context handle without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch with the context and the int as Java passed them.
			__this.GetLoginToken (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getLoginToken' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getLoginToken", "(Landroid/content/Context;I)V", "GetGetLoginToken_Landroid_content_Context_IHandler")]
		public virtual unsafe void GetLoginToken (global::Android.Content.Context? p0, int p1)
		{
			// "(Landroid/content/Context;I)V": the context comes first and the int second.
			// Swapping the slots below would mismatch the descriptor.
			const string __id = "getLoginToken.(Landroid/content/Context;I)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Context handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes into slot 1 to match the descriptor order.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the context wrapper needs KeepAlive. The int is a value.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for getVerifyToken(int).
		/// </summary>
		static Delegate? cb_getVerifyToken_I;
#pragma warning disable 0169
		static Delegate GetGetVerifyToken_IHandler ()
		{
			// Same PPI_V delegate shape as the int overload of CheckEnvAvailable.
			if (cb_getVerifyToken_I == null)
				cb_getVerifyToken_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_GetVerifyToken_I);
			return cb_getVerifyToken_I;
		}

		/// <summary>
		/// Java-to-managed entry that forwards the int.
		/// </summary>
		static void n_GetVerifyToken_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so an override intercepts calls that start in Java.
			__this.GetVerifyToken (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='getVerifyToken' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getVerifyToken", "(I)V", "GetGetVerifyToken_IHandler")]
		public virtual unsafe void GetVerifyToken (int p0)
		{
			// "(I)V": one int, returning void.
			const string __id = "getVerifyToken.(I)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The int is copied by value into the single slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for hideLoginLoading.
		/// </summary>
		static Delegate? cb_hideLoginLoading;
#pragma warning disable 0169
		static Delegate GetHideLoginLoadingHandler ()
		{
			// The no-argument, void delegate type is shared with the other parameterless actions.
			if (cb_hideLoginLoading == null)
				cb_hideLoginLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideLoginLoading);
			return cb_hideLoginLoading;
		}

		/// <summary>
		/// Java-to-managed entry for hideLoginLoading.
		/// </summary>
		static void n_HideLoginLoading (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method.
			__this.HideLoginLoading ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='hideLoginLoading' and count(parameter)=0]"
		[Register ("hideLoginLoading", "()V", "GetHideLoginLoadingHandler")]
		public virtual unsafe void HideLoginLoading ()
		{
			// Parameterless void call.
			const string __id = "hideLoginLoading.()V";
			try {
				// Null argument pointer, because there are no parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for keepAuthPageLandscapeFullSreen. The spelling follows the Java method
		/// and is kept in every name here.
		/// </summary>
		static Delegate? cb_keepAuthPageLandscapeFullSreen_Z;
#pragma warning disable 0169
		static Delegate GetKeepAuthPageLandscapeFullSreen_ZHandler ()
		{
			// Boolean-parameter delegate, the same type as the other flag setters.
			if (cb_keepAuthPageLandscapeFullSreen_Z == null)
				cb_keepAuthPageLandscapeFullSreen_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_KeepAuthPageLandscapeFullSreen_Z);
			return cb_keepAuthPageLandscapeFullSreen_Z;
		}

		/// <summary>
		/// Java-to-managed entry that forwards the flag.
		/// </summary>
		static void n_KeepAuthPageLandscapeFullSreen_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The C# method name keeps the same spelling, so overrides must use it too.
			__this.KeepAuthPageLandscapeFullSreen (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='keepAuthPageLandscapeFullSreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("keepAuthPageLandscapeFullSreen", "(Z)V", "GetKeepAuthPageLandscapeFullSreen_ZHandler")]
		public virtual unsafe void KeepAuthPageLandscapeFullSreen (bool p0)
		{
			// The id must keep the Java spelling "FullSreen", or the lookup fails at run time. It
			// cannot be corrected here alone.
			const string __id = "keepAuthPageLandscapeFullSreen.(Z)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Single boolean slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for quitLoginPage.
		/// </summary>
		static Delegate? cb_quitLoginPage;
#pragma warning disable 0169
		static Delegate GetQuitLoginPageHandler ()
		{
			// No-argument, void delegate.
			if (cb_quitLoginPage == null)
				cb_quitLoginPage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_QuitLoginPage);
			return cb_quitLoginPage;
		}

		/// <summary>
		/// Java-to-managed entry for quitLoginPage.
		/// </summary>
		static void n_QuitLoginPage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so a managed override runs when Java invokes it.
			__this.QuitLoginPage ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='quitLoginPage' and count(parameter)=0]"
		[Register ("quitLoginPage", "()V", "GetQuitLoginPageHandler")]
		public virtual unsafe void QuitLoginPage ()
		{
			// "()V": no parameters, no result.
			const string __id = "quitLoginPage.()V";
			try {
				// No arguments, so the pointer is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for removeAuthRegisterViewConfig. Its name spells "Register", unlike the
		/// add method's "Regist".
		/// </summary>
		static Delegate? cb_removeAuthRegisterViewConfig;
#pragma warning disable 0169
		static Delegate GetRemoveAuthRegisterViewConfigHandler ()
		{
			// No-argument, void delegate.
			if (cb_removeAuthRegisterViewConfig == null)
				cb_removeAuthRegisterViewConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAuthRegisterViewConfig);
			return cb_removeAuthRegisterViewConfig;
		}

		/// <summary>
		/// Java-to-managed entry for removeAuthRegisterViewConfig.
		/// </summary>
		static void n_RemoveAuthRegisterViewConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method.
			__this.RemoveAuthRegisterViewConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='removeAuthRegisterViewConfig' and count(parameter)=0]"
		[Register ("removeAuthRegisterViewConfig", "()V", "GetRemoveAuthRegisterViewConfigHandler")]
		public virtual unsafe void RemoveAuthRegisterViewConfig ()
		{
			// The id uses "Register", matching this Java method, while the add counterpart uses
			// "Regist". Each must match its own Java name.
			const string __id = "removeAuthRegisterViewConfig.()V";
			try {
				// No arguments are passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for removeAuthRegisterXmlConfig.
		/// </summary>
		static Delegate? cb_removeAuthRegisterXmlConfig;
#pragma warning disable 0169
		static Delegate GetRemoveAuthRegisterXmlConfigHandler ()
		{
			// No-argument, void delegate.
			if (cb_removeAuthRegisterXmlConfig == null)
				cb_removeAuthRegisterXmlConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAuthRegisterXmlConfig);
			return cb_removeAuthRegisterXmlConfig;
		}

		/// <summary>
		/// Java-to-managed entry for removeAuthRegisterXmlConfig.
		/// </summary>
		static void n_RemoveAuthRegisterXmlConfig (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch to the managed method.
			__this.RemoveAuthRegisterXmlConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='removeAuthRegisterXmlConfig' and count(parameter)=0]"
		[Register ("removeAuthRegisterXmlConfig", "()V", "GetRemoveAuthRegisterXmlConfigHandler")]
		public virtual unsafe void RemoveAuthRegisterXmlConfig ()
		{
			// Parameterless void descriptor.
			const string __id = "removeAuthRegisterXmlConfig.()V";
			try {
				// Null argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setActivityResultListener. This Java method is also the one the
		/// ActivityResult event drives.
		/// </summary>
		static Delegate? cb_setActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_;
#pragma warning disable 0169
		static Delegate GetSetActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_Handler ()
		{
			// Single-object, void delegate.
			if (cb_setActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_ == null)
				cb_setActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_);
			return cb_setActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_;
		}

		static void n_SetActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the listener handle as the managed interface, reusing an existing C#
			// implementor when the Java object came from one.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.IActivityResultListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so a managed override also runs when the event machinery calls
			// SetActivityResultListener.
			__this.SetActivityResultListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setActivityResultListener' and count(parameter)=1 and parameter[1][@type='com.mobile.auth.gatewayauth.ActivityResultListener']]"
		[Register ("setActivityResultListener", "(Lcom/mobile/auth/gatewayauth/ActivityResultListener;)V", "GetSetActivityResultListener_Lcom_mobile_auth_gatewayauth_ActivityResultListener_Handler")]
		public virtual unsafe void SetActivityResultListener (global::Com.Mobile.Auth.Gatewayauth.IActivityResultListener? p0)
		{
			// Descriptor for a single ActivityResultListener argument.
			const string __id = "setActivityResultListener.(Lcom/mobile/auth/gatewayauth/ActivityResultListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passing null sends a Java null. The event's remove path relies on this to clear
				// the Java listener.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the Java setter has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setAuthListener. Both token events use this same setter.
		/// </summary>
		static Delegate? cb_setAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_;
#pragma warning disable 0169
		static Delegate GetSetAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_Handler ()
		{
			// Single-object, void delegate.
			if (cb_setAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_ == null)
				cb_setAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_);
			return cb_setAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_;
		}

		static void n_SetAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the TokenResultListener handle as the managed interface.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch, which the token events also go through when they install or clear
			// their implementor.
			__this.SetAuthListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setAuthListener' and count(parameter)=1 and parameter[1][@type='com.mobile.auth.gatewayauth.TokenResultListener']]"
		[Register ("setAuthListener", "(Lcom/mobile/auth/gatewayauth/TokenResultListener;)V", "GetSetAuthListener_Lcom_mobile_auth_gatewayauth_TokenResultListener_Handler")]
		public virtual unsafe void SetAuthListener (global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener? p0)
		{
			// Descriptor for one TokenResultListener argument.
			const string __id = "setAuthListener.(Lcom/mobile/auth/gatewayauth/TokenResultListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null, and otherwise the wrapper's handle is passed. Calling
				// this directly installs a listener through the same Java method the token events
				// use.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Listener wrapper kept alive until the Java call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setAuthSDKInfo(String).
		/// </summary>
		static Delegate? cb_setAuthSDKInfo_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAuthSDKInfo_Ljava_lang_String_Handler ()
		{
			// Single-object delegate, because Java strings arrive as object references.
			if (cb_setAuthSDKInfo_Ljava_lang_String_ == null)
				cb_setAuthSDKInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthSDKInfo_Ljava_lang_String_);
			return cb_setAuthSDKInfo_Ljava_lang_String_;
		}

		static void n_SetAuthSDKInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string to .NET without taking ownership of the caller's reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the copied string to the virtual method.
			__this.SetAuthSDKInfo (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setAuthSDKInfo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAuthSDKInfo", "(Ljava/lang/String;)V", "GetSetAuthSDKInfo_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAuthSDKInfo (string? p0)
		{
			// One String parameter, returning void.
			const string __id = "setAuthSDKInfo.(Ljava/lang/String;)V";
			// Creates a local Java string before the try block, or a zero handle when p0 is null.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The raw string handle goes into the only slot.
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in finally so the local reference is released even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setAuthUIConfig.
		/// </summary>
		static Delegate? cb_setAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_;
#pragma warning disable 0169
		static Delegate GetSetAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_Handler ()
		{
			// Single-object, void delegate.
			if (cb_setAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_ == null)
				cb_setAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_);
			return cb_setAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_;
		}

		static void n_SetAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the handle as the AuthUIConfig class without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call with the wrapped config.
			__this.SetAuthUIConfig (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setAuthUIConfig' and count(parameter)=1 and parameter[1][@type='com.mobile.auth.gatewayauth.AuthUIConfig']]"
		[Register ("setAuthUIConfig", "(Lcom/mobile/auth/gatewayauth/AuthUIConfig;)V", "GetSetAuthUIConfig_Lcom_mobile_auth_gatewayauth_AuthUIConfig_Handler")]
		public virtual unsafe void SetAuthUIConfig (global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig? p0)
		{
			// Descriptor for one AuthUIConfig argument.
			const string __id = "setAuthUIConfig.(Lcom/mobile/auth/gatewayauth/AuthUIConfig;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Config handle, or zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the config wrapper alive until the Java setter returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setProtocolChecked(boolean).
		/// </summary>
		static Delegate? cb_setProtocolChecked_Z;
#pragma warning disable 0169
		static Delegate GetSetProtocolChecked_ZHandler ()
		{
			// Boolean-parameter delegate.
			if (cb_setProtocolChecked_Z == null)
				cb_setProtocolChecked_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetProtocolChecked_Z);
			return cb_setProtocolChecked_Z;
		}

		/// <summary>
		/// Java-to-managed entry that forwards the flag.
		/// </summary>
		static void n_SetProtocolChecked_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch with the flag unchanged.
			__this.SetProtocolChecked (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setProtocolChecked' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setProtocolChecked", "(Z)V", "GetSetProtocolChecked_ZHandler")]
		public virtual unsafe void SetProtocolChecked (bool p0)
		{
			// "(Z)V": one boolean.
			const string __id = "setProtocolChecked.(Z)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Single boolean slot, with no cleanup needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setUIClickListener. The UIClick event drives the same setter.
		/// </summary>
		static Delegate? cb_setUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_;
#pragma warning disable 0169
		static Delegate GetSetUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_Handler ()
		{
			// Single-object, void delegate.
			if (cb_setUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_ == null)
				cb_setUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_);
			return cb_setUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_;
		}

		static void n_SetUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the click-listener handle as the managed interface.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, also reached when the UIClick event installs or clears its
			// implementor.
			__this.SetUIClickListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/method[@name='setUIClickListener' and count(parameter)=1 and parameter[1][@type='com.mobile.auth.gatewayauth.AuthUIControlClickListener']]"
		[Register ("setUIClickListener", "(Lcom/mobile/auth/gatewayauth/AuthUIControlClickListener;)V", "GetSetUIClickListener_Lcom_mobile_auth_gatewayauth_AuthUIControlClickListener_Handler")]
		public virtual unsafe void SetUIClickListener (global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListener? p0)
		{
			// Descriptor for one AuthUIControlClickListener argument.
			const string __id = "setUIClickListener.(Lcom/mobile/auth/gatewayauth/AuthUIControlClickListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null clears the listener on the Java side, which is how UIClick removes its
				// implementor.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Listener wrapper kept alive for the duration of the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/field[@name='a']"
		[Register ("a")]
		protected static global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper? A {
			// Reads the static Java field A stands for, whose type is PhoneNumberAuthHelper.
			get {
				// A field id is the field name and its type descriptor joined by a dot. Getter and
				// setter must use the same text.
				const string __id = "a.Lcom/mobile/auth/gatewayauth/PhoneNumberAuthHelper;";
				// Returns a local reference to the field's current value, which may be a Java
				// null.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps the value and takes over the local reference. A null field yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.PhoneNumberAuthHelper> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the same static Java field.
			set {
				const string __id = "a.Lcom/mobile/auth/gatewayauth/PhoneNumberAuthHelper;";
				// Creates a new local reference to value's Java object. A null value gives zero,
				// which stores a Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The field keeps its own reference once set, independent of the local one
					// passed here.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// The local reference is freed in finally, whether or not SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/field[@name='SERVICE_TYPE_AUTH']"
		[Register ("SERVICE_TYPE_AUTH")]
		public const int ServiceTypeAuth = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/field[@name='SERVICE_TYPE_LOGIN']"
		[Register ("SERVICE_TYPE_LOGIN")]
		public const int ServiceTypeLogin = (int) 2;

		/// <summary>
		/// Weak reference to the implementor the ActivityResult event installs, so this wrapper
		/// does not by itself keep the implementor alive. While it is live, new handlers join the
		/// existing implementor instead of replacing the Java listener.
		/// </summary>
		WeakReference? weak_implementor_SetActivityResultListener;

		// Metadata.xml XPath event reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/event[@name='setActivityResultListener']"
		public event global::System.EventHandler<global::Com.Mobile.Auth.Gatewayauth.ActivityResultEventArgs>? ActivityResult {
			// Reuses the live implementor if there is one. Otherwise it creates one with the
			// factory below and passes it to SetActivityResultListener, then adds value to its
			// Handler.
			add {
				// Type arguments: the Java listener interface first, then the concrete managed
				// implementor that carries the C# handlers.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Mobile.Auth.Gatewayauth.IActivityResultListener, global::Com.Mobile.Auth.Gatewayauth.IActivityResultListenerImplementor>(
						ref weak_implementor_SetActivityResultListener,
						__CreateIActivityResultListenerImplementor,
						SetActivityResultListener,
						(__h) => __h.Handler += value);
			}
			// Removes value from the implementor's Handler. When __IsEmpty reports no handlers
			// left, it calls SetActivityResultListener(null) so Java stops calling it.
			remove {
				// The setter lambda ignores its argument and always passes null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Mobile.Auth.Gatewayauth.IActivityResultListener, global::Com.Mobile.Auth.Gatewayauth.IActivityResultListenerImplementor>(
						ref weak_implementor_SetActivityResultListener,
						global::Com.Mobile.Auth.Gatewayauth.IActivityResultListenerImplementor.__IsEmpty,
						__v => SetActivityResultListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory the add path calls only when no live implementor exists. It hands this helper to
		/// the implementor.
		/// </summary>
		global::Com.Mobile.Auth.Gatewayauth.IActivityResultListenerImplementor __CreateIActivityResultListenerImplementor ()
		{
			return new global::Com.Mobile.Auth.Gatewayauth.IActivityResultListenerImplementor (this);
		}

		/// <summary>
		/// Shared by TokenFailedEventArgs2 and TokenSuccessEventArgs2. One implementor carries both
		/// handler lists, so SetAuthListener runs only when the first handler of either event is
		/// added.
		/// </summary>
		WeakReference? weak_implementor_SetAuthListener;

		// Metadata.xml XPath event reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/event[@name='setAuthListener']"
		public event global::System.EventHandler<global::Com.Mobile.Auth.Gatewayauth.TokenFailedEventArgs2EventArgs>? TokenFailedEventArgs2 {
			// Adds value to the failure list of the shared token implementor, creating and
			// installing the implementor first if needed.
			add {
				// The same factory and setter as the success event, which is what makes the
				// implementor shared.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener, global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor>(
						ref weak_implementor_SetAuthListener,
						__CreateITokenResultListenerImplementor,
						SetAuthListener,
						(__h) => __h.TokenFailedEventArgs2Handler += value);
			}
			// Removes value from the failure list. The Java listener is cleared only once the
			// shared implementor reports it is empty.
			remove {
				// __IsEmpty is the implementor's own check, so handlers still attached to the
				// success event can keep the listener installed.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener, global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor>(
						ref weak_implementor_SetAuthListener,
						global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor.__IsEmpty,
						__v => SetAuthListener (null),
						(__h) => __h.TokenFailedEventArgs2Handler -= value);
			}
		}

		/// <summary>
		/// Success counterpart of TokenFailedEventArgs2. It shares the same weak slot and the same
		/// Java listener.
		/// </summary>
		public event global::System.EventHandler<global::Com.Mobile.Auth.Gatewayauth.TokenSuccessEventArgs2EventArgs>? TokenSuccessEventArgs2 {
			// Adds value to the success list, reusing the shared implementor if one is live.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener, global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor>(
						ref weak_implementor_SetAuthListener,
						__CreateITokenResultListenerImplementor,
						SetAuthListener,
						(__h) => __h.TokenSuccessEventArgs2Handler += value);
			}
			// Removes value from the success list, with the same emptiness rule as the failure
			// event.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Mobile.Auth.Gatewayauth.ITokenResultListener, global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor>(
						ref weak_implementor_SetAuthListener,
						global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor.__IsEmpty,
						__v => SetAuthListener (null),
						(__h) => __h.TokenSuccessEventArgs2Handler -= value);
			}
		}

		/// <summary>
		/// Factory for the shared token implementor. It is used by whichever token event gets its
		/// first handler while no implementor is live.
		/// </summary>
		global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor __CreateITokenResultListenerImplementor ()
		{
			return new global::Com.Mobile.Auth.Gatewayauth.ITokenResultListenerImplementor (this);
		}

		/// <summary>
		/// Weak slot for the UIClick implementor. It works the same way as the slot for
		/// ActivityResult.
		/// </summary>
		WeakReference? weak_implementor_SetUIClickListener;

		// Metadata.xml XPath event reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='PhoneNumberAuthHelper']/event[@name='setUIClickListener']"
		public event global::System.EventHandler<global::Com.Mobile.Auth.Gatewayauth.AuthUIControlClickEventArgs>? UIClick {
			// Installs an implementor through SetUIClickListener if none is live, then adds value
			// to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListener, global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerImplementor>(
						ref weak_implementor_SetUIClickListener,
						__CreateIAuthUIControlClickListenerImplementor,
						SetUIClickListener,
						(__h) => __h.Handler += value);
			}
			// Removes value, and passes null to SetUIClickListener once the implementor reports no
			// handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListener, global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerImplementor>(
						ref weak_implementor_SetUIClickListener,
						global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerImplementor.__IsEmpty,
						__v => SetUIClickListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory the UIClick add path calls when no live implementor exists.
		/// </summary>
		global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerImplementor __CreateIAuthUIControlClickListenerImplementor ()
		{
			return new global::Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerImplementor (this);
		}

		/// <summary>
		/// One table for the whole class, built when the type is initialized. The JNI name must
		/// equal the one in the class's Register attribute. The typeof argument is the managed type
		/// the threshold checks compare against, so every instance member relies on this line.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/PhoneNumberAuthHelper", typeof (PhoneNumberAuthHelper));
	}
}
