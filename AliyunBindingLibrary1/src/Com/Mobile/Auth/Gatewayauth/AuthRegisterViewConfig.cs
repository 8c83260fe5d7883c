/*
 * Wraps the Java class registered under the same name as a managed peer with no bound members. The
 * runtime wraps existing Java instances through the protected handle constructor, and _members
 * supplies the class handle and managed type used for JNI lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthRegisterViewConfig']"
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/AuthRegisterViewConfig", DoNotGenerateAcw=true)]
	public class AuthRegisterViewConfig : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AuthRegisterViewConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/AuthRegisterViewConfig", typeof (AuthRegisterViewConfig));
	}
}
