/*
 * Declares three Java-backed interfaces, one in each of three namespaces: a request callback with
 * error and success methods, a processor that reports an API level and converts result codes and
 * error text into a TokenRet, and a runnable that takes a variable argument list. Every member's
 * Register attribute gives the Java method name, its JNI signature, and a handler on a named
 * Invoker type, which is how calls cross between Java and .NET. IRequestCallback declares the Java
 * type parameters T and K, but its methods take plain Java.Lang.Object values, so implementers
 * must cast the argument to the type they expect.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth.Manager {
	/// <summary>
	/// <para>请求结果回调.</para>
	/// </summary>
	/// <remarks>
	///   <para>请求结果回调.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/manager/RequestCallback", "", "Com.Mobile.Auth.Gatewayauth.Manager.IRequestCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "K"})]
	public interface IRequestCallback : IJavaObject {
		/// <summary>
		/// <para>请求异常回调</para>
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Object;)V", "GetOnError_Ljava_lang_Object_Handler:Com.Mobile.Auth.Gatewayauth.Manager.IRequestCallbackInvoker, AliyunBindingLibrary1")]
		void OnError (Java.Lang.Object? p0);

		/// <summary>
		/// <para>请求成功回调</para>
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Com.Mobile.Auth.Gatewayauth.Manager.IRequestCallbackInvoker, AliyunBindingLibrary1")]
		void OnSuccess (Java.Lang.Object? p0);
	}
}

namespace Com.Mobile.Auth.Gatewayauth.Manager.Compat {

	/// <summary>
	/// <para>三方错误码处理接口</para>
	/// </summary>
	/// <remarks>
	///   <para>三方错误码处理接口</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/manager/compat/ResultCodeProcessor", "", "Com.Mobile.Auth.Gatewayauth.Manager.Compat.IResultCodeProcessorInvoker")]
	public interface IResultCodeProcessor : IJavaObject {
		/// <summary>
		/// <para>获取接口版本</para>
		/// </summary>
		string? ApiLevel {
			// The Java getter getApiLevel, with signature ()Ljava/lang/String;, surfaces here as a
			// get-only C# property, so ApiLevel cannot be assigned from .NET.
			[global::Android.Runtime.Register ("getApiLevel", "()Ljava/lang/String;", "GetGetApiLevelHandler:Com.Mobile.Auth.Gatewayauth.Manager.Compat.IResultCodeProcessorInvoker, AliyunBindingLibrary1")] get;
		}

		/// <summary>
		/// <para>错误码转换</para>
		/// </summary>
		[global::Android.Runtime.Register ("convertCode", "(Ljava/lang/String;)Ljava/lang/String;", "GetConvertCode_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.Manager.Compat.IResultCodeProcessorInvoker, AliyunBindingLibrary1")]
		string? ConvertCode (string? p0);

		/// <summary>
		/// <para>错误信息转换</para>
		/// </summary>
		[global::Android.Runtime.Register ("convertErrorInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/model/TokenRet;", "GetConvertErrorInfo_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.Manager.Compat.IResultCodeProcessorInvoker, AliyunBindingLibrary1")]
		Com.Mobile.Auth.Gatewayauth.Model.TokenRet? ConvertErrorInfo (string? p0, string? p1, string? p2);
	}
}

namespace Com.Mobile.Auth.Gatewayauth.Model {

	/// <summary>
	/// <para>结果返回线程</para>
	/// </summary>
	/// <remarks>
	///   <para>结果返回线程</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/model/ResultRunnable", "", "Com.Mobile.Auth.Gatewayauth.Model.IResultRunnableInvoker")]
	public interface IResultRunnable : IJavaObject {

		/// <summary>
		/// The signature ([Ljava/lang/Object;)V is a single Java Object array, and params lets C#
		/// callers pass items one by one; for example, Run(a, b) arrives in Java as one array of
		/// length 2.
		/// </summary>
		[global::Android.Runtime.Register ("run", "([Ljava/lang/Object;)V", "GetRun_arrayLjava_lang_Object_Handler:Com.Mobile.Auth.Gatewayauth.Model.IResultRunnableInvoker, AliyunBindingLibrary1")]
		void Run (params Java.Lang.Object?[]? p0);
	}
}
