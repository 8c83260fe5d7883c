/*
 * Wraps a Java LimitConfig object with two strings (Is_limited, Msg) and two ints (Limit_count,
 * Limit_time_hour). It implements IJsoner, so the object can be filled from an org.json JSONObject
 * or turned into one. Managed reads and writes go out through _members, which resolves each Java
 * method by name and JNI signature and invokes it virtually. Calls from Java come back through the
 * n_ callbacks, whose delegates the Get…Handler methods named in each Register attribute build
 * once and cache. Strings and JSON objects cross as JNI references, and each path decides whether
 * it frees the reference it receives.
 */
using System;
using Android.Runtime;
using Com.Nirvana.Tools.Jsoner;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Mobile.Auth.Gatewayauth.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']"
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/model/LimitConfig", DoNotGenerateAcw=true)]
	public class LimitConfig : global::Java.Lang.Object, global::Com.Nirvana.Tools.Jsoner.IJsoner {
		/// <summary>
		/// JNI class handle for LimitConfig, taken from _members; ThresholdClass returns the same
		/// value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members ties every instance, subclasses included, to the same
		/// method lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java LimitConfig; transfer decides whether this wrapper now
		/// owns the reference.
		/// </summary>
		protected LimitConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LimitConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached means the Java side exists, so creation is skipped to
			// avoid making a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// this.GetType() lets a managed subclass receive a Java instance of its own
				// matching class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The wrapper takes over the local reference, and FinishCreateInstance then
				// completes the no-argument construction on that handle.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static cache shared by every instance; it stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate cb_getIs_limited;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Is_limited getter's Register attribute, this returns the callback delegate
		/// and creates it only on the first request.
		/// </summary>
		static Delegate GetGetIs_limitedHandler ()
		{
			if (cb_getIs_limited == null)
				cb_getIs_limited = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIs_limited);
			return cb_getIs_limited;
		}

		/// <summary>
		/// Java's this reference is only borrowed (DoNotTransfer), and the managed string goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetIs_limited (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Is_limited);
		}
#pragma warning restore 0169

		static Delegate cb_setIs_limited_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIs_limited_Ljava_lang_String_Handler ()
		{
			if (cb_setIs_limited_Ljava_lang_String_ == null)
				cb_setIs_limited_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIs_limited_Ljava_lang_String_);
			return cb_setIs_limited_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts Java's string argument to a managed string without freeing it, then assigns the
		/// property, which may be overridden.
		/// </summary>
		static void n_SetIs_limited_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Is_limited = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLimit_count;
#pragma warning disable 0169
		static Delegate GetGetLimit_countHandler ()
		{
			if (cb_getLimit_count == null)
				cb_getLimit_count = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLimit_count);
			return cb_getLimit_count;
		}

		/// <summary>
		/// Ints cross by value, so this callback has no reference to manage.
		/// </summary>
		static int n_GetLimit_count (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Limit_count;
		}
#pragma warning restore 0169

		static Delegate cb_setLimit_count_I;
#pragma warning disable 0169
		static Delegate GetSetLimit_count_IHandler ()
		{
			if (cb_setLimit_count_I == null)
				cb_setLimit_count_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLimit_count_I);
			return cb_setLimit_count_I;
		}

		/// <summary>
		/// Sets Limit_count on the managed peer from Java's int argument.
		/// </summary>
		static void n_SetLimit_count_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Limit_count = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getLimit_time_hour;
#pragma warning disable 0169
		static Delegate GetGetLimit_time_hourHandler ()
		{
			if (cb_getLimit_time_hour == null)
				cb_getLimit_time_hour = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLimit_time_hour);
			return cb_getLimit_time_hour;
		}

		/// <summary>
		/// Same int path as Limit_count, for the Limit_time_hour getter.
		/// </summary>
		static int n_GetLimit_time_hour (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Limit_time_hour;
		}
#pragma warning restore 0169

		static Delegate cb_setLimit_time_hour_I;
#pragma warning disable 0169
		static Delegate GetSetLimit_time_hour_IHandler ()
		{
			if (cb_setLimit_time_hour_I == null)
				cb_setLimit_time_hour_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLimit_time_hour_I);
			return cb_setLimit_time_hour_I;
		}

		/// <summary>
		/// Receives Java's int for setLimit_time_hour and assigns it to the managed property.
		/// </summary>
		static void n_SetLimit_time_hour_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Limit_time_hour = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getMsg;
#pragma warning disable 0169
		static Delegate GetGetMsgHandler ()
		{
			if (cb_getMsg == null)
				cb_getMsg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMsg);
			return cb_getMsg;
		}

		/// <summary>
		/// Returns Msg to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Msg);
		}
#pragma warning restore 0169

		static Delegate cb_setMsg_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMsg_Ljava_lang_String_Handler ()
		{
			if (cb_setMsg_Ljava_lang_String_ == null)
				cb_setMsg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMsg_Ljava_lang_String_);
			return cb_setMsg_Ljava_lang_String_;
		}

		/// <summary>
		/// Msg setter callback: the argument string is copied, not taken over.
		/// </summary>
		static void n_SetMsg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Msg = p0;
		}
#pragma warning restore 0169

		static Delegate cb_fromJson_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetFromJson_Lorg_json_JSONObject_Handler ()
		{
			if (cb_fromJson_Lorg_json_JSONObject_ == null)
				cb_fromJson_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FromJson_Lorg_json_JSONObject_);
			return cb_fromJson_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java's this and the JSONObject argument are both borrowed, and the JSONObject is found
		/// or wrapped as a managed peer before FromJson runs.
		/// </summary>
		static void n_FromJson_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FromJson (p0);
		}
#pragma warning restore 0169

		static Delegate cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed JSONObject from ToJson into a local reference that
		/// Java receives as the return value.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.LimitConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJson ());
		}
#pragma warning restore 0169

		public virtual unsafe string Is_limited {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='getIs_limited' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIs_limited", "()Ljava/lang/String;", "GetGetIs_limitedHandler")]
			get {
				// The key is the method name plus its JNI signature, which _members uses to find
				// and cache the method ID.
				const string __id = "getIs_limited.()Ljava/lang/String;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString free the returned reference after copying
					// it.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='setIs_limited' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setIs_limited", "(Ljava/lang/String;)V", "GetSetIs_limited_Ljava_lang_String_Handler")]
			set {
				// A new Java string is made from value and freed in finally, whether or not
				// setIs_limited throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				const string __id = "setIs_limited.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		public virtual unsafe int Limit_count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='getLimit_count' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLimit_count", "()I", "GetGetLimit_countHandler")]
			get {
				const string __id = "getLimit_count.()I";
				try {
					// Calls getLimit_count virtually and returns the int unchanged.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='setLimit_count' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setLimit_count", "(I)V", "GetSetLimit_count_IHandler")]
			set {
				const string __id = "setLimit_count.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int goes in a one-slot stack buffer; nothing needs freeing, so the
					// finally is empty.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public virtual unsafe int Limit_time_hour {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='getLimit_time_hour' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLimit_time_hour", "()I", "GetGetLimit_time_hourHandler")]
			get {
				const string __id = "getLimit_time_hour.()I";
				try {
					// Reads Limit_time_hour the same way, by a virtual int call.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='setLimit_time_hour' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setLimit_time_hour", "(I)V", "GetSetLimit_time_hour_IHandler")]
			set {
				const string __id = "setLimit_time_hour.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Passes the new hour value by value to setLimit_time_hour.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public virtual unsafe string Msg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='getMsg' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMsg", "()Ljava/lang/String;", "GetGetMsgHandler")]
			get {
				const string __id = "getMsg.()Ljava/lang/String;";
				try {
					// The local reference to Java's Msg string is consumed by GetString.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='setMsg' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMsg", "(Ljava/lang/String;)V", "GetSetMsg_Ljava_lang_String_Handler")]
			set {
				// The Java string for Msg is created before the call and released in finally, even
				// on an exception.
				IntPtr native_p0 = JNIEnv.NewString (value);
				const string __id = "setMsg.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)V", "GetFromJson_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void FromJson (global::Org.Json.JSONObject p0)
		{
			const string __id = "fromJson.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a null Java reference instead of reading its Handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// GC.KeepAlive keeps p0 reachable until the Java call returns, so its handle is
				// not collected while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth.model']/class[@name='LimitConfig']/method[@name='toJson' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to a JSONObject wrapper, which takes
				// ownership of it.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Class path and managed type for LimitConfig, shared by every instance to resolve and
		/// cache the method IDs used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/model/LimitConfig", typeof (LimitConfig));
	}
}
