/*
 * Binds the Java class com/mobile/auth/gatewayauth/model/pns_vendor_query/Module in the same way
 * LimitedInfo is bound. Managed members forward over JNI through the shared _members table, and
 * static n_ callbacks let Java reach overrides in managed subclasses. Its one property,
 * Limited_info, exchanges LimitedInfo peers, so reads and writes pass object references and do not
 * copy values. FromJson and ToJson implement IJsoner with org.json.JSONObject arguments and
 * results.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query {
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/model/pns_vendor_query/Module", DoNotGenerateAcw=true)]
	public partial class Module : global::Java.Lang.Object, global::Com.Nirvana.Tools.Jsoner.IJsoner {
		/// <summary>
		/// JNI handle of the Module class; it hides the inherited member so code in this assembly
		/// gets this class.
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
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", 
			Justification="Our JniPeerMembers property guarantees the correct members will be kept.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Module; transfer says whether this peer owns the incoming
		/// reference.
		/// </summary>
		protected Module (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Module () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the peer is being attached to one that already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass create its own registered Java type; the
				// handle is then bound before the ()V constructor completes.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getLimited_info;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime, through the name in the Register attribute, to bind
		/// getLimited_info for a managed subclass that overrides Limited_info; the delegate is
		/// built once and then cached.
		/// </summary>
		static Delegate GetGetLimited_infoHandler ()
		{
			if (cb_getLimited_info == null)
				cb_getLimited_info = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLimited_info);
			return cb_getLimited_info;
		}

		static IntPtr n_GetLimited_info (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The peer is returned to Java as a new local reference; a null Limited_info yields a
			// null reference.
			return JNIEnv.ToLocalJniHandle (__this.Limited_info);
		}

		static Delegate? cb_setLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_;
#pragma warning disable 0169
		static Delegate GetSetLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_Handler ()
		{
			if (cb_setLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_ == null)
				cb_setLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_);
			return cb_setLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_;
		}

		static void n_SetLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the existing LimitedInfo peer for the argument or creates a
			// wrapper; a null Java argument reaches the setter as null.
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Limited_info = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// No managed copy is kept: each read asks Java for the current LimitedInfo, so changes
		/// made on the Java side show at once.
		/// </summary>
		public virtual unsafe global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo? Limited_info {
			[global::Android.Runtime.Register ("getLimited_info", "()Lcom/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo;", "GetGetLimited_infoHandler")]
			get {
				const string __id = "getLimited_info.()Lcom/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef passes ownership of the returned reference to the wrapper;
					// when a peer for that Java object already exists, it is reused.
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.LimitedInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLimited_info", "(Lcom/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo;)V", "GetSetLimited_info_Lcom_mobile_auth_gatewayauth_model_pns_vendor_query_LimitedInfo_Handler")]
			set {
				const string __id = "setLimited_info.(Lcom/mobile/auth/gatewayauth/model/pns_vendor_query/LimitedInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Only the handle crosses to Java, so no copy of the LimitedInfo is made here;
					// a null value is sent as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until Java has received its handle.
					GC.KeepAlive (value);
				}
			}
		}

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
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual FromJson, so a managed override sees the JSONObject Java
			// passed, possibly null.
			__this.FromJson (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fromJson", "(Lorg/json/JSONObject;)V", "GetFromJson_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void FromJson (global::Org.Json.JSONObject? p0)
		{
			const string __id = "fromJson.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// As in LimitedInfo, a null JSONObject is sent as a null reference, and p0 is kept
				// reachable until the call returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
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

		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.Model.Pns_vendor_query.Module> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The result of the managed ToJson goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToJson ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToJson ()
		{
			const string __id = "toJson.()Lorg/json/JSONObject;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the JSONObject Java returned and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static table shared by all Module instances; its class name must match the Java class
		/// for every lookup above to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/model/pns_vendor_query/Module", typeof (Module));
	}
}
