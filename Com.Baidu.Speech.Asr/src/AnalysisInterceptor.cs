/*
 * Wraps a Java class so managed code can create it, fetch it through a static factory, send it
 * commands, attach listeners and raise events, and so managed subclasses can override those calls.
 * Each managed-to-Java method turns its arguments into JNI values and invokes the Java method
 * through the shared _members table. It then frees the local references it made. Java-to-managed
 * calls come in through a cached delegate named in each Register attribute, which rebuilds the
 * managed peer and its arguments and calls the virtual managed method. Byte arrays are copied in
 * both directions, so writes made by either side reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Baidu.Speech.Asr
{
	/// <summary>
	/// DoNotGenerateAcw=true means the Java class already exists, so the build emits no Java
	/// wrapper for this type; the JNI name is what binds the managed type to that class.
	/// </summary>
	[global::Android.Runtime.Register ("com/baidu/speech/asr/AnalysisInterceptor", DoNotGenerateAcw=true)]
	public class AnalysisInterceptor : global::Java.Lang.Object, global::Com.Baidu.Speech.IEventManager, global::Com.Baidu.Speech.IASRListener {
		/// <summary>
		/// Raw JNI class handle read from the shared _members table; it is the same handle that
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared table makes the base Java.Lang.Object resolve methods through
			// this class's cached IDs rather than a parent's.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType let the runtime tell this exact type from a managed
			// subclass, which decides whether calls below dispatch virtually or non-virtually.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected AnalysisInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AnalysisInterceptor (global::Android.Content.Context? p0)
			: base (
				global::System.IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and then
			// activated this managed peer, so a second Java instance must not be created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// One JNI slot for the context; a null context is sent to Java as a null
				// reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
				// GetType() is passed rather than this class so a managed subclass is built as its
				// own Java type; for a subclass the object is only allocated here and its
				// constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle must be set before FinishCreateInstance so Java callbacks made during
				// construction can find this peer; TransferLocalRef lets the wrapper take over the
				// local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context's peer alive until the JNI call returns, because only its raw
				// handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One table per type, caching the class reference and the method IDs that are looked up by
		/// the signature strings used below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/baidu/speech/asr/AnalysisInterceptor", typeof (AnalysisInterceptor));

		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/baidu/speech/asr/AnalysisInterceptor;", "")]
		public static unsafe global::Com.Baidu.Speech.Asr.AnalysisInterceptor? GetInstance (global::Android.Content.Context? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
				// Static Java call; the returned object comes back as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/baidu/speech/asr/AnalysisInterceptor;", __args);
				// GetObject takes over the local reference and returns the wrapper already mapped
				// to that Java object, or a new one; a null result from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache, filled on first use and then reused for every later callback.
		/// </summary>
		static global::System.Delegate? cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBII;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this method through the name in OnEvent's Register attribute when a
		/// managed subclass overrides OnEvent and Java calls onEvent. CreateDelegate wraps the
		/// target so managed exceptions are routed to the runtime handler instead of crossing JNI.
		/// </summary>
		static global::System.Delegate GetOnEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBII == null)
				cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_OnEvent_Ljava_lang_String_Ljava_lang_String_arrayBII);
			return cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBII;
		}

		static void n_OnEvent_Ljava_lang_String_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			// DoNotTransfer because the incoming handles belong to the JNI call frame, which frees
			// them itself.
			global::Com.Baidu.Speech.Asr.AnalysisInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java bytes into a new managed array; a 320-byte Java buffer
			// becomes a separate byte[320].
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			// Dispatches to the managed override, or to the base OnEvent, which calls back into
			// Java.
			__this.OnEvent (p0, p1, p2, p3, p4);
			// Writes that the managed code made to the copy are pushed back into the Java array
			// that the Java caller still holds.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.speech.asr']/class[@name='AnalysisInterceptor']/method[@name='onEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("onEvent", "(Ljava/lang/String;Ljava/lang/String;[BII)V", "GetOnEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIHandler")]
		public virtual unsafe void OnEvent (string? p0, string? p1, byte[]? p2, int p3, int p4)
		{
			// Each argument becomes a new local reference; a null string or array becomes a null
			// JNI reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// InvokeVirtualVoidMethod calls non-virtually when this is a managed subclass, so
				// an override calling base reaches the Java implementation instead of looping back
				// to itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onEvent.(Ljava/lang/String;Ljava/lang/String;[BII)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Only a non-null p2 produced a Java array, so there is nothing to copy back or
				// free otherwise.
				if (p2 != null) {
					// Copies Java's writes back into the caller's array before the Java copy is
					// freed; skipping this would lose any data Java filled in.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps the managed array reachable until the copy-back has finished.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the six-argument callback; it has the same shape as the five-argument one plus
		/// a trailing boolean.
		/// </summary>
		static global::System.Delegate? cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIZ;
#pragma warning disable 0169
		/// <summary>
		/// Named in onEvent2's Register attribute; it routes Java's six-argument onEvent overload
		/// to n_onEvent2.
		/// </summary>
		static global::System.Delegate GetonEvent2_Ljava_lang_String_Ljava_lang_String_arrayBIIZHandler ()
		{
			if (cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIZ == null)
				cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLIIZ_V) n_onEvent2_Ljava_lang_String_Ljava_lang_String_arrayBIIZ);
			return cb_onEvent_Ljava_lang_String_Ljava_lang_String_arrayBIIZ;
		}

		static void n_onEvent2_Ljava_lang_String_Ljava_lang_String_arrayBIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, bool p5)
		{
			global::Com.Baidu.Speech.Asr.AnalysisInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			// The boolean arrives already converted by the delegate signature and is passed
			// through unchanged.
			__this.onEvent2 (p0, p1, p2, p3, p4, p5);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.speech.asr']/class[@name='AnalysisInterceptor']/method[@name='onEvent' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register ("onEvent", "(Ljava/lang/String;Ljava/lang/String;[BIIZ)V", "GetonEvent2_Ljava_lang_String_Ljava_lang_String_arrayBIIZHandler")]
		public virtual unsafe void onEvent2 (string? p0, string? p1, byte[]? p2, int p3, int p4, bool p5)
		{
			// Marshalling mirrors OnEvent; the only extra step is the sixth slot that holds p5.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// Java sees this as the onEvent overload whose signature ends in a boolean, not as
				// a method named onEvent2.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onEvent.(Ljava/lang/String;Ljava/lang/String;[BIIZ)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					// As in OnEvent, Java's writes to the buffer are copied back before the
					// reference is freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the listener-registration callback delegate.
		/// </summary>
		static global::System.Delegate? cb_registerListener_Lcom_baidu_speech_EventListener_;
#pragma warning disable 0169
		static global::System.Delegate GetRegisterListener_Lcom_baidu_speech_EventListener_Handler ()
		{
			if (cb_registerListener_Lcom_baidu_speech_EventListener_ == null)
				cb_registerListener_Lcom_baidu_speech_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lcom_baidu_speech_EventListener_);
			return cb_registerListener_Lcom_baidu_speech_EventListener_;
		}

		static void n_RegisterListener_Lcom_baidu_speech_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Baidu.Speech.Asr.AnalysisInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java listener that has no managed peer is wrapped as IEventListener; a null from
			// Java stays null.
			global::Com.Baidu.Speech.IEventListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.IEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the managed override, or the base method, which forwards to Java.
			__this.RegisterListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.speech.asr']/class[@name='AnalysisInterceptor']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='com.baidu.speech.EventListener']]"
		[global::Android.Runtime.Register ("registerListener", "(Lcom/baidu/speech/EventListener;)V", "GetRegisterListener_Lcom_baidu_speech_EventListener_Handler")]
		public virtual unsafe void RegisterListener (global::Com.Baidu.Speech.IEventListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is passed by its Java handle; an IEventListener that is not a
				// Java.Lang.Object fails this cast with InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerListener.(Lcom/baidu/speech/EventListener;)V", this, __args);
			} finally {
				// Keeps the listener's peer alive while Java holds only its raw handle during the
				// call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static global::System.Delegate? cb_send_Ljava_lang_String_Ljava_lang_String_arrayBII;
#pragma warning disable 0169
		/// <summary>
		/// Named in Send's Register attribute; it routes Java calls to send into managed overrides.
		/// </summary>
		static global::System.Delegate GetSend_Ljava_lang_String_Ljava_lang_String_arrayBIIHandler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_lang_String_arrayBII == null)
				cb_send_Ljava_lang_String_Ljava_lang_String_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLII_V) n_Send_Ljava_lang_String_Ljava_lang_String_arrayBII);
			return cb_send_Ljava_lang_String_Ljava_lang_String_arrayBII;
		}

		static void n_Send_Ljava_lang_String_Ljava_lang_String_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Baidu.Speech.Asr.AnalysisInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The managed code receives a copy of the Java bytes, not the Java array itself.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			__this.Send (p0, p1, p2, p3, p4);
			// Pushes managed edits back into the Java array after Send returns.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.speech.asr']/class[@name='AnalysisInterceptor']/method[@name='send' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("send", "(Ljava/lang/String;Ljava/lang/String;[BII)V", "GetSend_Ljava_lang_String_Ljava_lang_String_arrayBIIHandler")]
		public virtual unsafe void Send (string? p0, string? p1, byte[]? p2, int p3, int p4)
		{
			// Same marshalling as OnEvent: two strings, one byte array and two ints.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Non-virtual when this is a managed subclass, so base.Send from an override
				// reaches Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Ljava/lang/String;Ljava/lang/String;[BII)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					// Makes any writes Java made to the buffer visible in p2.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				global::System.GC.KeepAlive (p2);
			}
		}

		static global::System.Delegate? cb_unregisterListener_Lcom_baidu_speech_EventListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in UnregisterListener's Register attribute; it is built once and cached.
		/// </summary>
		static global::System.Delegate GetUnregisterListener_Lcom_baidu_speech_EventListener_Handler ()
		{
			if (cb_unregisterListener_Lcom_baidu_speech_EventListener_ == null)
				cb_unregisterListener_Lcom_baidu_speech_EventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterListener_Lcom_baidu_speech_EventListener_);
			return cb_unregisterListener_Lcom_baidu_speech_EventListener_;
		}

		static void n_UnregisterListener_Lcom_baidu_speech_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Baidu.Speech.Asr.AnalysisInterceptor __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.Asr.AnalysisInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java handle the same way as registration; null stays null.
			global::Com.Baidu.Speech.IEventListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Baidu.Speech.IEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.speech.asr']/class[@name='AnalysisInterceptor']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='com.baidu.speech.EventListener']]"
		[global::Android.Runtime.Register ("unregisterListener", "(Lcom/baidu/speech/EventListener;)V", "GetUnregisterListener_Lcom_baidu_speech_EventListener_Handler")]
		public virtual unsafe void UnregisterListener (global::Com.Baidu.Speech.IEventListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same handle conversion and cast rule as RegisterListener; null is sent as a Java
				// null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterListener.(Lcom/baidu/speech/EventListener;)V", this, __args);
			} finally {
				// Holds the listener's peer until Java has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
