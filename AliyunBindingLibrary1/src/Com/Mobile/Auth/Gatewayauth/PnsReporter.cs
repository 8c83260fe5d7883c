using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth {
	/// <summary>
	/// <para>日志上报与控制台输出管理类</para>
	/// </summary>
	/// <remarks>
	///   <para>日志上报与控制台输出管理类</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/PnsReporter", "", "Com.Mobile.Auth.Gatewayauth.IPnsReporterInvoker")]
	public interface IPnsReporter : IJavaObject {
		/// <summary>
		/// <para>附带额外日志</para>
		/// </summary>
		[global::Android.Runtime.Register ("setLogExtension", "(Ljava/lang/String;)V", "GetSetLogExtension_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsReporterInvoker, AliyunBindingLibrary1")]
		void SetLogExtension (string? p0);

		/// <summary>
		/// <para>设置日志输出开关</para>
		/// </summary>
		[global::Android.Runtime.Register ("setLoggerEnable", "(Z)V", "GetSetLoggerEnable_ZHandler:Com.Mobile.Auth.Gatewayauth.IPnsReporterInvoker, AliyunBindingLibrary1")]
		void SetLoggerEnable (bool p0);

		/// <summary>
		/// <para>上报回调 Logger回调 如果需要手动打印日志要先调用这个设置Handler</para>
		/// </summary>
		[global::Android.Runtime.Register ("setLoggerHandler", "(Lcom/mobile/auth/gatewayauth/PnsLoggerHandler;)V", "GetSetLoggerHandler_Lcom_mobile_auth_gatewayauth_PnsLoggerHandler_Handler:Com.Mobile.Auth.Gatewayauth.IPnsReporterInvoker, AliyunBindingLibrary1")]
		void SetLoggerHandler (Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandler? p0);

		/// <summary>
		/// <para>设置日志上报开关</para>
		/// </summary>
		[global::Android.Runtime.Register ("setUploadEnable", "(Z)V", "GetSetUploadEnable_ZHandler:Com.Mobile.Auth.Gatewayauth.IPnsReporterInvoker, AliyunBindingLibrary1")]
		void SetUploadEnable (bool p0);
	}

	/// <summary>
	/// <para>预拉取号接口PreLoginResultListener</para>
	/// </summary>
	/// <remarks>
	///   <para>预拉取号接口PreLoginResultListener</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/PreLoginResultListener", "", "Com.Mobile.Auth.Gatewayauth.IPreLoginResultListenerInvoker")]
	public interface IPreLoginResultListener : IJavaObject {
		/// <summary>
		/// <para>预取号失败的回调</para>
		/// </summary>
		[global::Android.Runtime.Register ("onTokenFailed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnTokenFailed_Ljava_lang_String_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPreLoginResultListenerInvoker, AliyunBindingLibrary1")]
		void OnTokenFailed (string? p0, string p1);

		/// <summary>
		/// <para>预取号成功的回调</para>
		/// </summary>
		[global::Android.Runtime.Register ("onTokenSuccess", "(Ljava/lang/String;)V", "GetOnTokenSuccess_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPreLoginResultListenerInvoker, AliyunBindingLibrary1")]
		void OnTokenSuccess (string? p0);
	}

	/// <summary>
	/// <para> 取号回调监听TokenResultListener</para>
	/// </summary>
	/// <remarks>
	///   <para> 取号回调监听TokenResultListener</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/TokenResultListener", "", "Com.Mobile.Auth.Gatewayauth.ITokenResultListenerInvoker")]
	public interface ITokenResultListener : IJavaObject {
		/// <summary>
		/// <para>取号失败回调</para>
		/// </summary>
		/// <param name="p0"><para> 错误信息json</para></param>
		[global::Android.Runtime.Register ("onTokenFailed", "(Ljava/lang/String;)V", "GetTokenFailedEventArgs2_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.ITokenResultListenerInvoker, AliyunBindingLibrary1")]
		void TokenFailedEventArgs2 (string? p0);

		/// <summary>
		/// <para>取号成功回调</para>
		/// </summary>
		/// <param name="p0"><para> 成功信息json</para></param>
		[global::Android.Runtime.Register ("onTokenSuccess", "(Ljava/lang/String;)V", "GetTokenSuccessEventArgs2_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.ITokenResultListenerInvoker, AliyunBindingLibrary1")]
		void TokenSuccessEventArgs2 (string? p0);
	}

	/// <summary>
	/// <para>动态添加控件回调</para>
	/// </summary>
	/// <remarks>
	///   <para>动态添加控件回调</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/UIEventCallback", "", "Com.Mobile.Auth.Gatewayauth.IUIEventCallbackInvoker")]
	public interface IUIEventCallback : IJavaObject {
		/// <summary>
		/// <para>动态添加控件的事件回调</para>
		/// </summary>
		/// <param name="p0">
		///   <para>控件事件类型</para>
		/// </param>
		/// <param name="p1">
		///   <para>授权页上下文</para>
		/// </param>
		/// <param name="p2">
		///   <para>控件视图信息，格式为json字符串</para>
		/// </param>
		[global::Android.Runtime.Register ("onEvent", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/String;)V", "GetOnEvent_Ljava_lang_String_Landroid_content_Context_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IUIEventCallbackInvoker, AliyunBindingLibrary1")]
		void OnEvent (string? p0, global::Android.Content.Context? p1, string? p2);
	}
}
