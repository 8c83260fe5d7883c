/*
 * Binds a Java crash-callback interface to .NET so Java can report crash and upload-failure events
 * to managed code. The type's Register attribute names the Java interface and the invoker class
 * that wraps Java-side implementations. Each method's Register gives the Java method name, its JNI
 * descriptor and the connector that routes Java calls into managed implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Nirvana.Tools.Crash
{
	[global::Android.Runtime.Register ("com/nirvana/tools/crash/OnCrashCallback", "", "Com.Nirvana.Tools.Crash.IOnCrashCallbackInvoker")]
	public interface IOnCrashCallback : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// The descriptor takes four Java strings, a boolean (Z) and one more string, and returns
		/// void, so the parameter order here must stay in step with it.
		/// </summary>
		[Register ("onCrashOccurred", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;)V", "GetOnCrashOccurred_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler:Com.Nirvana.Tools.Crash.IOnCrashCallbackInvoker, AliyunBindingLibrary2")]
		void OnCrashOccurred (string? p0, string? p1, string? p2, string? p3, bool p4, string? p5);

		/// <summary>
		/// The descriptor takes three Java strings and returns void.
		/// </summary>
		[Register ("onCrashUploadFailed", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnCrashUploadFailed_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Nirvana.Tools.Crash.IOnCrashCallbackInvoker, AliyunBindingLibrary2")]
		void OnCrashUploadFailed (string? p0, string? p1, string? p2);

	}
}
