/*
 * Exposes a run of Java setters on AuthUIConfig.Builder to C#, covering the status bar, the
 * account-switch text, privacy wording, the unchecked-box image and web navigation colors. Each
 * Java setter is backed by up to three members that work together. A public virtual method calls
 * into Java through _members, using an id made of the method name plus its signature. A static n_
 * callback is what Java invokes when a managed subclass overrides that setter, and a static
 * Get...Handler lazily builds and caches the callback's delegate in a cb_ field. Every public
 * setter hands back the Builder that Java returns, so calls can be chained.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Com.Mobile.Auth.Gatewayauth;

namespace Com.Mobile.Auth.Gatewayauth
{
    public partial class AuthUIConfig : global::Java.Lang.Object, global::Java.IO.ISerializable
    {
        public partial class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The Register attribute ties three strings together: the Java name setStatusBarColor,
            /// the JNI signature (one int, shown as I, returning Builder), and the name of the
            /// handler getter. The runtime looks that getter up by name when a managed subclass
            /// overrides this method, so all three must stay in step with the Java class.
            /// </summary>
            [Register ("setStatusBarColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetStatusBarColor_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetStatusBarColor (int p0)
            {
                // The id joins the Java method name and its signature with a dot, and _members
                // uses it to find the Java method. A mismatch with the real Java signature is only
                // detected at run time, when the lookup fails.
                const string __id = "setStatusBarColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    // One argument slot is allocated on the stack, which is why the method is
                    // marked unsafe. The buffer only has to live for this call, because JNI reads
                    // the arguments before InvokeVirtualObjectMethod returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The int is forwarded unchanged. There is no range check here, so zero,
                    // negative or any other value reaches the Java setter as is.
                    __args [0] = new JniArgumentValue (p0);
                    // This makes the virtual call on the Java object behind this wrapper. If the
                    // Java setter throws, the error is raised here as a managed exception.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    // TransferLocalRef gives the returned local reference to GetObject, which
                    // releases it once a wrapper is bound. GetObject reuses the managed peer if
                    // this Java object already has one and otherwise creates a new wrapper. A null
                    // result from Java still comes back as null despite the ! operator.
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Builds the delegate for the setStatusBarHidden callback on first use and returns the
            /// same instance on every later call. Keeping it in cb_setStatusBarHidden_Z also keeps
            /// it reachable, so the garbage collector cannot reclaim a delegate that native code
            /// still points to.
            /// </summary>
            static Delegate? GetSetStatusBarHidden_ZHandler() {
                if (cb_setStatusBarHidden_Z is null)
                    cb_setStatusBarHidden_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetStatusBarHidden_Z));
                return cb_setStatusBarHidden_Z;
            }

            /// <summary>
            /// Java calls this when an overriding managed subclass receives setStatusBarHidden.
            /// jnienv is the calling thread's JNI environment, native__this is the Java object, and
            /// p0 has already been converted from a Java boolean.
            /// </summary>
            static IntPtr n_SetStatusBarHidden_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                // DoNotTransfer is used because the reference to the Java object belongs to the
                // caller's JNI frame. Taking ownership would release a reference that Java is
                // still using.
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Calling the virtual method lets a managed override run. ToLocalJniHandle then
                // returns a new local reference to the result, or IntPtr.Zero for null, and Java
                // owns that reference from then on.
                return JNIEnv.ToLocalJniHandle( __this.SetStatusBarHidden (p0));
            }

            /// <summary>
            /// Z is the JNI code for boolean, so p0 reaches Java as a boolean. The return type in
            /// the signature, the Builder class, is what GetObject wraps below.
            /// </summary>
            [Register ("setStatusBarHidden", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetStatusBarHidden_ZHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetStatusBarHidden (bool p0)
            {
                const string __id = "setStatusBarHidden.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Uses the same lazy pattern as the other handlers, but with an int-taking delegate
            /// type. The delegate's parameters must match n_SetStatusBarUIFlag_I exactly.
            /// CreateDelegate wraps the callback so that a managed exception thrown during it is
            /// carried back to Java rather than escaping across the native boundary.
            /// </summary>
            static Delegate? GetSetStatusBarUIFlag_IHandler()
            {
                if (cb_setStatusBarUIFlag_I is null)
                    cb_setStatusBarUIFlag_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetStatusBarUIFlag_I));
                return cb_setStatusBarUIFlag_I;
            }

            /// <summary>
            /// p0 arrives as a plain Java int and needs no conversion, unlike the String and
            /// Drawable callbacks further down.
            /// </summary>
            static IntPtr n_SetStatusBarUIFlag_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetStatusBarUIFlag (p0));
            }

            /// <summary>
            /// The flag value is passed through untouched. Its meaning is decided by the Java
            /// setter, and nothing is stored on the managed side.
            /// </summary>
            [Register ("setStatusBarUIFlag", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetStatusBarUIFlag_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetStatusBarUIFlag (int p0)
            {
                const string __id = "setStatusBarUIFlag.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// The delegate type _JniMarshal_PPZ_L is shared with the other boolean setters here,
            /// namely setStatusBarHidden and setTapPrivacyAlertMaskCloseAlert. Only the target
            /// callback differs between them.
            /// </summary>
            static Delegate? GetSetSwitchAccHidden_ZHandler() {
                if (cb_setSwitchAccHidden_Z is null)
                    cb_setSwitchAccHidden_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetSwitchAccHidden_Z));
                return cb_setSwitchAccHidden_Z;
            }

            /// <summary>
            /// Resolves the managed Builder for the Java object and runs its SetSwitchAccHidden,
            /// including any override.
            /// </summary>
            static IntPtr n_SetSwitchAccHidden_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchAccHidden (p0));
            }

            /// <summary>
            /// Each call goes straight to Java because no value is cached in C#. Calling it twice
            /// with true and then false makes two Java calls in that order.
            /// </summary>
            [Register ("setSwitchAccHidden", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchAccHidden_ZHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchAccHidden (bool p0)
            {
                const string __id = "setSwitchAccHidden.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Uses the reference-taking delegate type because a Java String reaches native code as
            /// an object handle, not as a primitive value.
            /// </summary>
            static Delegate? GetSetSwitchAccText_Ljava_lang_String_Handler() {
                if (cb_setSwitchAccText_Ljava_lang_String_ is null)
                    cb_setSwitchAccText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetSwitchAccText_Ljava_lang_String_));
                return cb_setSwitchAccText_Ljava_lang_String_;
            }

            /// <summary>
            /// native_p0 is a Java String reference that is only valid during this callback, so it
            /// is converted to a managed string before the setter runs.
            /// </summary>
            static IntPtr n_SetSwitchAccText_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetString copies the characters into a new managed string and leaves the
                // reference owned by Java. A null handle gives a null p0.
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.SetSwitchAccText (p0));
                return __ret;
            }

            /// <summary>
            /// Ljava/lang/String; in the signature marks a String parameter, so p0 has to become a
            /// Java string object before the call, which a primitive does not need.
            /// </summary>
            [Register ("setSwitchAccText", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchAccText_Ljava_lang_String_Handler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchAccText (string? p0)
            {
                const string __id = "setSwitchAccText.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                // NewString creates a Java string and returns a local reference that this method
                // must release, or IntPtr.Zero for a null p0. It is created before the try, so the
                // finally only deletes a handle that was actually obtained.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // Deleting the local reference in finally frees its JNI slot even when the
                    // call throws. Without this, many setter calls on one thread could fill the
                    // local reference table.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Caches the delegate for the setSwitchAccTextColor callback, which receives its color
            /// as a plain int.
            /// </summary>
            static Delegate? GetSetSwitchAccTextColor_IHandler()
            {
                if (cb_setSwitchAccTextColor_I is null)
                    cb_setSwitchAccTextColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetSwitchAccTextColor_I));
                return cb_setSwitchAccTextColor_I;
            }

            /// <summary>
            /// Returns the Builder chosen by the managed SetSwitchAccTextColor as a fresh local
            /// reference for Java.
            /// </summary>
            static IntPtr n_SetSwitchAccTextColor_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchAccTextColor (p0));
            }

            /// <summary>
            /// The color is an int passed unchanged to Java, with no conversion or validation here.
            /// </summary>
            [Register ("setSwitchAccTextColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchAccTextColor_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchAccTextColor (int p0)
            {
                const string __id = "setSwitchAccTextColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// The handler carries [Obsolete] to match the deprecated setter it routes to. Apart
            /// from that it follows the same cache-on-first-use pattern.
            /// </summary>
            [Obsolete]
            static Delegate GetSetSwitchAccTextSize_IHandler() {
                if (cb_setSwitchAccTextSize_I is null)
                    cb_setSwitchAccTextSize_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetSwitchAccTextSize_I));
                return cb_setSwitchAccTextSize_I;
            }

            /// <summary>
            /// Also marked obsolete. It dispatches to the deprecated managed SetSwitchAccTextSize
            /// so that an override of it still runs when Java calls setSwitchAccTextSize.
            /// </summary>
            [Obsolete]
            static IntPtr n_SetSwitchAccTextSize_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchAccTextSize (p0));
            }

            /// <summary>
            /// Deprecated. SetSwitchAccTextSizeDp is a separate Java method with the same int
            /// signature, and calling one does not call the other from the managed side.
            /// </summary>
            [Obsolete ("deprecated")]
            [Register ("setSwitchAccTextSize", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchAccTextSize_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchAccTextSize (int p0)
            {
                const string __id = "setSwitchAccTextSize.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Caches the delegate for setSwitchAccTextSizeDp, which has its own Java name and
            /// handler even though its delegate type matches the other int setters.
            /// </summary>
            static Delegate? GetSetSwitchAccTextSizeDp_IHandler()
            {
                if (cb_setSwitchAccTextSizeDp_I is null)
                    cb_setSwitchAccTextSizeDp_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetSwitchAccTextSizeDp_I));
                return cb_setSwitchAccTextSizeDp_I;
            }

            /// <summary>
            /// The int is handed to the managed setter exactly as Java passed it.
            /// </summary>
            static IntPtr n_SetSwitchAccTextSizeDp_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchAccTextSizeDp (p0));
            }

            /// <summary>
            /// p0 is sent as a raw int. No pixel or unit conversion happens in this method.
            /// </summary>
            [Register ("setSwitchAccTextSizeDp", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchAccTextSizeDp_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchAccTextSizeDp (int p0)
            {
                const string __id = "setSwitchAccTextSizeDp.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Delegate for setSwitchOffsetY, built once and then reused.
            /// </summary>
            static Delegate? GetSetSwitchOffsetY_IHandler()
            {
                if (cb_setSwitchOffsetY_I is null)
                    cb_setSwitchOffsetY_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetSwitchOffsetY_I));
                return cb_setSwitchOffsetY_I;
            }

            /// <summary>
            /// Resolves the managed Builder without owning the reference, then lets a possible
            /// override of SetSwitchOffsetY produce the result.
            /// </summary>
            static IntPtr n_SetSwitchOffsetY_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchOffsetY (p0));
            }

            /// <summary>
            /// The offset is passed as given, so zero or a negative value reaches Java unchanged.
            /// </summary>
            [Register ("setSwitchOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchOffsetY_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchOffsetY (int p0)
            {
                const string __id = "setSwitchOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Caches the delegate for setSwitchOffsetY_B, which is kept in its own
            /// cb_setSwitchOffsetY_B_I field, separate from setSwitchOffsetY's.
            /// </summary>
            static Delegate? GetSetSwitchOffsetY_B_IHandler()
            {
                if (cb_setSwitchOffsetY_B_I is null)
                    cb_setSwitchOffsetY_B_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetSwitchOffsetY_B_I));
                return cb_setSwitchOffsetY_B_I;
            }

            /// <summary>
            /// Java calls this when a subclass overrides setSwitchOffsetY_B. It follows the same
            /// path as the other int callbacks.
            /// </summary>
            static IntPtr n_SetSwitchOffsetY_B_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetSwitchOffsetY_B (p0));
            }

            /// <summary>
            /// The _B suffix is part of the Java method name in both Register and __id. This makes
            /// it a different setter from setSwitchOffsetY rather than an overload, and the two
            /// values are set independently.
            /// </summary>
            [Register ("setSwitchOffsetY_B", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetSwitchOffsetY_B_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetSwitchOffsetY_B (int p0)
            {
                const string __id = "setSwitchOffsetY_B.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Delegate for setTapPrivacyAlertMaskCloseAlert, built on first request and reused
            /// after that.
            /// </summary>
            static Delegate? GetSetTapPrivacyAlertMaskCloseAlert_ZHandler() {
                if (cb_setTapPrivacyAlertMaskCloseAlert_Z is null)
                    cb_setTapPrivacyAlertMaskCloseAlert_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetTapPrivacyAlertMaskCloseAlert_Z));
                return cb_setTapPrivacyAlertMaskCloseAlert_Z;
            }

            /// <summary>
            /// The boolean from Java is forwarded to the virtual managed setter.
            /// </summary>
            static IntPtr n_SetTapPrivacyAlertMaskCloseAlert_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetTapPrivacyAlertMaskCloseAlert (p0));
            }

            /// <summary>
            /// p0 is sent as a Java boolean. The returned Builder is wrapped like every other
            /// setter's result in this class.
            /// </summary>
            [Register ("setTapPrivacyAlertMaskCloseAlert", "(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetTapPrivacyAlertMaskCloseAlert_ZHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetTapPrivacyAlertMaskCloseAlert (bool p0)
            {
                const string __id = "setTapPrivacyAlertMaskCloseAlert.(Z)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Uses the reference-taking delegate type, because a Drawable arrives from Java as an
            /// object handle.
            /// </summary>
            static Delegate? GetSetUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_Handler() {
                if (cb_setUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_ is null)
                    cb_setUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_));
                return cb_setUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_;
            }

            /// <summary>
            /// Java calls this when a subclass overrides setUncheckedImgDrawable, passing the
            /// Drawable as a reference that stays owned by the caller.
            /// </summary>
            static IntPtr n_SetUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetObject finds or creates a managed Drawable wrapper without taking over the
                // reference. When Java passes null, p0 is null despite the ! operator, which the
                // nullable parameter allows.
                global::Android.Graphics.Drawables.Drawable? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.SetUncheckedImgDrawable (p0));
                return __ret;
            }

            /// <summary>
            /// The Drawable is passed by its existing JNI handle rather than by creating a new Java
            /// object, unlike the String setters. For that reason there is no local reference to
            /// delete afterwards.
            /// </summary>
            [Register ("setUncheckedImgDrawable", "(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetUncheckedImgDrawable_Landroid_graphics_drawable_Drawable_Handler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetUncheckedImgDrawable (global::Android.Graphics.Drawables.Drawable? p0)
            {
                const string __id = "setUncheckedImgDrawable.(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null Drawable becomes IntPtr.Zero, which Java receives as null. Otherwise
                    // the wrapper's own Handle is passed directly.
                    __args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // KeepAlive keeps p0 reachable until the Java call returns. Without it, the
                    // wrapper could be collected and its handle released while Java is still using
                    // the raw pointer taken from it.
                    GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Caches the delegate for setUncheckedImgPath, which takes a String.
            /// </summary>
            static Delegate? GetSetUncheckedImgPath_Ljava_lang_String_Handler() {
                if (cb_setUncheckedImgPath_Ljava_lang_String_ is null)
                    cb_setUncheckedImgPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetUncheckedImgPath_Ljava_lang_String_));
                return cb_setUncheckedImgPath_Ljava_lang_String_;
            }

            /// <summary>
            /// Java's String argument is copied to a managed string before the override runs,
            /// because the Java reference is only valid during this callback.
            /// </summary>
            static IntPtr n_SetUncheckedImgPath_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.SetUncheckedImgPath (p0));
                return __ret;
            }

            /// <summary>
            /// The path string is passed to Java as given. Nothing here checks whether it is empty
            /// or refers to anything.
            /// </summary>
            [Register ("setUncheckedImgPath", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetUncheckedImgPath_Ljava_lang_String_Handler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetUncheckedImgPath (string? p0)
            {
                const string __id = "setUncheckedImgPath.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                // Creates the Java copy of the path before the try, and the finally below always
                // releases it.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // Releases the local reference to the Java string whether the call succeeded
                    // or threw.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Delegate for setVendorPrivacyPrefix, cached in its own cb_ field like the others.
            /// </summary>
            static Delegate? GetSetVendorPrivacyPrefix_Ljava_lang_String_Handler() {
                if (cb_setVendorPrivacyPrefix_Ljava_lang_String_ is null)
                    cb_setVendorPrivacyPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetVendorPrivacyPrefix_Ljava_lang_String_));
                return cb_setVendorPrivacyPrefix_Ljava_lang_String_;
            }

            /// <summary>
            /// Converts the Java String to a managed string, or null for a null handle, before
            /// calling the virtual setter.
            /// </summary>
            static IntPtr n_SetVendorPrivacyPrefix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.SetVendorPrivacyPrefix (p0));
                return __ret;
            }

            /// <summary>
            /// The prefix text goes to Java as a new String object. An empty string is still sent
            /// as an empty Java string rather than as null.
            /// </summary>
            [Register ("setVendorPrivacyPrefix", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetVendorPrivacyPrefix_Ljava_lang_String_Handler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetVendorPrivacyPrefix (string? p0)
            {
                // The name and signature here must match the Register attribute above. Both name
                // setVendorPrivacyPrefix with one String parameter.
                const string __id = "setVendorPrivacyPrefix.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Delegate for setVendorPrivacySuffix, created once on first use.
            /// </summary>
            static Delegate? GetSetVendorPrivacySuffix_Ljava_lang_String_Handler() {
                if (cb_setVendorPrivacySuffix_Ljava_lang_String_ is null)
                    cb_setVendorPrivacySuffix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetVendorPrivacySuffix_Ljava_lang_String_));
                return cb_setVendorPrivacySuffix_Ljava_lang_String_;
            }

            /// <summary>
            /// Same string path as the prefix callback: the Java reference is borrowed, the text is
            /// copied, and the result is returned as a new local reference.
            /// </summary>
            static IntPtr n_SetVendorPrivacySuffix_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.SetVendorPrivacySuffix (p0));
                return __ret;
            }

            /// <summary>
            /// Sets the suffix counterpart to SetVendorPrivacyPrefix. The two are separate Java
            /// calls, and either can be made without the other.
            /// </summary>
            [Register ("setVendorPrivacySuffix", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetVendorPrivacySuffix_Ljava_lang_String_Handler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetVendorPrivacySuffix (string? p0)
            {
                const string __id = "setVendorPrivacySuffix.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                // The local reference created here is deleted in the finally below, whatever
                // happens during the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Caches the delegate for setWebNavColor, an int setter.
            /// </summary>
            static Delegate? GetSetWebNavColor_IHandler()
            {
                if (cb_setWebNavColor_I is null)
                    cb_setWebNavColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetWebNavColor_I));
                return cb_setWebNavColor_I;
            }

            /// <summary>
            /// Returns whatever Builder the managed SetWebNavColor produces, converted to a local
            /// reference that Java owns.
            /// </summary>
            static IntPtr n_SetWebNavColor_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                Builder __this = global::Java.Lang.Object.GetObject<Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle( __this.SetWebNavColor (p0));
            }

            /// <summary>
            /// The color int is forwarded to Java unchanged.
            /// </summary>
            [Register ("setWebNavColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetWebNavColor_IHandler")]
            public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetWebNavColor (int p0)
            {
                const string __id = "setWebNavColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }

            /// <summary>
            /// Returns the cached delegate for setWebNavReturnImgDrawable, whose callback takes a
            /// Drawable handle. It follows the same create-on-first-call rule as the handlers
            /// above.
            /// </summary>
            static Delegate? GetSetWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_Handler() {
                if (cb_setWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_ is null)
                    cb_setWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_));
                return cb_setWebNavReturnImgDrawable_Landroid_graphics_drawable_Drawable_;
            }
        }
    }
}
