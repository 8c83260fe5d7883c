/*
 * Binds the Java DBHelper, a SQLiteOpenHelper subclass built from a database name, a version and
 * three SQL strings, so managed code can create it and receive its onCreate and onUpgrade
 * callbacks. The public constructor creates the Java object: StartCreateInstance returns it,
 * SetHandle binds it to this wrapper, and FinishCreateInstance completes construction with the
 * same argument array. For each callback, a static handler getter builds and caches one delegate,
 * which Java calls are routed to. That delegate finds the managed wrapper for the Java object and
 * calls the virtual override, whose default body calls back into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Logger.Cache.DB {

	[global::Android.Runtime.Register ("com/nirvana/tools/logger/cache/db/DBHelper", DoNotGenerateAcw=true)]
	public class DBHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {
		/// <summary>
		/// Gives the raw handle of the Java class, taken from the shared member table.
		/// </summary>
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
		/// The runtime uses this constructor when an existing Java DBHelper reaches managed code.
		/// </summary>
		protected DBHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DBHelper (global::Android.Content.Context? context, string? name, global::Android.Database.Sqlite.SQLiteDatabase.ICursorFactory? factory, int version, string? createSql, string? deleteSql, string? indexSql)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when this wrapper already holds a Java handle, so a second Java object
			// is never created for it.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a new local JNI reference. The finally block deletes all four,
			// including when construction throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_createSql = global::Android.Runtime.JNIEnv.NewString (createSql);
			IntPtr native_deleteSql = global::Android.Runtime.JNIEnv.NewString (deleteSql);
			IntPtr native_indexSql = global::Android.Runtime.JNIEnv.NewString (indexSql);
			try {
				// The order must match the Java signature exactly: context, name, factory,
				// version, then the create, delete and index SQL strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (factory);
				__args [3] = new JniArgumentValue (version);
				__args [4] = new JniArgumentValue (native_createSql);
				__args [5] = new JniArgumentValue (native_deleteSql);
				__args [6] = new JniArgumentValue (native_indexSql);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// TransferLocalRef makes this wrapper own the reference returned for the new Java
				// object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Landroid/database/sqlite/SQLiteDatabase$CursorFactory;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_createSql);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deleteSql);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_indexSql);
				// Context and factory were passed by their existing handles, so they are kept
				// alive rather than deleted.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (factory);
			}
		}

		/// <summary>
		/// Caches the onCreate delegate; it is created on the first request and reused after that.
		/// </summary>
		static Delegate? cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnCreate names this method. The runtime calls it to get the
		/// delegate that Java onCreate calls are sent to.
		/// </summary>
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			// DoNotTransfer is used because both handles belong to the Java caller, so the
			// wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Nirvana.Tools.Logger.Cache.DB.DBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer)!;
			// This is a virtual call, so an override in a managed subclass runs instead of the
			// default.
			__this.OnCreate (db);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public unsafe override void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? db)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (db);
				// The default body calls the Java onCreate through the member table; a managed
				// override replaces this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (db);
			}
		}

		/// <summary>
		/// Caches the onUpgrade delegate in the same way as onCreate.
		/// </summary>
		static Delegate? cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
#pragma warning disable 0169
		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Nirvana.Tools.Logger.Cache.DB.DBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer)!;
			// The old and new version numbers pass straight through from Java without being
			// checked.
			__this.OnUpgrade (db, oldVersion, newVersion);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public unsafe override void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase? db, int oldVersion, int newVersion)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (db);
				__args [1] = new JniArgumentValue (oldVersion);
				__args [2] = new JniArgumentValue (newVersion);
				// The arguments follow the Java order: database, then old version, then new
				// version.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (db);
			}
		}

		/// <summary>
		/// The Java class name here must match the Register attribute on this class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/nirvana/tools/logger/cache/db/DBHelper", typeof (DBHelper));
	}
}
