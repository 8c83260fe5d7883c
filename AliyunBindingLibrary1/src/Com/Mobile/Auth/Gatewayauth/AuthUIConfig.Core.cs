/*
 * Binds the Java AuthUIConfig and its nested Builder, so managed code can set UI options through
 * chained setters and then call Create. Each setter packs its arguments into a stack-allocated JNI
 * argument array and invokes the Java method by name plus signature through Builder's static
 * member table. It then wraps whatever builder Java returns. String arguments become Java local
 * references that are deleted after the call, and object arguments are passed by handle and kept
 * alive for the call. One static callback lets Java reach a managed override of
 * SetWebNavReturnImgDrawable. Every call uses this builder's handle, so the Builder must have a
 * Java object behind it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth
{
	public partial class AuthUIConfig {

		/// <summary>
		/// Member table for the outer AuthUIConfig class; the nested Builder declares its own
		/// _members, which hides this one inside Builder, so Builder calls resolve against the
		/// Builder class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/AuthUIConfig", typeof (AuthUIConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle for AuthUIConfig from the member table; together with ThresholdType it
		/// tells the runtime which Java class and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime path for wrapping an existing Java AuthUIConfig, such as the object
		/// Builder.Create gets back from Java.
		/// </summary>
		protected AuthUIConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public partial class Builder {

			/// <summary>
			/// The one member table of the Builder partials: every __id in the three setter files
			/// is resolved against com/mobile/auth/gatewayauth/AuthUIConfig$Builder.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mobile/auth/gatewayauth/AuthUIConfig$Builder", typeof (Builder));

			/// <summary>
			/// Returns Builder's own table, so the base class resolves Builder methods rather than
			/// AuthUIConfig ones.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			static Delegate? cb_setBottomNavColor_I;
			static Delegate? cb_setCheckBoxHeight_I;
			static Delegate? cb_setCheckBoxWidth_I;
			static Delegate? cb_setCheckboxHidden_Z;
			static Delegate? cb_setCheckedImgDrawable_Landroid_graphics_drawable_Drawable_;
			static Delegate? cb_setCheckedImgPath_Ljava_lang_String_;
			static Delegate? cb_setDialogAlpha_F;
			static Delegate? cb_setDialogBottom_Z;
			static Delegate? cb_setDialogHeight_I;
			static Delegate? cb_setDialogOffsetX_I;
			static Delegate? cb_setDialogOffsetY_I;
			static Delegate? cb_setDialogWidth_I;
			static Delegate? cb_setHiddenLoading_Z;
			static Delegate? cb_setLightColor_Z;
			static Delegate? cb_setLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
			static Delegate? cb_setLoadingBackgroundPath_Ljava_lang_String_;
			static Delegate? cb_setNavTextColor_I;
			static Delegate? cb_setNavTextSizeDp_I;
			static Delegate? cb_setNavTextSize_I;
			static Delegate? cb_setNavText_Ljava_lang_String_;
			static Delegate? cb_setNumFieldOffsetY_B_I;
			static Delegate? cb_setNumFieldOffsetY_I;
			static Delegate? cb_setNumberColor_I;
			static Delegate? cb_setNumberFieldOffsetX_I;
			static Delegate? cb_setNumberLayoutGravity_I;
			static Delegate? cb_setNumberSizeDp_I;
			static Delegate? cb_setNumberSize_I;
			static Delegate? cb_setPackageName_Ljava_lang_String_;
			static Delegate? cb_setPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
			static Delegate? cb_setPageBackgroundPath_Ljava_lang_String_;
			static Delegate? cb_setPrivacyAlertAlignment_I;
			static Delegate? cb_setPrivacyAlertAlpha_F;
			static Delegate? cb_setStatusBarHidden_Z;
			static Delegate? cb_setStatusBarUIFlag_I;
			static Delegate? cb_setSwitchAccHidden_Z;
			static Delegate? cb_setSwitchAccTextColor_I;
			static Delegate? cb_setSwitchAccTextSizeDp_I;
			static Delegate? cb_setSwitchAccTextSize_I;
			static Delegate? cb_setSwitchAccText_Ljava_lang_String_;
			static Delegate? cb_setSwitchOffsetY_B_I;
			static Delegate? cb_setSwitchOffsetY_I;
			static Delegate? cb_setTapPrivacyAlertMaskCloseAlert_Z;
			static Delegate? cb_setUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_;
			static Delegate? cb_setUncheckedImgPath_Ljava_lang_String_;
			static Delegate? cb_setVendorPrivacyPrefix_Ljava_lang_String_;
			static Delegate? cb_setVendorPrivacySuffix_Ljava_lang_String_;
			static Delegate? cb_setWebNavColor_I;
			static Delegate? cb_setWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_;

			/// <summary>
			/// Wraps an existing Java Builder without creating a new one; GetObject can use it for
			/// the builder that each setter returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Binds to the Java no-argument constructor, whose JNI signature ()V is also the
			/// lookup key below.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				// A non-zero handle means Java already made the object this peer belongs to.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// StartCreateInstance obtains the Java object, SetHandle binds its local reference
				// to this peer, and FinishCreateInstance completes construction against that
				// handle, so the handle has to be set between the two calls.
				try {
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Wraps setPrivacyAlertAlpha(float); the value goes to Java as a jfloat, with no range
			/// check here.
			/// </summary>
			[Register ("setPrivacyAlertAlpha", "(F)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPrivacyAlertAlpha_FHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPrivacyAlertAlpha (float p0)
			{
				// Method name plus JNI signature; it must match the Java method exactly, or the
				// lookup fails at call time.
				const string __id = "setPrivacyAlertAlpha.(F)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					// One JNI argument slot per Java parameter, allocated on the stack for this
					// call only.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Calls the Java method on this builder's handle with the packed arguments and
					// gets back a local reference to the result.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands that local reference to the wrapper, which owns it
					// from here on; a Java null gives a null Builder.
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setLoadingBackgroundPath", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLoadingBackgroundPath_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetLoadingBackgroundPath (string? p0)
			{
				const string __id = "setLoadingBackgroundPath.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// Creates a Java string as a JNI local reference; it has to be deleted after the
				// call, and the finally block does that even if Java throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Java-to-managed entry point for setWebNavReturnImgDrawable: it runs the managed
			/// virtual method, so an override in a subclass supplies the result.
			/// </summary>
			static IntPtr n_SetWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer is used because Java owns both incoming references, so these
				// wrappers must not release them.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Turns the returned Builder into a new local JNI handle for Java to receive.
				return JNIEnv.ToLocalJniHandle (__this.SetWebNavReturnImgDrawable (p0));
			}

			[Register ("setWebNavReturnImgDrawable", "(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetWebNavReturnImgDrawable (global::Android.Graphics.Drawables.Drawable? p0)
			{
				// The L...; form in the signature marks one object parameter of class
				// android.graphics.drawable.Drawable.
				const string __id = "setWebNavReturnImgDrawable.(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Drawable is sent as a zero handle, which Java sees as null; otherwise
					// the existing peer handle is passed without creating a new reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed Drawable reachable until the Java call returns, so its
					// handle is not released while Java is using it.
					GC.KeepAlive (p0);
				}
			}

			// The setters below are the ones the app calls (briratec MainActivity and OneClickLogin).

			[Register ("setNavReturnHidden", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavReturnHidden_ZHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavReturnHidden (bool p0)
			{
				const string __id = "setNavReturnHidden.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Int setters pack the value unchanged into a single jint slot; SetSloganOffsetY(120)
			/// sends 120, and no unit conversion happens here.
			/// </summary>
			[Register ("setSloganOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSloganOffsetY_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSloganOffsetY (int p0)
			{
				const string __id = "setSloganOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setLogBtnOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLogBtnOffsetY_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetLogBtnOffsetY (int p0)
			{
				const string __id = "setLogBtnOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setLogBtnText", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLogBtnText_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetLogBtnText (string? p0)
			{
				const string __id = "setLogBtnText.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// The color int is passed through as is; nothing converts it from a managed color type
			/// here.
			/// </summary>
			[Register ("setLogBtnTextColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLogBtnTextColor_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetLogBtnTextColor (int p0)
			{
				const string __id = "setLogBtnTextColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Text size is sent as a plain int, with no unit conversion on this side.
			/// </summary>
			[Register ("setLogBtnTextSize", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLogBtnTextSize_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetLogBtnTextSize (int p0)
			{
				const string __id = "setLogBtnTextSize.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setPrivacyOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPrivacyOffsetY_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPrivacyOffsetY (int p0)
			{
				const string __id = "setPrivacyOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Takes two strings in signature order, and each one becomes its own Java local
			/// reference.
			/// </summary>
			[Register ("setAppPrivacyOne", "(Ljava/lang/String;Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetAppPrivacyOne_Ljava_lang_String_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetAppPrivacyOne (string? p0, string? p1)
			{
				const string __id = "setAppPrivacyOne.(Ljava/lang/String;Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// For SetAppPrivacyOne("a", "b"), slot 0 gets the Java string for "a" and slot
					// 1 the one for "b"; swapping the slots would swap the arguments Java
					// receives.
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Both local references are deleted in the finally block, so neither one is
					// left behind when the Java call throws.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// SetPrivacyBefore and SetPrivacyEnd each take one string and follow the same create,
			/// call, delete pattern as the other string setters.
			/// </summary>
			[Register ("setPrivacyBefore", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPrivacyBefore_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPrivacyBefore (string? p0)
			{
				const string __id = "setPrivacyBefore.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("setPrivacyEnd", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPrivacyEnd_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPrivacyEnd (string? p0)
			{
				const string __id = "setPrivacyEnd.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Ends the chain by calling Java create() and wrapping the AuthUIConfig it returns.
			/// </summary>
			[Register ("create", "()Lcom/mobile/auth/gatewayauth/AuthUIConfig;", "GetCreateHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig? Create ()
			{
				const string __id = "create.()Lcom/mobile/auth/gatewayauth/AuthUIConfig;";
				try {
					// The method takes no arguments, so null is passed instead of an argument
					// array.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned local reference; a Java null gives a
					// null result.
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
