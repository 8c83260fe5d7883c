/*
 * Makes the Java ACMLimitConfig model type available to managed code as a peer with no bound
 * fields or methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.nirvana.tools.logger.model']/class[@name='ACMLimitConfig']"
	[global::Android.Runtime.Register ("com/nirvana/tools/logger/model/ACMLimitConfig", DoNotGenerateAcw=true)]
	public class ACMLimitConfig : global::Java.Lang.Object {

		/// <summary>
		/// Shared per-type member table; the three overrides below read from it, so it must name
		/// the same Java class as the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/nirvana/tools/logger/model/ACMLimitConfig", typeof (ACMLimitConfig));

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
		/// Called by the runtime with an existing Java reference; transfer decides whether this
		/// wrapper owns and later releases that reference.
		/// </summary>
		protected ACMLimitConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
