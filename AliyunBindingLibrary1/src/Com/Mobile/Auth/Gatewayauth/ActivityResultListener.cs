using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth {
	/// <summary>
	/// <para>网页授权成功之后会调用这个方法 </para>
	/// </summary>
	/// <remarks>
	///   <para>网页授权成功之后会调用这个方法 </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/ActivityResultListener", "", "Com.Mobile.Auth.Gatewayauth.IActivityResultListenerInvoker")]
	public interface IActivityResultListener : IJavaObject {
		/// <summary>
		/// <para>authPageActivity授权登录成功的回调</para>
		/// </summary>
		/// <param name="p0"><para> 请求参数</para></param>
		/// <param name="p1"><para> 返回参数</para></param>
		/// <param name="p2"><para> 返回的data参数</para></param>
		[global::Android.Runtime.Register ("onActivityResult", "(IILandroid/content/Intent;)V", "GetOnActivityResult_IILandroid_content_Intent_Handler:Com.Mobile.Auth.Gatewayauth.IActivityResultListenerInvoker, AliyunBindingLibrary1")]
		void OnActivityResult (int p0, int p1, global::Android.Content.Intent? p2);
	}

	/// <summary>
	/// <para>授权页控件点击回调</para>
	/// </summary>
	/// <remarks>
	///   <para>授权页控件点击回调</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/AuthUIControlClickListener", "", "Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerInvoker")]
	public interface IAuthUIControlClickListener : IJavaObject {
		/// <summary>
		/// <para>授权页控件点击回调实现方法</para>
		/// </summary>
		/// <param name="p0"><para> 控件回调code</para></param>
		/// <param name="p1"><para> 上下文</para></param>
		/// <param name="p2"><para> 控件回调详情，格式为json字符串</para></param>
		[global::Android.Runtime.Register ("onClick", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/String;)V", "GetOnClick_Ljava_lang_String_Landroid_content_Context_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IAuthUIControlClickListenerInvoker, AliyunBindingLibrary1")]
		void OnClick (string? p0, global::Android.Content.Context? p1, string? p2);
	}

	/// <summary>
	/// <para>自定义按钮点击事件回调</para>
	/// </summary>
	/// <remarks>
	///   <para>自定义按钮点击事件回调</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/CustomInterface", "", "Com.Mobile.Auth.Gatewayauth.ICustomInterfaceInvoker")]
	public interface ICustomInterface : IJavaObject {
		/// <summary>
		/// <para>自定义按钮点击事件回调方法</para>
		/// </summary>
		/// <param name="p0"><para>授权页上下文</para></param>
		[global::Android.Runtime.Register ("onClick", "(Landroid/content/Context;)V", "GetOnClick_Landroid_content_Context_Handler:Com.Mobile.Auth.Gatewayauth.ICustomInterfaceInvoker, AliyunBindingLibrary1")]
		void OnClick (global::Android.Content.Context? p0);
	}

	/// <summary>
	/// <para> 取号回调监听OnLoginPhoneListener</para>
	/// </summary>
	/// <remarks>
	///   <para> 取号回调监听OnLoginPhoneListener</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/OnLoginPhoneListener", "", "Com.Mobile.Auth.Gatewayauth.IOnLoginPhoneListenerInvoker")]
	public interface IOnLoginPhoneListener : IJavaObject {
		/// <summary>
		/// <para> 取号失败回调</para>
		/// </summary>
		/// <param name="p0"><para> 错误信息json</para></param>
		[global::Android.Runtime.Register ("onGetFailed", "(Ljava/lang/String;)V", "GetOnGetFailed_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IOnLoginPhoneListenerInvoker, AliyunBindingLibrary1")]
		void OnGetFailed (string? p0);

		/// <summary>
		/// <para> 取号成功回调</para>
		/// </summary>
		/// <param name="p0"><para> 取号成功之后封装在loginPhoneInfo里面</para></param>
		[global::Android.Runtime.Register ("onGetLoginPhone", "(Lcom/mobile/auth/gatewayauth/model/LoginPhoneInfo;)V", "GetOnGetLoginPhone_Lcom_mobile_auth_gatewayauth_model_LoginPhoneInfo_Handler:Com.Mobile.Auth.Gatewayauth.IOnLoginPhoneListenerInvoker, AliyunBindingLibrary1")]
		void OnGetLoginPhone (Com.Mobile.Auth.Gatewayauth.Model.LoginPhoneInfo? p0);
	}

	/// <summary>
	/// <para>日志上报与回调监听接口</para>
	/// </summary>
	/// <remarks>
	///   <para>日志上报与回调监听接口</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/PnsLoggerHandler", "", "Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker")]
	public interface IPnsLoggerHandler : IJavaObject {
		/// <summary>
		/// <para>日志上报接口--debug级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>debug级别的日志</para></param>
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Debug (string? p0);

		/// <summary>
		/// <para>日志上报接口--error级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>error级别的日志</para></param>
		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Error (string? p0);

		/// <summary>
		/// <para>日志上报接口--info级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>info级别的日志</para></param>
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Info (string? p0);

		/// <summary>
		/// <para>日志上报接口--monitor级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>monitor级别的日志</para></param>
		[global::Android.Runtime.Register ("monitor", "(Ljava/lang/String;)V", "GetMonitor_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Monitor (string? p0);

		/// <summary>
		/// <para>日志上报接口--verbose级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>verbose级别的日志</para></param>
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Verbose (string? p0);

		/// <summary>
		/// <para>日志上报接口--warning级别回调方法</para>
		/// </summary>
		/// <param name="p0"><para>warning级别的日志</para></param>
		[global::Android.Runtime.Register ("warning", "(Ljava/lang/String;)V", "GetWarning_Ljava_lang_String_Handler:Com.Mobile.Auth.Gatewayauth.IPnsLoggerHandlerInvoker, AliyunBindingLibrary1")]
		void Warning (string? p0);
	}
}
