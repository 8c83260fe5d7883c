/*
 * Wraps a Java AbstractDatabase object when no more specific managed type is known, and forwards
 * both abstract methods over JNI to the Java implementation. Each call finds the Java method in
 * the shared static _members table by name and signature. It packs the argument into a
 * stack-allocated array and turns the returned local reference into a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Cache.DB {

	[global::Android.Runtime.Register ("com/nirvana/tools/logger/cache/db/AbstractDatabase", DoNotGenerateAcw=true)]
	internal class AbstractDatabaseInvoker : AbstractDatabase {

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java handle; transfer decides
		/// whether this wrapper takes over that reference.
		/// </summary>
		public AbstractDatabaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("getContentValuesByRecord", "(Lcom/nirvana/tools/logger/model/ACMRecord;)Landroid/content/ContentValues;", "GetGetContentValuesByRecord_Lcom_nirvana_tools_logger_model_ACMRecord_Handler")]
		protected override unsafe global::Android.Content.ContentValues? GetContentValuesByRecord (global::Java.Lang.Object? p0)
		{
			// The record becomes a new local JNI reference. The finally block deletes it even if
			// the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getContentValuesByRecord.(Lcom/nirvana/tools/logger/model/ACMRecord;)Landroid/content/ContentValues;", this, __args);
				// TransferLocalRef hands the returned local reference to the new wrapper, so the
				// wrapper releases it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// KeepAlive keeps p0 reachable until the Java call has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("parseDataFromCursor", "(Landroid/database/Cursor;)Lcom/nirvana/tools/logger/model/ACMRecord;", "GetParseDataFromCursor_Landroid_database_Cursor_Handler")]
		protected override unsafe global::Java.Lang.Object? ParseDataFromCursor (global::Android.Database.ICursor? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cursor's existing handle is passed directly, so no local reference is
				// created or deleted. A null cursor is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("parseDataFromCursor.(Landroid/database/Cursor;)Lcom/nirvana/tools/logger/model/ACMRecord;", this, __args);
				// The result comes back as a plain Java.Lang.Object even though the Java method
				// returns an ACMRecord, so callers must cast it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One static member table is shared by every instance, and its Java class name must match
		/// the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/nirvana/tools/logger/cache/db/AbstractDatabase", typeof (AbstractDatabaseInvoker));
	}
}
