/*
 * Binds an abstract Java database helper whose subclasses convert between log records and Android
 * storage types. One method turns a record into ContentValues for writing, and the other builds a
 * record from a Cursor. The class holds no state, and its peer plumbing is routed through
 * _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Cache.DB {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.nirvana.tools.logger.cache.db']/class[@name='AbstractDatabase']"
	[global::Android.Runtime.Register ("com/nirvana/tools/logger/cache/db/AbstractDatabase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.nirvana.tools.logger.model.ACMRecord"})]
	public abstract class AbstractDatabase : global::Java.Lang.Object {

		// Its class handle is returned by ThresholdClass and its managed type by ThresholdType.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/nirvana/tools/logger/cache/db/AbstractDatabase", typeof (AbstractDatabase));

		// Kept out of the editor and debugger views; the runtime uses it to find JNI methods for
		// this type.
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

		protected AbstractDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Java generics are erased: the ACMRecord parameter is bound as Java.Lang.Object.
		[global::Android.Runtime.Register ("getContentValuesByRecord", "(Lcom/nirvana/tools/logger/model/ACMRecord;)Landroid/content/ContentValues;", "GetGetContentValuesByRecord_Lcom_nirvana_tools_logger_model_ACMRecord_Handler")]
		protected abstract global::Android.Content.ContentValues? GetContentValuesByRecord (global::Java.Lang.Object? p0);

		// Subclasses read the cursor's data into a record; Java expects an ACMRecord back, as the
		// registered signature states, even though the managed return type allows any Java object.
		[global::Android.Runtime.Register ("parseDataFromCursor", "(Landroid/database/Cursor;)Lcom/nirvana/tools/logger/model/ACMRecord;", "GetParseDataFromCursor_Landroid_database_Cursor_Handler")]
		protected abstract global::Java.Lang.Object? ParseDataFromCursor (global::Android.Database.ICursor? p0);
	}
}
