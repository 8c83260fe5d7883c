/*
 * Exposes the Java class com/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo to managed
 * code as a peer object, and each property and method forwards over JNI to the Java getter, setter
 * or method of the same name. Calls run in two directions. Managed callers reach Java through the
 * shared _members table. When Java calls a member that a managed subclass overrides, the call
 * arrives through a static n_ callback, which finds the managed peer and runs the virtual member.
 * Those callback delegates are built on first request and cached in static fields. FromJson and
 * ToJson implement IJsoner by passing org.json.JSONObject instances across the boundary.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query {
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo", DoNotGenerateAcw=true)]
	public partial class LimitedInfo : global::Java.Lang.Object, global::Com.Nirvana.Tools.Jsoner.IJsoner {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared peer table; it hides the
		/// inherited member of the same name so callers in this assembly get the LimitedInfo class
		/// and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", 
			Justification="Our JniPeerMembers property guarantees the correct members will be kept.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the static table makes the base class route its lookups and calls through
			// the LimitedInfo Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Class handle reported to the base Java.Lang.Object as the Java type this binding
			// covers; it is the same handle class_ref returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", 
			Justification="Our JniPeerMembers property guarantees the correct members will be kept.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass; a runtime type that differs from this one
			// marks an instance of a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer decides whether this peer
		/// takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected LimitedInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LimitedInfo () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is being
			// attached to it, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass create the Java type registered for it
				// instead of plain LimitedInfo.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes over the local reference here, and it has to be bound before
				// FinishCreateInstance runs the ()V constructor against this object.
				SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for the Java getter; it stays null until the handler below first runs,
		/// and is reused after that.
		/// </summary>
		static Delegate? cb_getIs_limited;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Is_limited getter; the runtime calls it when a
		/// managed subclass overrides that getter and the Java method must be bound to native code.
		/// </summary>
		static Delegate GetGetIs_limitedHandler ()
		{
			if (cb_getIs_limited == null)
				cb_getIs_limited = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIs_limited);
			return cb_getIs_limited;
		}

		/// <summary>
		/// Entry point when Java calls getIs_limited on an object whose managed class overrides
		/// Is_limited.
		/// </summary>
		static IntPtr n_GetIs_limited (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the calling Java
			// frame; the lookup returns the existing managed peer for that object.
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed string becomes a fresh local Java string handed back to the caller; a
			// null value goes back as a null reference.
			return JNIEnv.NewString (__this.Is_limited);
		}

		static Delegate? cb_setIs_limited_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIs_limited_Ljava_lang_String_Handler ()
		{
			if (cb_setIs_limited_Ljava_lang_String_ == null)
				cb_setIs_limited_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIs_limited_Ljava_lang_String_);
			return cb_setIs_limited_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setIs_limited: the incoming string is copied into a managed
		/// string before the virtual setter runs.
		/// </summary>
		static void n_SetIs_limited_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Is_limited = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// No value is stored in managed code, so every read and write crosses JNI to the Java
		/// accessor.
		/// </summary>
		public virtual unsafe string? Is_limited {
			[global::Android.Runtime.Register ("getIs_limited", "()Ljava/lang/String;", "GetGetIs_limitedHandler")]
			get {
				const string __id = "getIs_limited.()Ljava/lang/String;";
				try {
					// Virtual invocation, so an override in a Java subclass of LimitedInfo is
					// honoured.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString copy the characters and then free the
					// returned local reference; a null Java string comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setIs_limited", "(Ljava/lang/String;)V", "GetSetIs_limited_Ljava_lang_String_Handler")]
			set {
				// Creates a local Java string for the argument, or a null reference when value is
				// null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIs_limited.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Freed in finally so the local reference is released even when the Java
					// setter throws; without this, repeated sets in a long loop would fill the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getLimit_count;
#pragma warning disable 0169
		static Delegate GetGetLimit_countHandler ()
		{
			if (cb_getLimit_count == null)
				cb_getLimit_count = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLimit_count);
			return cb_getLimit_count;
		}

		/// <summary>
		/// A Java int arrives and leaves as a plain 32-bit value, so unlike the string callbacks
		/// nothing needs converting or freeing.
		/// </summary>
		static int n_GetLimit_count (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Limit_count;
		}

		static Delegate? cb_setLimit_count_I;
#pragma warning disable 0169
		static Delegate GetSetLimit_count_IHandler ()
		{
			if (cb_setLimit_count_I == null)
				cb_setLimit_count_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLimit_count_I);
			return cb_setLimit_count_I;
		}

		static void n_SetLimit_count_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Limit_count = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int-valued Java property; managed code adds no range check, so any int, negative values
		/// included, is passed straight to the Java setter.
		/// </summary>
		public virtual unsafe int Limit_count {
			[global::Android.Runtime.Register ("getLimit_count", "()I", "GetGetLimit_countHandler")]
			get {
				const string __id = "getLimit_count.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLimit_count", "(I)V", "GetSetLimit_count_IHandler")]
			set {
				const string __id = "setLimit_count.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The one-element argument block lives on the stack for this call only, so no
					// cleanup is needed.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getLimit_time_hour;
#pragma warning disable 0169
		static Delegate GetGetLimit_time_hourHandler ()
		{
			if (cb_getLimit_time_hour == null)
				cb_getLimit_time_hour = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLimit_time_hour);
			return cb_getLimit_time_hour;
		}

		/// <summary>
		/// Same pattern as n_GetLimit_count: it looks up the managed peer and returns its possibly
		/// overridden value.
		/// </summary>
		static int n_GetLimit_time_hour (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Limit_time_hour;
		}

		static Delegate? cb_setLimit_time_hour_I;
#pragma warning disable 0169
		static Delegate GetSetLimit_time_hour_IHandler ()
		{
			if (cb_setLimit_time_hour_I == null)
				cb_setLimit_time_hour_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLimit_time_hour_I);
			return cb_setLimit_time_hour_I;
		}

		static void n_SetLimit_time_hour_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Limit_time_hour = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same int round trip as Limit_count. For example, assigning 24 sends 24 unchanged to
		/// setLimit_time_hour, and every read calls getLimit_time_hour again.
		/// </summary>
		public virtual unsafe int Limit_time_hour {
			[global::Android.Runtime.Register ("getLimit_time_hour", "()I", "GetGetLimit_time_hourHandler")]
			get {
				const string __id = "getLimit_time_hour.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLimit_time_hour", "(I)V", "GetSetLimit_time_hour_IHandler")]
			set {
				const string __id = "setLimit_time_hour.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getMsg;
#pragma warning disable 0169
		static Delegate GetGetMsgHandler ()
		{
			if (cb_getMsg == null)
				cb_getMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMsg);
			return cb_getMsg;
		}

		/// <summary>
		/// Callback for Java's getMsg on an overriding managed subclass; the result is returned as
		/// a new local Java string.
		/// </summary>
		static IntPtr n_GetMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Msg);
		}

		static Delegate? cb_setMsg_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMsg_Ljava_lang_String_Handler ()
		{
			if (cb_setMsg_Ljava_lang_String_ == null)
				cb_setMsg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMsg_Ljava_lang_String_);
			return cb_setMsg_Ljava_lang_String_;
		}

		static void n_SetMsg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Msg = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property with the same marshalling as Is_limited: each set makes a fresh Java
		/// string and releases it after the call.
		/// </summary>
		public virtual unsafe string? Msg {
			[global::Android.Runtime.Register ("getMsg", "()Ljava/lang/String;", "GetGetMsgHandler")]
			get {
				const string __id = "getMsg.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMsg", "(Ljava/lang/String;)V", "GetSetMsg_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMsg.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback for fromJson, created on first use like the property handlers.
		/// </summary>
		static Delegate? cb_fromJson_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetFromJson_Lorg_json_JSONObject_Handler ()
		{
			if (cb_fromJson_Lorg_json_JSONObject_ == null)
				cb_fromJson_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FromJson_Lorg_json_JSONObject_);
			return cb_fromJson_Lorg_json_JSONObject_;
		}

		static void n_FromJson_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The JSON argument may be null; GetObject then yields null, and the override receives
			// it unchanged.
			global::Org.Json.JSONObject? p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FromJson (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Part of IJsoner: hands the JSONObject's handle to the Java fromJson, and what is read
		/// from it is decided on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)V", "GetFromJson_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void FromJson (global::Org.Json.JSONObject? p0)
		{
			const string __id = "fromJson.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes a null Java reference instead of a handle lookup on a
				// missing object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its handle cannot be
				// collected while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_toJson;
#pragma warning disable 0169
		static Delegate GetToJsonHandler ()
		{
			if (cb_toJson == null)
				cb_toJson = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJson);
			return cb_toJson;
		}

		/// <summary>
		/// Java-to-managed path for toJson on an overriding subclass.
		/// </summary>
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the result; a null result is
			// returned as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.ToJson ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Part of IJsoner: asks the Java object for its JSON form and wraps the result.
		/// </summary>
		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper ownership of the returned reference; a null
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Shared by all instances and by every accessor above; the JNI class name must match the
		/// Java class exactly, because every method lookup through this table depends on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo", typeof (LimitedInfo));
	}
}
