/*
 * Wraps a Java crash-reporting object so .NET code can call its methods, and lets .NET subclasses
 * answer when Java calls those methods. Each Java method has two paths. The public virtual method
 * packs its arguments into a stack-allocated JNI argument array and invokes the Java method by
 * name and signature through the shared _members table. The static n_ method is the reverse path:
 * it turns the raw handles Java passes into managed objects and calls the virtual method, so an
 * override runs. Each n_ method is wrapped once in a delegate, which is cached in a static field
 * by the Get…Handler that the method's Register attribute names. The only constructor is
 * protected, so the Instance property is the only way shown to obtain an object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Crash {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']"
	[global::Android.Runtime.Register ("com/nirvana/tools/crash/CrashSdk", DoNotGenerateAcw=true)]
	public class CrashSdk : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/field[@name='CRASH_TYPE_ANR']"
		[Register ("CRASH_TYPE_ANR")]
		public const string CrashTypeAnr = (string) "anr";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/field[@name='CRASH_TYPE_JAVA']"
		[Register ("CRASH_TYPE_JAVA")]
		public const string CrashTypeJava = (string) "java";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/field[@name='CRASH_TYPE_JNI']"
		[Register ("CRASH_TYPE_JNI")]
		public const string CrashTypeJni = (string) "jni";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/field[@name='CRASH_TYPE_UNEXP']"
		[Register ("CRASH_TYPE_UNEXP")]
		public const string CrashTypeUnexp = (string) "unexp";

		/// <summary>
		/// The JNI class handle, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// The single per-type table that maps the JNI class name to CrashSdk. Every invocation in
		/// this class is looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/nirvana/tools/crash/CrashSdk", typeof (CrashSdk));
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
		/// Lets the runtime or a subclass wrap an existing Java reference, with ownership decided
		/// by transfer.
		/// </summary>
		protected CrashSdk (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Stays null until the handler is first requested. After that it holds the same delegate
		/// for every later request.
		/// </summary>
		static Delegate cb_isUcUsable;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate around n_IsUcUsable on first use and returns the cached one after
		/// that. The check is not locked.
		/// </summary>
		static Delegate GetIsUcUsableHandler ()
		{
			if (cb_isUcUsable == null)
				cb_isUcUsable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsUcUsable));
			return cb_isUcUsable;
		}

		/// <summary>
		/// Java calls into this when isUcUsable is dispatched to a managed subclass. The result
		/// comes from the virtual property, so an override decides the answer.
		/// </summary>
		static bool n_IsUcUsable (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns this reference. The '!'
			// assumes Java always passes a live object.
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsUcUsable;
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::Com.Nirvana.Tools.Crash.CrashSdk? Instance {
			// Maps the getter to the static Java method getInstance, which takes no arguments.
			[Register ("getInstance", "()Lcom/nirvana/tools/crash/CrashSdk;", "")]
			get {
				try {
					// A static call with a null argument array, since the Java method takes no
					// parameters.
					JniObjectReference __mrh = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/nirvana/tools/crash/CrashSdk;", null);
					// TransferLocalRef gives the wrapper ownership of the returned local
					// reference. The return type is nullable because Java may hand back null.
					return global::Java.Lang.Object.GetObject<Com.Nirvana.Tools.Crash.CrashSdk> (__mrh.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// The cached delegate for the enableUC callback path. It is filled lazily by the handler
		/// below.
		/// </summary>
		static Delegate cb_enableUC_Z;
		#pragma warning disable 0169
		static Delegate GetEnableUC_ZHandler ()
		{
			if (cb_enableUC_Z == null)
				cb_enableUC_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableUC_Z));
			return cb_enableUC_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshaled to a C# bool through the _JniMarshal_PPZ_V
		/// delegate shape.
		/// </summary>
		static void n_EnableUC_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableUC (enable);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='enableUC' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableUC", "(Z)V", "GetEnableUC_ZHandler")]
		public virtual unsafe void EnableUC (bool enable)
		{
			try {
				// One slot, allocated on the stack. The pointer is valid only inside this method,
				// which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enable);
				// Virtual dispatch on the Java side, so a Java subclass's enableUC runs if it
				// overrides the method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enableUC.(Z)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='isUcUsable' and count(parameter)=0]"
		public virtual unsafe bool IsUcUsable {
			[Register ("isUcUsable", "()Z", "GetIsUcUsableHandler")]
			get {
				try {
					// The Java boolean result is passed straight back to the caller.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUcUsable.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}
		
		/// <summary>
		/// The cached delegate for the init callback path.
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_;
		#pragma warning disable 0169
		static Delegate GetInit_Landroid_content_Context_Handler ()
		{
			if (cb_init_Landroid_content_Context_ == null)
				cb_init_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Init_Landroid_content_Context_));
			return cb_init_Landroid_content_Context_;
		}

		static void n_Init_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The context handle may be null. The '!' below passes a null through to Init
			// unchanged.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.Init (context!);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("init", "(Landroid/content/Context;)V", "GetInit_Landroid_content_Context_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as IntPtr.Zero, which Java receives as null. Any other
				// context is cast to Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("init.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the Java call returns. Without it, the
				// GC could collect the wrapper after its handle was read but while Java is still
				// using it.
				GC.KeepAlive (context);
			}
		}
		
		/// <summary>
		/// The cached delegate for the registerSdk callback path.
		/// </summary>
		static Delegate cb_registerSdk_Lcom_nirvana_tools_crash_SdkInfo_;
		#pragma warning disable 0169
		static Delegate GetRegisterSdk_Lcom_nirvana_tools_crash_SdkInfo_Handler ()
		{
			if (cb_registerSdk_Lcom_nirvana_tools_crash_SdkInfo_ == null)
				cb_registerSdk_Lcom_nirvana_tools_crash_SdkInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_RegisterSdk_Lcom_nirvana_tools_crash_SdkInfo_));
			return cb_registerSdk_Lcom_nirvana_tools_crash_SdkInfo_;
		}

		static void n_RegisterSdk_Lcom_nirvana_tools_crash_SdkInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdkInfo)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming SdkInfo handle without taking ownership of it.
			global::Com.Nirvana.Tools.Crash.SdkInfo? sdkInfo = global::Java.Lang.Object.GetObject<global::Com.Nirvana.Tools.Crash.SdkInfo> (native_sdkInfo, JniHandleOwnership.DoNotTransfer);
			__this.RegisterSdk (sdkInfo!);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='registerSdk' and count(parameter)=1 and parameter[1][@type='com.nirvana.tools.crash.SdkInfo']]"
		[Register ("registerSdk", "(Lcom/nirvana/tools/crash/SdkInfo;)V", "GetRegisterSdk_Lcom_nirvana_tools_crash_SdkInfo_Handler")]
		public virtual unsafe void RegisterSdk (global::Com.Nirvana.Tools.Crash.SdkInfo sdkInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sdkInfo becomes a Java null. Otherwise the wrapper's own handle is
				// passed.
				__args [0] = new JniArgumentValue ((sdkInfo == null) ? IntPtr.Zero : sdkInfo.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerSdk.(Lcom/nirvana/tools/crash/SdkInfo;)V", this, __args);
			} finally {
				// Holds sdkInfo alive across the JNI call, for the same reason as in Init.
				GC.KeepAlive (sdkInfo);
			}
		}
		
		/// <summary>
		/// The cached delegate for the setCrashCallback callback path, which takes two reference
		/// arguments.
		/// </summary>
		static Delegate cb_setCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_;
		#pragma warning disable 0169
		static Delegate GetSetCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_Handler ()
		{
			if (cb_setCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_ == null)
				cb_setCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_));
			return cb_setCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_;
		}

		static void n_SetCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdkName, IntPtr native__callback)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a .NET string. The JNI caller keeps ownership of the
			// original reference.
			string? sdkName = JNIEnv.GetString (native_sdkName, JniHandleOwnership.DoNotTransfer);
			// Resolves the callback handle to the managed interface type, so either a Java
			// implementation or a managed one can be returned.
			global::Com.Nirvana.Tools.Crash.IOnCrashCallback? @callback = global::Java.Lang.Object.GetObject<global::Com.Nirvana.Tools.Crash.IOnCrashCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetCrashCallback (sdkName!, @callback!);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='setCrashCallback' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.nirvana.tools.crash.OnCrashCallback']]"
		[Register ("setCrashCallback", "(Ljava/lang/String;Lcom/nirvana/tools/crash/OnCrashCallback;)V", "GetSetCrashCallback_Ljava_lang_String_Lcom_nirvana_tools_crash_OnCrashCallback_Handler")]
		public virtual unsafe void SetCrashCallback (string sdkName, global::Com.Nirvana.Tools.Crash.IOnCrashCallback? callback)
		{
			// Creates a Java string copy of sdkName as a local reference. It is made before the
			// try, so the finally only frees a reference that actually exists.
			IntPtr native_sdkName = JNIEnv.NewString (sdkName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sdkName);
				// The callback is cast to Java.Lang.Object to reach its handle. An implementation
				// that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCrashCallback.(Ljava/lang/String;Lcom/nirvana/tools/crash/OnCrashCallback;)V", this, __args);
			} finally {
				// Frees the string's local reference even if the call throws. Otherwise repeated
				// calls on one thread would grow the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_sdkName);
				GC.KeepAlive (callback);
			}
		}
		
		/// <summary>
		/// The cached delegate for the setCustomInfo callback path.
		/// </summary>
		static Delegate cb_setCustomInfo_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetSetCustomInfo_Ljava_util_Map_Handler ()
		{
			if (cb_setCustomInfo_Ljava_util_Map_ == null)
				cb_setCustomInfo_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCustomInfo_Ljava_util_Map_));
			return cb_setCustomInfo_Ljava_util_Map_;
		}

		static void n_SetCustomInfo_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customInfo)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the incoming java.util.Map as a managed dictionary with string keys and
			// Java object values.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? customInfo = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (native_customInfo, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomInfo (customInfo!);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='setCustomInfo' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
		[Register ("setCustomInfo", "(Ljava/util/Map;)V", "GetSetCustomInfo_Ljava_util_Map_Handler")]
		public virtual unsafe void SetCustomInfo (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> customInfo)
		{
			// Gets a local JNI reference for the dictionary. The finally releases that reference
			// after the call.
			IntPtr native_customInfo = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (customInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCustomInfo.(Ljava/util/Map;)V", this, __args);
			} finally {
				// Releases the map reference, then keeps the managed dictionary alive until this
				// point.
				JNIEnv.DeleteLocalRef (native_customInfo);
				GC.KeepAlive (customInfo);
			}
		}
		
		/// <summary>
		/// The cached delegate for the setUcCrashDelayTime callback path.
		/// </summary>
		static Delegate cb_setUcCrashDelayTime_I;
		#pragma warning disable 0169
		static Delegate GetSetUcCrashDelayTime_IHandler ()
		{
			if (cb_setUcCrashDelayTime_I == null)
				cb_setUcCrashDelayTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetUcCrashDelayTime_I));
			return cb_setUcCrashDelayTime_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int and is passed on unchanged.
		/// </summary>
		static void n_SetUcCrashDelayTime_I (IntPtr jnienv, IntPtr native__this, int time)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUcCrashDelayTime (time);
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='setUcCrashDelayTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setUcCrashDelayTime", "(I)V", "GetSetUcCrashDelayTime_IHandler")]
		public virtual unsafe void SetUcCrashDelayTime (int time)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is copied into the argument slot as is. No range check is made here.
				__args [0] = new JniArgumentValue (time);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUcCrashDelayTime.(I)V", this, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// The cached delegate for the uploadException callback path, which takes four references
		/// and returns a boolean.
		/// </summary>
		static Delegate cb_uploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetUploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_Handler ()
		{
			if (cb_uploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_ == null)
				cb_uploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLL_Z (n_UploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_));
			return cb_uploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_;
		}

		/// <summary>
		/// Unwraps each of the four handles without taking ownership, calls the virtual method, and
		/// returns its boolean to Java.
		/// </summary>
		static bool n_UploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_info, IntPtr native_t, IntPtr native_e, IntPtr native_customInfo)
		{
			CrashSdk __this = global::Java.Lang.Object.GetObject<CrashSdk> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Nirvana.Tools.Crash.SdkInfo? info = global::Java.Lang.Object.GetObject<global::Com.Nirvana.Tools.Crash.SdkInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread? t = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable? e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			// Here the map holds string values, unlike SetCustomInfo, whose map values are Java
			// objects.
			global::System.Collections.Generic.IDictionary<string, string>? customInfo = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_customInfo, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UploadException (info!, t!, e!, customInfo!);
			return __ret;
		}
		#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.nirvana.tools.crash']/class[@name='CrashSdk']/method[@name='uploadException' and count(parameter)=4 and parameter[1][@type='com.nirvana.tools.crash.SdkInfo'] and parameter[2][@type='java.lang.Thread'] and parameter[3][@type='java.lang.Throwable'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("uploadException", "(Lcom/nirvana/tools/crash/SdkInfo;Ljava/lang/Thread;Ljava/lang/Throwable;Ljava/util/Map;)Z", "GetUploadException_Lcom_nirvana_tools_crash_SdkInfo_Ljava_lang_Thread_Ljava_lang_Throwable_Ljava_util_Map_Handler")]
		public virtual unsafe bool UploadException (global::Com.Nirvana.Tools.Crash.SdkInfo info, global::Java.Lang.Thread t, global::Java.Lang.Throwable e, global::System.Collections.Generic.IDictionary<string, string> customInfo)
		{
			// Converted before the try, so if conversion throws there is no local reference left
			// to free.
			IntPtr native_customInfo = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (customInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each reference argument maps null to IntPtr.Zero. Thread is cast to
				// Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue ((info == null) ? IntPtr.Zero : info.Handle);
				__args [1] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);
				__args [2] = new JniArgumentValue ((e == null) ? IntPtr.Zero : e.Handle);
				__args [3] = new JniArgumentValue (native_customInfo);
				// Returns the Java method's boolean result directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("uploadException.(Lcom/nirvana/tools/crash/SdkInfo;Ljava/lang/Thread;Ljava/lang/Throwable;Ljava/util/Map;)Z", this, __args);
				return __rm;
			} finally {
				// Frees the map's local reference, then keeps all four managed arguments reachable
				// until the Java call has finished with them.
				JNIEnv.DeleteLocalRef (native_customInfo);
				GC.KeepAlive (info);
				GC.KeepAlive (t);
				GC.KeepAlive (e);
				GC.KeepAlive (customInfo);
			}
		}
	}
}
