/*
 * Lets managed code create, throw and catch the Java DbException, a Throwable that carries an
 * error message and a cause. The public constructor builds the Java object from both values in two
 * steps that share one argument array. The protected constructor wraps a Java exception that is
 * handed to managed code. Class and method lookups go through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Cache.DB {

	[global::Android.Runtime.Register ("com/nirvana/tools/logger/cache/db/DbException", DoNotGenerateAcw=true)]
	public class DbException : global::Java.Lang.Throwable {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// The runtime uses this constructor when an existing Java DbException reaches managed
		/// code.
		/// </summary>
		protected DbException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe DbException (string? errorMsg, global::Java.Lang.Throwable? throwable)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this wrapper already has a Java handle, so one wrapper never
			// gets two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a local JNI string, which the finally block deletes even if
			// construction fails.
			IntPtr native_errorMsg = global::Android.Runtime.JNIEnv.NewString (errorMsg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_errorMsg);
				// The cause is passed by its existing handle, so it is kept alive below rather
				// than deleted.
				__args [1] = new JniArgumentValue (throwable);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				// The wrapper takes ownership of the returned reference before the Java
				// constructor finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorMsg);
				global::System.GC.KeepAlive (throwable);
			}
		}

		/// <summary>
		/// A static member table shared by all instances, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/nirvana/tools/logger/cache/db/DbException", typeof (DbException));
	}
}
