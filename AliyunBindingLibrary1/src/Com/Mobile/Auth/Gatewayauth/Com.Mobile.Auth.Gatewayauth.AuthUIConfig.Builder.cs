/*
 * Exposes the Java builder setters of AuthUIConfig$Builder to C# and lets Java calls reach managed
 * overrides of them. A setter has up to three pieces. A public virtual method packs its arguments
 * into a stack-allocated JNI argument array, calls the Java method by its name-and-signature id
 * through _members, and wraps the builder that comes back. A static n_ callback, invoked from
 * Java, wraps the native receiver and arguments and calls that virtual method. A static
 * Get...Handler creates the callback's delegate on first use and caches it in a static cb_ field.
 * The Register attribute ties the Java name, JNI signature and handler name together, and every
 * setter returns a builder so calls can be chained.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth {

	public partial class AuthUIConfig {

		public partial class Builder {

			/// <summary>
			/// The JNI signature declares two String parameters and a builder return, so the Java
			/// method is found by this exact pair of types and the arguments must be supplied in
			/// this order.
			/// </summary>
			[Register ("setAuthPageActOut", "(Ljava/lang/String;Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetAuthPageActOut_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe AuthUIConfig.Builder SetAuthPageActOut (string p0, string p1)
			{
				// The id joins the Java method name and its JNI signature; if either differs from
				// the Java class, the method lookup fails when the call is made.
				const string __id = "setAuthPageActOut.(Ljava/lang/String;Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// Each C# string is copied into a new Java string held by a JNI local reference.
				// Both are created before the try so that the finally block can delete them.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// The argument array lives on the stack for this call only, and its slots
					// follow the Java parameter order: p0 goes in slot 0 and p1 in slot 1.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					// Invocation is virtual, so it dispatches on the runtime class of the Java
					// object behind this.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the returned local reference to the wrapper, so
					// unlike the two string references it is not deleted in the finally block.
					return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting in finally frees both string references whether the Java call
					// returned or threw, so repeated calls on one thread do not pile up local
					// references.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Found by the name given in the Register attribute of SetBottomNavColor. On first use
			/// it builds the delegate and stores it in cb_setBottomNavColor_I, and the static field
			/// keeps that delegate reachable while Java can still call it.
			/// </summary>
			static Delegate GetSetBottomNavColor_IHandler ()
			{
				if (cb_setBottomNavColor_I == null)
					cb_setBottomNavColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetBottomNavColor_I));
				return cb_setBottomNavColor_I;
			}

			/// <summary>
			/// Runs when Java calls setBottomNavColor on an object backed by a managed subclass.
			/// DoNotTransfer leaves the receiver reference with the JNI caller, and
			/// ToLocalJniHandle turns the managed result into a fresh local reference that Java
			/// gets as the return value.
			/// </summary>
			static IntPtr n_SetBottomNavColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Goes through the virtual method, so a managed override of SetBottomNavColor is
				// what runs.
				return JNIEnv.ToLocalJniHandle (__this.SetBottomNavColor (p0));
			}

			/// <summary>
			/// (I) is one JNI int parameter, and the L...; part is the builder return type.
			/// </summary>
			[Register ("setBottomNavColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetBottomNavColor_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetBottomNavColor (int p0)
			{
				const string __id = "setBottomNavColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged. For example, unchecked((int)0xFF000000) lands in
				// slot 0 as -16777216 and Java sees that same 32-bit value.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// No try/finally is needed here because an int argument creates no JNI reference
				// that has to be freed.
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same handler shape as the other int setters: the delegate type matches a callback
			/// taking jnienv, the receiver and an int and returning an IntPtr.
			/// </summary>
			static Delegate GetSetCheckBoxHeight_IHandler ()
			{
				if (cb_setCheckBoxHeight_I == null)
					cb_setCheckBoxHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetCheckBoxHeight_I));
				return cb_setCheckBoxHeight_I;
			}

			static IntPtr n_SetCheckBoxHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed SetCheckBoxHeight result becomes the Java return value, so a managed
				// override must return a builder. Returning null would pass a null reference back
				// to Java.
				return JNIEnv.ToLocalJniHandle (__this.SetCheckBoxHeight (p0));
			}

			[Register ("setCheckBoxHeight", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetCheckBoxHeight_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetCheckBoxHeight (int p0)
			{
				const string __id = "setCheckBoxHeight.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Heights are not range-checked on this side; any int, including zero or a
				// negative one, reaches the Java method as given.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Creates and caches the delegate for n_SetCheckBoxWidth_I, which Java calls through
			/// native registration for managed subclasses.
			/// </summary>
			static Delegate GetSetCheckBoxWidth_IHandler ()
			{
				if (cb_setCheckBoxWidth_I == null)
					cb_setCheckBoxWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetCheckBoxWidth_I));
				return cb_setCheckBoxWidth_I;
			}

			static IntPtr n_SetCheckBoxWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The receiver is looked up without taking ownership, and the width goes straight
				// to the virtual setter.
				return JNIEnv.ToLocalJniHandle (__this.SetCheckBoxWidth (p0));
			}

			[Register ("setCheckBoxWidth", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetCheckBoxWidth_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetCheckBoxWidth (int p0)
			{
				const string __id = "setCheckBoxWidth.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The width is one int slot, for example 48 goes in as 48, with no conversion or
				// check here.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The delegate type differs from the int setters because this callback's third
			/// parameter is a bool.
			/// </summary>
			static Delegate GetSetCheckboxHidden_ZHandler ()
			{
				if (cb_setCheckboxHidden_Z == null)
					cb_setCheckboxHidden_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetCheckboxHidden_Z));
				return cb_setCheckboxHidden_Z;
			}

			/// <summary>
			/// Java delivers the boolean as a C# bool, which is then forwarded to the virtual
			/// SetCheckboxHidden.
			/// </summary>
			static IntPtr n_SetCheckboxHidden_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetCheckboxHidden (p0));
			}

			/// <summary>
			/// (Z) is the JNI code for a single boolean parameter.
			/// </summary>
			[Register ("setCheckboxHidden", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetCheckboxHidden_ZHandler")]
			public virtual unsafe AuthUIConfig.Builder SetCheckboxHidden (bool p0)
			{
				const string __id = "setCheckboxHidden.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the Drawable callback, whose third parameter is an object
			/// reference given as an IntPtr.
			/// </summary>
			static Delegate GetSetCheckedImgDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setCheckedImgDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setCheckedImgDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetCheckedImgDrawable_Landroid_graphics_drawable_Drawable_));
				return cb_setCheckedImgDrawable_Landroid_graphics_drawable_Drawable_;
			}

			static IntPtr n_SetCheckedImgDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming Drawable reference is wrapped with DoNotTransfer, so the JNI caller
				// keeps ownership and this method never deletes it.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCheckedImgDrawable (p0));
				return __ret;
			}

			[Register ("setCheckedImgDrawable", "(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetCheckedImgDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe AuthUIConfig.Builder SetCheckedImgDrawable (global::Android.Graphics.Drawables.Drawable p0)
			{
				const string __id = "setCheckedImgDrawable.(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null drawable passes IntPtr.Zero, which Java receives as null. Otherwise
					// the wrapper's existing handle is passed, so no new reference is created and
					// nothing has to be deleted afterwards.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed Drawable reachable until the Java call has returned, so
					// its handle cannot be released by collection while Java is using it as an
					// argument.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Caches the delegate for the string-path callback, which shares its delegate type
			/// with the Drawable setters because both receive an object reference.
			/// </summary>
			static Delegate GetSetCheckedImgPath_Ljava_lang_String_Handler ()
			{
				if (cb_setCheckedImgPath_Ljava_lang_String_ == null)
					cb_setCheckedImgPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetCheckedImgPath_Ljava_lang_String_));
				return cb_setCheckedImgPath_Ljava_lang_String_;
			}

			static IntPtr n_SetCheckedImgPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java string into a managed string; with DoNotTransfer the
				// incoming reference stays with the JNI caller.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCheckedImgPath (p0));
				return __ret;
			}

			[Register ("setCheckedImgPath", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetCheckedImgPath_Ljava_lang_String_Handler")]
			public virtual unsafe AuthUIConfig.Builder SetCheckedImgPath (string p0)
			{
				const string __id = "setCheckedImgPath.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// The path string is copied into a Java string held by a local reference, which is
				// created before the try so the finally block can release it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Freed after the call whether it returned or threw; the returned builder
					// reference is owned by the wrapper instead.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Caches the delegate for n_SetDialogAlpha_F, whose third parameter is a float.
			/// </summary>
			static Delegate GetSetDialogAlpha_FHandler ()
			{
				if (cb_setDialogAlpha_F == null)
					cb_setDialogAlpha_F = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPF_L (n_SetDialogAlpha_F));
				return cb_setDialogAlpha_F;
			}

			static IntPtr n_SetDialogAlpha_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The float from Java is forwarded unchanged to the virtual SetDialogAlpha.
				return JNIEnv.ToLocalJniHandle (__this.SetDialogAlpha (p0));
			}

			[Register ("setDialogAlpha", "(F)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogAlpha_FHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogAlpha (float p0)
			{
				const string __id = "setDialogAlpha.(F)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// (F) is a JNI float, so a value such as 0.5f is passed as 0.5. No clamping to any
				// range happens on the managed side.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the boolean dialog-bottom callback.
			/// </summary>
			static Delegate GetSetDialogBottom_ZHandler ()
			{
				if (cb_setDialogBottom_Z == null)
					cb_setDialogBottom_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetDialogBottom_Z));
				return cb_setDialogBottom_Z;
			}

			static IntPtr n_SetDialogBottom_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A managed override of SetDialogBottom sees the same bool Java passed and must
				// return a builder for Java to receive.
				return JNIEnv.ToLocalJniHandle (__this.SetDialogBottom (p0));
			}

			[Register ("setDialogBottom", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogBottom_ZHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogBottom (bool p0)
			{
				const string __id = "setDialogBottom.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool fills the single argument slot; true or false reach Java unchanged.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the dialog-height callback.
			/// </summary>
			static Delegate GetSetDialogHeight_IHandler ()
			{
				if (cb_setDialogHeight_I == null)
					cb_setDialogHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetDialogHeight_I));
				return cb_setDialogHeight_I;
			}

			static IntPtr n_SetDialogHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDialogHeight (p0));
			}

			[Register ("setDialogHeight", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogHeight_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogHeight (int p0)
			{
				const string __id = "setDialogHeight.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The height is passed as a raw int; any limits on it are applied in Java, not
				// here.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the dialog x-offset callback.
			/// </summary>
			static Delegate GetSetDialogOffsetX_IHandler ()
			{
				if (cb_setDialogOffsetX_I == null)
					cb_setDialogOffsetX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetDialogOffsetX_I));
				return cb_setDialogOffsetX_I;
			}

			static IntPtr n_SetDialogOffsetX_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDialogOffsetX (p0));
			}

			[Register ("setDialogOffsetX", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogOffsetX_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogOffsetX (int p0)
			{
				const string __id = "setDialogOffsetX.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An offset such as -20 reaches Java as -20; the managed side does not adjust the
				// sign or the range.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the dialog y-offset callback.
			/// </summary>
			static Delegate GetSetDialogOffsetY_IHandler ()
			{
				if (cb_setDialogOffsetY_I == null)
					cb_setDialogOffsetY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetDialogOffsetY_I));
				return cb_setDialogOffsetY_I;
			}

			static IntPtr n_SetDialogOffsetY_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDialogOffsetY (p0));
			}

			[Register ("setDialogOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogOffsetY_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogOffsetY (int p0)
			{
				const string __id = "setDialogOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The y offset is packed the same way as the x offset, as one int slot.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the dialog-width callback.
			/// </summary>
			static Delegate GetSetDialogWidth_IHandler ()
			{
				if (cb_setDialogWidth_I == null)
					cb_setDialogWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetDialogWidth_I));
				return cb_setDialogWidth_I;
			}

			static IntPtr n_SetDialogWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDialogWidth (p0));
			}

			[Register ("setDialogWidth", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetDialogWidth_IHandler")]
			public virtual unsafe AuthUIConfig.Builder SetDialogWidth (int p0)
			{
				const string __id = "setDialogWidth.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The width goes through unconverted, in the same form as the dialog height.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the boolean hidden-loading callback.
			/// </summary>
			static Delegate GetSetHiddenLoading_ZHandler ()
			{
				if (cb_setHiddenLoading_Z == null)
					cb_setHiddenLoading_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetHiddenLoading_Z));
				return cb_setHiddenLoading_Z;
			}

			static IntPtr n_SetHiddenLoading_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetHiddenLoading (p0));
			}

			[Register ("setHiddenLoading", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetHiddenLoading_ZHandler")]
			public virtual unsafe AuthUIConfig.Builder SetHiddenLoading (bool p0)
			{
				const string __id = "setHiddenLoading.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag becomes the one JNI boolean argument of setHiddenLoading.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the light-color callback, which takes a bool.
			/// </summary>
			static Delegate GetSetLightColor_ZHandler ()
			{
				if (cb_setLightColor_Z == null)
					cb_setLightColor_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetLightColor_Z));
				return cb_setLightColor_Z;
			}

			static IntPtr n_SetLightColor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLightColor (p0));
			}

			[Register ("setLightColor", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLightColor_ZHandler")]
			public virtual unsafe AuthUIConfig.Builder SetLightColor (bool p0)
			{
				const string __id = "setLightColor.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool fills the single slot; no other state of the builder is read or changed
				// here.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Caches the delegate for the loading-background Drawable callback.
			/// </summary>
			static Delegate GetSetLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_));
				return cb_setLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
			}

			static IntPtr n_SetLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Drawable argument is wrapped without taking ownership, in the same way as
				// the checked-image callback.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetLoadingBackgroundDrawable (p0));
				return __ret;
			}

			[Register ("setLoadingBackgroundDrawable", "(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetLoadingBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe AuthUIConfig.Builder SetLoadingBackgroundDrawable (global::Android.Graphics.Drawables.Drawable p0)
			{
				const string __id = "setLoadingBackgroundDrawable.(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null background passes IntPtr.Zero to Java; otherwise the existing handle
					// is passed with no new reference to free.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Drawable wrapper alive across the Java call so its handle stays
					// valid until the call returns.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Caches the delegate for the loading-background path callback.
			/// </summary>
			static Delegate GetSetLoadingBackgroundPath_Ljava_lang_String_Handler ()
			{
				if (cb_setLoadingBackgroundPath_Ljava_lang_String_ == null)
					cb_setLoadingBackgroundPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetLoadingBackgroundPath_Ljava_lang_String_));
				return cb_setLoadingBackgroundPath_Ljava_lang_String_;
			}

			static IntPtr n_SetLoadingBackgroundPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the incoming Java path into a managed string; the original reference
				// stays owned by the caller.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the virtual SetLoadingBackgroundPath, so a managed override
				// receives the path and supplies the builder that Java gets back.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetLoadingBackgroundPath (p0));
				return __ret;
			}
		}
	}
}
