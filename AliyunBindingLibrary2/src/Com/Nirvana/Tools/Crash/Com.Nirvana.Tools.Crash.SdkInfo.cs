/*
 * Binds the Java SdkInfo class as an empty managed peer whose only members are the plumbing needed
 * to hold its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Crash {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='SdkInfo']"
	[global::Android.Runtime.Register ("com/nirvana/tools/crash/SdkInfo", DoNotGenerateAcw=true)]
	public class SdkInfo : global::Java.Lang.Object {

		/// <summary>
		/// Class lookup key and managed type for this peer; ThresholdClass and ThresholdType both
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/nirvana/tools/crash/SdkInfo", typeof (SdkInfo));
		/// <summary>
		/// DebuggerBrowsable and EditorBrowsable hide this and the other plumbing members from
		/// debugger views and code completion, but they stay callable.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Runtime entry for wrapping an existing Java SdkInfo; the class has no public
		/// constructor, so managed code cannot create one directly.
		/// </summary>
		protected SdkInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
