/*
 * Wraps a Java InitResult object and exposes its boolean Can4GAuth, string SimPhoneNumber and int
 * SimPhoneNumberRetCode values as properties. Each getter and setter calls the matching Java
 * method through _members, which finds the method by name and JNI signature and invokes it
 * virtually. In the other direction, each n_ callback lets Java reach an override in a managed
 * subclass: it finds the managed peer from the Java this reference and forwards to the property.
 * The Get…Handler named in each Register attribute builds that callback's delegate once and caches
 * it in a static field.
 */
using Android.Runtime;
using Com.Nirvana.Tools.Jsoner;
using Java.Interop;
using Java.Lang;
using Org.Json;
using System;

namespace Com.Mobile.Auth.Gatewayauth.Model
{

	/// <summary>
	/// Register binds this type to the existing Java class path, and DoNotGenerateAcw means no new
	/// Java wrapper class is produced for it.
	/// </summary>
	[Register ("com/mobile/auth/gatewayauth/model/InitResult", DoNotGenerateAcw=true)]
	public class InitResult : Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/field[@name='NO_READ_PHONE_STATE_PERMISSION']"
		[Register ("NO_READ_PHONE_STATE_PERMISSION")]
		public const int NoReadPhoneStatePermission = -2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/field[@name='READ_SUCCESS']"
		[Register ("READ_SUCCESS")]
		public const int ReadSuccess = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/field[@name='SIM_NO_DATA']"
		[Register ("SIM_NO_DATA")]
		public const int SimNoData = -1;

		/// <summary>
		/// JNI class handle resolved through _members; ThresholdClass returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java InitResult; transfer says whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected InitResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_isCan4GAuth;

		static bool n_IsCan4GAuth (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the this reference belongs to the JNI call and must not be
			// freed by the lookup.
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Can4GAuth;
		}

		static Delegate cb_setCan4GAuth_Z;

		static void n_SetCan4GAuth_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Can4GAuth = p0;
		}

		[Register (".ctor", "()V", "")]
		public unsafe InitResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so a second Java object is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing the runtime type lets a managed subclass get a matching Java instance
				// instead of a plain InitResult.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// SetHandle takes over the local reference from StartCreateInstance, and
				// FinishCreateInstance then completes construction on that handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate cb_getSimPhoneNumber;

		static Delegate GetGetSimPhoneNumberHandler ()
		{
			if (cb_getSimPhoneNumber == null)
				cb_getSimPhoneNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSimPhoneNumber);
			return cb_getSimPhoneNumber;
		}

		static IntPtr n_GetSimPhoneNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh local reference that Java receives as the return value.
			return JNIEnv.NewString (__this.SimPhoneNumber);
		}
		static Delegate cb_setSimPhoneNumber_Ljava_lang_String_;

		static Delegate GetSetSimPhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setSimPhoneNumber_Ljava_lang_String_ == null)
				cb_setSimPhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSimPhoneNumber_Ljava_lang_String_);
			return cb_setSimPhoneNumber_Ljava_lang_String_;
		}

		static void n_SetSimPhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string, and the caller's reference is left
			// unfreed.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SimPhoneNumber = p0;
		}
		static Delegate cb_getSimPhoneNumberRetCode;

		static Delegate GetGetSimPhoneNumberRetCodeHandler ()
		{
			if (cb_getSimPhoneNumberRetCode == null)
				cb_getSimPhoneNumberRetCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSimPhoneNumberRetCode);
			return cb_getSimPhoneNumberRetCode;
		}

		static int n_GetSimPhoneNumberRetCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SimPhoneNumberRetCode;
		}
		static Delegate cb_setSimPhoneNumberRetCode_I;

		static Delegate GetSetSimPhoneNumberRetCode_IHandler ()
		{
			if (cb_setSimPhoneNumberRetCode_I == null)
				cb_setSimPhoneNumberRetCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSimPhoneNumberRetCode_I);
			return cb_setSimPhoneNumberRetCode_I;
		}

		static void n_SetSimPhoneNumberRetCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.InitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SimPhoneNumberRetCode = p0;
		}

		static Delegate GetIsCan4GAuthHandler ()
		{
			if (cb_isCan4GAuth == null)
				cb_isCan4GAuth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCan4GAuth);
			return cb_isCan4GAuth;
		}

		static Delegate GetSetCan4GAuth_ZHandler ()
		{
			if (cb_setCan4GAuth_Z == null)
				cb_setCan4GAuth_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCan4GAuth_Z);
			return cb_setCan4GAuth_Z;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/method[@name='isCan4GAuth' and count(parameter)=0]"
		public virtual unsafe bool Can4GAuth {
			[Register ("isCan4GAuth", "()Z", "GetIsCan4GAuthHandler")]
			get {
				const string __id = "isCan4GAuth.()Z";
				try {
					// This is a virtual invocation, so whichever isCan4GAuth the Java object
					// resolves to is the one that runs.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCan4GAuth", "(Z)V", "GetSetCan4GAuth_ZHandler")]
			set {
				const string __id = "setCan4GAuth.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/method[@name='getSimPhoneNumber' and count(parameter)=0]"
		public virtual unsafe string SimPhoneNumber {
			[Register ("getSimPhoneNumber", "()Ljava/lang/String;", "GetGetSimPhoneNumberHandler")]
			get {
				const string __id = "getSimPhoneNumber.()Ljava/lang/String;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef: GetString frees the returned local reference after copying
					// its characters.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSimPhoneNumber", "(Ljava/lang/String;)V", "GetSetSimPhoneNumber_Ljava_lang_String_Handler")]
			set {
				// The Java copy of value is made before the call and deleted in finally, so it is
				// released even when the Java setter throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				const string __id = "setSimPhoneNumber.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='InitResult']/method[@name='getSimPhoneNumberRetCode' and count(parameter)=0]"
		public virtual unsafe int SimPhoneNumberRetCode {
			[Register ("getSimPhoneNumberRetCode", "()I", "GetGetSimPhoneNumberRetCodeHandler")]
			get {
				const string __id = "getSimPhoneNumberRetCode.()I";
				try {
					// Ints come back directly, with no reference to free.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSimPhoneNumberRetCode", "(I)V", "GetSetSimPhoneNumberRetCode_IHandler")]
			set {
				const string __id = "setSimPhoneNumberRetCode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared by all instances: the Java class path and managed type from which every method ID
		/// above is resolved and cached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/model/InitResult", typeof (InitResult));
	}
}
