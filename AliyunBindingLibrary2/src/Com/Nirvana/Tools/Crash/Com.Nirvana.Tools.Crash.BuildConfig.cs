/*
 * Exposes a Java class's build constants to .NET as C# constants and wraps that Java class so
 * managed code can hold or create instances of it. One static peer-member table, built for the JNI
 * class name, backs the class handle, the JniPeerMembers override and the threshold properties.
 * The public constructor uses the same table to create the Java object. The constants are C# const
 * values, so the compiler copies them into each caller, and reading them never crosses into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Crash {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/nirvana/tools/crash/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by the shared member table. The 'new' modifier hides
		/// the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Built once for the type. It ties the JNI class name to this managed type, and every JNI
		/// lookup and call below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/nirvana/tools/crash/BuildConfig", typeof (BuildConfig));
		/// <summary>
		/// The override makes the base Java.Lang.Object route its own JNI work through this type's
		/// member table rather than its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// This property and ThresholdType report this type's JNI class and managed type to the
		/// base class, both read from the same member table.
		/// </summary>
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
		/// Wraps a Java reference that already exists. The transfer argument tells the base class
		/// whether this wrapper now owns the handle.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// The base is given a zero handle, so no Java object exists yet when the body below runs.
		/// </summary>
		[Register (".ctor", "()V", "")]
		unsafe public BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the constructor returns early, so no second Java object
			// is created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// The wrapper's actual runtime type is passed along with the no-argument
				// constructor signature.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the new local reference to this wrapper. The handle has
				// to be set before FinishCreateInstance, because that step acts on this wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		[Obsolete ("deprecated")]
		public const string ApplicationId = (string) "com.nirvana.tools.crash";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.nirvana.tools.crash";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='UC_SERVER_UPLOAD_URL']"
		[Register ("UC_SERVER_UPLOAD_URL")]
		public const string UcServerUploadUrl = (string) "https://crash-upload.example/upload";
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 214;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "2.1.4";
	}
}
