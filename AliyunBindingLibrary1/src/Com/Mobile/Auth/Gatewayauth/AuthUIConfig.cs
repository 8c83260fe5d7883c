/*
 * Lets C# code set options on the Java AuthUIConfig.Builder through JNI, and lets Java call back
 * into managed overrides of those setters. A managed setter puts its one argument into a stack
 * slot, turning a string into a new Java string and an object into its existing JNI handle. It
 * then invokes the Java method by a name-and-signature key and wraps the returned Java builder as
 * a managed Builder, so calls can be chained. In the other direction, a Get…Handler method creates
 * and caches a delegate over an n_ callback. That callback wraps the incoming references without
 * owning them, calls the virtual managed setter and returns a fresh local reference. The Register
 * attribute on a setter names its handler, which ties the two directions together.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig']"
	[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/AuthUIConfig", DoNotGenerateAcw=true)]
	public partial class AuthUIConfig : global::Java.Lang.Object, global::Java.IO.ISerializable {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']"
		[global::Android.Runtime.Register ("com/mobile/auth/gatewayauth/AuthUIConfig$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNavReturnScaleType' and count(parameter)=1 and parameter[1][@type='android.widget.ImageView.ScaleType']]"
			[Register ("setNavReturnScaleType", "(Landroid/widget/ImageView$ScaleType;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavReturnScaleType_Landroid_widget_ImageView_ScaleType_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavReturnScaleType (global::Android.Widget.ImageView.ScaleType? p0)
			{
				// Key for the Java method: its name, a dot, then its JNI signature. Here the
				// argument is an ImageView$ScaleType reference and the result a Builder reference.
				// The text must match the Java method exactly, or the method lookup fails when the
				// call is made.
				const string __id = "setNavReturnScaleType.(Landroid/widget/ImageView$ScaleType;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					// One argument slot on the stack. stackalloc avoids a heap allocation, and the
					// slot lives until this method returns, which is after the Java call has
					// finished.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null ScaleType becomes IntPtr.Zero, which Java receives as null. Otherwise
					// the raw handle of the existing wrapper is passed, so no new reference is
					// made and none needs deleting.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Runs the Java method on this object's Java peer. A Java exception thrown
					// there surfaces as a managed exception at this point, and the finally block
					// still runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The Java method returns a local reference. TransferLocalRef lets GetObject
					// take it over and release it, so nothing is left to clean up here. A null
					// result from Java comes back as a null Builder, hence the nullable return
					// type.
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Reading Handle does not keep p0 reachable. Without this call, the collector
					// could finalize the wrapper and release its handle while Java is still using
					// it.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Runs when Java calls setNavReturnScaleType on an object that has a managed peer.
			/// jnienv is the JNI environment, native__this the Java builder and native_p0 the
			/// argument reference. The returned IntPtr becomes the Java result.
			/// </summary>
			static IntPtr n_SetNavReturnScaleType_Landroid_widget_ImageView_ScaleType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// DoNotTransfer is used because references passed into a native method belong to
				// JNI, so the wrapper must not delete them. The lookup finds the managed Builder,
				// so a C# subclass that overrides SetNavReturnScaleType has its override run.
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null reference from Java becomes a null ScaleType, which the base setter above
				// then forwards as IntPtr.Zero.
				global::Android.Widget.ImageView.ScaleType? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView.ScaleType> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Java owns whatever a native method returns, so ToLocalJniHandle makes a new
				// local reference instead of handing out the one held by the managed wrapper.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNavReturnScaleType (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNavText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNavText", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavText_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavText (string? p0)
			{
				// Same key shape as the other setters, with java.lang.String as the parameter
				// type.
				const string __id = "setNavText.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// Copies the C# string into a new Java string and yields a local reference that
				// this method owns. It is created before the try, so if creation fails there is
				// nothing for the finally block to delete.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument is the new Java string's handle. No managed wrapper is
					// involved, so there is nothing to keep alive.
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the Java string whether the call returns or throws. Leftover local
					// references would build up in the thread's local reference table, which JNI
					// limits in size.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns the delegate that Java binds to the native setNavText. It is built on the
			/// first request and stored in cb_setNavText_Ljava_lang_String_, so later requests get
			/// the same instance and that instance stays referenced.
			/// </summary>
			static Delegate GetSetNavText_Ljava_lang_String_Handler ()
			{
				// Lazy creation with a plain null check and no lock. Concurrent first requests may
				// each build a delegate, and whichever is stored wraps the same callback.
				if (cb_setNavText_Ljava_lang_String_ == null)
					cb_setNavText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetNavText_Ljava_lang_String_);
				return cb_setNavText_Ljava_lang_String_;
			}

			/// <summary>
			/// Matches the PPL_L delegate shape: two pointers (environment and receiver), one
			/// reference argument, and a reference result.
			/// </summary>
			static IntPtr n_SetNavText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java string's characters into a managed string.
				// DoNotTransfer leaves the incoming reference for JNI to free when this native
				// frame returns.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Virtual dispatch on the managed Builder: a C# override of SetNavText runs if one
				// exists; otherwise the base SetNavText above forwards the call to Java.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNavText (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNavTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNavTextColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavTextColor_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavTextColor (int p0)
			{
				// (I) means a single Java int. A C# int has the same 32-bit signed width, so p0
				// needs no conversion.
				const string __id = "setNavTextColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is stored straight in the slot; for example, SetNavTextColor(0)
					// sends Java int 0. No reference is created, so the finally block has nothing
					// to release.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached like the other handlers. The PPI_L cast selects a delegate that takes two
			/// pointers and an int and returns a reference, matching n_SetNavTextColor_I.
			/// </summary>
			static Delegate GetSetNavTextColor_IHandler ()
			{
				if (cb_setNavTextColor_I == null)
					cb_setNavTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNavTextColor_I);
				return cb_setNavTextColor_I;
			}

			/// <summary>
			/// Java's int arrives as a plain C# int, so only the receiver needs wrapping before the
			/// managed setter is called.
			/// </summary>
			static IntPtr n_SetNavTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNavTextColor (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Marked Obsolete to match SetNavTextSize. C# reports no CS0618 warning for a use
			/// inside an obsolete member, so this handler's call to the deprecated setter compiles
			/// without one.
			/// </summary>
			[Obsolete]
			static Delegate GetSetNavTextSize_IHandler ()
			{
				if (cb_setNavTextSize_I == null)
					cb_setNavTextSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNavTextSize_I);
				return cb_setNavTextSize_I;
			}
			/// <summary>
			/// The callback for the deprecated setter takes the same steps as the others: wrap the
			/// receiver, call the virtual managed setter, return a new local reference.
			/// </summary>
			[Obsolete]
			static IntPtr n_SetNavTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNavTextSize (p0));
				return __ret;
			}
#pragma warning restore 0169
#pragma warning disable 0618
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNavTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Obsolete ("deprecated")]
			[Register ("setNavTextSize", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavTextSize_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavTextSize (int p0)
			{
				// This setter carries Obsolete with the message "deprecated". SetNavTextSizeDp
				// below takes the same kind of int argument without that mark.
				const string __id = "setNavTextSize.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
#pragma warning restore 0618

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNavTextSizeDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNavTextSizeDp", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNavTextSizeDp_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNavTextSizeDp (int p0)
			{
				// A different Java method from setNavTextSize. The name in this key selects it,
				// even though both take one int.
				const string __id = "setNavTextSizeDp.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate for setNavTextSizeDp, creating it only when the field is
			/// still null.
			/// </summary>
			static Delegate GetSetNavTextSizeDp_IHandler ()
			{
				if (cb_setNavTextSizeDp_I == null)
					cb_setNavTextSizeDp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNavTextSizeDp_I);
				return cb_setNavTextSizeDp_I;
			}

			/// <summary>
			/// Receives the int unchanged; a value of 14 from Java reaches SetNavTextSizeDp as 14.
			/// </summary>
			static IntPtr n_SetNavTextSizeDp_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNavTextSizeDp (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumFieldOffsetY' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumFieldOffsetY", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumFieldOffsetY_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumFieldOffsetY (int p0)
			{
				// setNumFieldOffsetY and setNumFieldOffsetY_B are separate Java methods. The
				// signature part of their keys is identical, so only the name tells them apart.
				const string __id = "setNumFieldOffsetY.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Negative offsets pass through unchanged, so -20 stays -20. This code applies
					// no range check.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the setNumFieldOffsetY callback delegate on first use and then returns the
			/// stored one.
			/// </summary>
			static Delegate GetSetNumFieldOffsetY_IHandler ()
			{
				if (cb_setNumFieldOffsetY_I == null)
					cb_setNumFieldOffsetY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumFieldOffsetY_I);
				return cb_setNumFieldOffsetY_I;
			}

			/// <summary>
			/// Wraps only the receiver; the offset needs no marshaling before the virtual
			/// SetNumFieldOffsetY is called.
			/// </summary>
			static IntPtr n_SetNumFieldOffsetY_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumFieldOffsetY (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumFieldOffsetY_B' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumFieldOffsetY_B", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumFieldOffsetY_B_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumFieldOffsetY_B (int p0)
			{
				// The underscore and B are part of the Java method name, so the key keeps them
				// exactly, and the C# name SetNumFieldOffsetY_B keeps the same spelling.
				const string __id = "setNumFieldOffsetY_B.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the other int handlers, bound to n_SetNumFieldOffsetY_B_I.
			/// </summary>
			static Delegate GetSetNumFieldOffsetY_B_IHandler ()
			{
				if (cb_setNumFieldOffsetY_B_I == null)
					cb_setNumFieldOffsetY_B_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumFieldOffsetY_B_I);
				return cb_setNumFieldOffsetY_B_I;
			}

			/// <summary>
			/// Dispatches to SetNumFieldOffsetY_B, not SetNumFieldOffsetY, so an override of one
			/// does not affect calls to the other.
			/// </summary>
			static IntPtr n_SetNumFieldOffsetY_B_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumFieldOffsetY_B (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumberColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberColor", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumberColor_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumberColor (int p0)
			{
				// The int's 32 bits reach Java unchanged, including values with the sign bit set
				// such as -1.
				const string __id = "setNumberColor.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates or returns the cached delegate for setNumberColor.
			/// </summary>
			static Delegate GetSetNumberColor_IHandler ()
			{
				if (cb_setNumberColor_I == null)
					cb_setNumberColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumberColor_I);
				return cb_setNumberColor_I;
			}

			/// <summary>
			/// A Java call to setNumberColor on a managed peer lands here and goes on to the
			/// virtual SetNumberColor.
			/// </summary>
			static IntPtr n_SetNumberColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumberColor (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumberFieldOffsetX' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberFieldOffsetX", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumberFieldOffsetX_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumberFieldOffsetX (int p0)
			{
				const string __id = "setNumberFieldOffsetX.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// SetNumberFieldOffsetX(24) stores 24 in the slot, and Java's
					// setNumberFieldOffsetX receives 24.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy delegate caching, for setNumberFieldOffsetX.
			/// </summary>
			static Delegate GetSetNumberFieldOffsetX_IHandler ()
			{
				if (cb_setNumberFieldOffsetX_I == null)
					cb_setNumberFieldOffsetX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumberFieldOffsetX_I);
				return cb_setNumberFieldOffsetX_I;
			}

			/// <summary>
			/// Wraps the receiver and forwards the offset; the Builder the setter returns is handed
			/// back to Java as a new local reference.
			/// </summary>
			static IntPtr n_SetNumberFieldOffsetX_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumberFieldOffsetX (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumberLayoutGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberLayoutGravity", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumberLayoutGravity_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumberLayoutGravity (int p0)
			{
				// The gravity is passed as a raw int. Nothing here limits it to any set of values.
				const string __id = "setNumberLayoutGravity.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate for setNumberLayoutGravity, building it on first
			/// request.
			/// </summary>
			static Delegate GetSetNumberLayoutGravity_IHandler ()
			{
				if (cb_setNumberLayoutGravity_I == null)
					cb_setNumberLayoutGravity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumberLayoutGravity_I);
				return cb_setNumberLayoutGravity_I;
			}

			/// <summary>
			/// Forwards the gravity int to the managed SetNumberLayoutGravity, so a C# override
			/// sees the exact value Java passed.
			/// </summary>
			static IntPtr n_SetNumberLayoutGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumberLayoutGravity (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Obsolete like SetNumberSize, the deprecated setter it leads to, so calling that
			/// setter raises no warning here.
			/// </summary>
			[Obsolete]
			static Delegate GetSetNumberSize_IHandler ()
			{
				if (cb_setNumberSize_I == null)
					cb_setNumberSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumberSize_I);
				return cb_setNumberSize_I;
			}
			/// <summary>
			/// Callback for the deprecated setNumberSize; apart from the attribute, its steps match
			/// the int callbacks above.
			/// </summary>
			[Obsolete]
			static IntPtr n_SetNumberSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumberSize (p0));
				return __ret;
			}
#pragma warning restore 0169
#pragma warning disable 0618
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumberSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Obsolete ("deprecated")]
			[Register ("setNumberSize", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumberSize_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumberSize (int p0)
			{
				// The key names setNumberSize; SetNumberSizeDp below uses a different key to reach
				// a different Java method.
				const string __id = "setNumberSize.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
#pragma warning restore 0618

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setNumberSizeDp' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNumberSizeDp", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetNumberSizeDp_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetNumberSizeDp (int p0)
			{
				// The setNumberSizeDp key, which takes the same single int as setNumberSize.
				const string __id = "setNumberSizeDp.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the setNumberSizeDp delegate once and reuses it.
			/// </summary>
			static Delegate GetSetNumberSizeDp_IHandler ()
			{
				if (cb_setNumberSizeDp_I == null)
					cb_setNumberSizeDp_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetNumberSizeDp_I);
				return cb_setNumberSizeDp_I;
			}

			/// <summary>
			/// Wraps the receiver without taking ownership and calls the virtual SetNumberSizeDp.
			/// </summary>
			static IntPtr n_SetNumberSizeDp_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetNumberSizeDp (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setPackageName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPackageName", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPackageName_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPackageName (string? p0)
			{
				// String-argument key. Like SetNavText, this setter has to create and later delete
				// a Java string.
				const string __id = "setPackageName.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// Made before the try, so a failure here skips the finally block, which has no
				// reference to delete.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes only this method's local reference. If the Java builder keeps the
					// string, Java's own references keep that object alive.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns the cached PPL_L delegate for setPackageName.
			/// </summary>
			static Delegate GetSetPackageName_Ljava_lang_String_Handler ()
			{
				if (cb_setPackageName_Ljava_lang_String_ == null)
					cb_setPackageName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPackageName_Ljava_lang_String_);
				return cb_setPackageName_Ljava_lang_String_;
			}

			/// <summary>
			/// Receives a Java string reference that is valid only during this call, and copies it
			/// before using it.
			/// </summary>
			static IntPtr n_SetPackageName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the characters out while the reference is still valid. The managed string
				// stays usable after JNI frees the reference.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPackageName (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setPageBackgroundDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setPageBackgroundDrawable", "(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPageBackgroundDrawable (global::Android.Graphics.Drawables.Drawable? p0)
			{
				// Key for the Drawable-argument setter; the parameter type is
				// android.graphics.drawable.Drawable.
				const string __id = "setPageBackgroundDrawable.(Landroid/graphics/drawable/Drawable;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Drawable goes across as the JNI handle of its existing wrapper, so no
					// Java object or reference is created and nothing is deleted afterward. A null
					// Drawable becomes IntPtr.Zero.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Drawable wrapper reachable until Java has returned, so its handle
					// cannot be released during the call.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily builds the delegate bound to
			/// n_SetPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_.
			/// </summary>
			static Delegate GetSetPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_);
				return cb_setPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
			}

			static IntPtr n_SetPageBackgroundDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// If the Java Drawable already has a managed wrapper, GetObject returns that
				// wrapper, so a C# Drawable subclass keeps its type here.
				global::Android.Graphics.Drawables.Drawable? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPageBackgroundDrawable (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setPageBackgroundPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPageBackgroundPath", "(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPageBackgroundPath_Ljava_lang_String_Handler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPageBackgroundPath (string? p0)
			{
				// Key for setPageBackgroundPath, which takes one string.
				const string __id = "setPageBackgroundPath.(Ljava/lang/String;)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				// New Java string owned by this method until the finally block below.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs on success and on exception, so the string's local reference never
					// outlives this call.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate for setPageBackgroundPath.
			/// </summary>
			static Delegate GetSetPageBackgroundPath_Ljava_lang_String_Handler ()
			{
				if (cb_setPageBackgroundPath_Ljava_lang_String_ == null)
					cb_setPageBackgroundPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPageBackgroundPath_Ljava_lang_String_);
				return cb_setPageBackgroundPath_Ljava_lang_String_;
			}

			static IntPtr n_SetPageBackgroundPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the path text into a managed string; a null reference from Java gives a
				// null string.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPageBackgroundPath (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.mobile.auth.gatewayauth']/class[@name='AuthUIConfig.Builder']/method[@name='setPrivacyAlertAlignment' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPrivacyAlertAlignment", "(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;", "GetSetPrivacyAlertAlignment_IHandler")]
			public unsafe virtual global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? SetPrivacyAlertAlignment (int p0)
			{
				// Key for setPrivacyAlertAlignment, which takes one int.
				const string __id = "setPrivacyAlertAlignment.(I)Lcom/mobile/auth/gatewayauth/AuthUIConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The alignment int is passed through with no check on its value.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the setPrivacyAlertAlignment delegate on first request and then reuses it.
			/// </summary>
			static Delegate GetSetPrivacyAlertAlignment_IHandler ()
			{
				if (cb_setPrivacyAlertAlignment_I == null)
					cb_setPrivacyAlertAlignment_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPrivacyAlertAlignment_I);
				return cb_setPrivacyAlertAlignment_I;
			}

			/// <summary>
			/// Wraps the receiver, calls the virtual SetPrivacyAlertAlignment and returns a new
			/// local reference to its result.
			/// </summary>
			static IntPtr n_SetPrivacyAlertAlignment_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPrivacyAlertAlignment (p0));
				return __ret;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler for setPrivacyAlertAlpha, whose argument is a Java float. The PPF_L shape
			/// takes two pointers and a float and returns a reference.
			/// </summary>
			static Delegate GetSetPrivacyAlertAlpha_FHandler ()
			{
				if (cb_setPrivacyAlertAlpha_F == null)
					cb_setPrivacyAlertAlpha_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_SetPrivacyAlertAlpha_F);
				return cb_setPrivacyAlertAlpha_F;
			}

			/// <summary>
			/// A Java float and a C# float are both 32-bit IEEE values, so 0.5f from Java arrives
			/// as 0.5f.
			/// </summary>
			static IntPtr n_SetPrivacyAlertAlpha_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the managed SetPrivacyAlertAlpha with that float so that a C# override can
				// run, then gives Java a new local reference to the result.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPrivacyAlertAlpha (p0));
				return __ret;
			}
#pragma warning restore 0169
		}
	}
}
