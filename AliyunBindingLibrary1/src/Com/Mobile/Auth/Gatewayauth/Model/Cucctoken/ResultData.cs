/*
 * Makes a Java object reachable from C# by wrapping it in a managed peer. It exposes five string
 * properties, one long property, and the FromJson/ToJson pair, and each one forwards to a Java
 * method through the shared static _members table. Calls run in two directions. Managed code calls
 * out through _members.InstanceMethods. Java calls into a managed subclass's overrides come back
 * through the n_* callbacks, whose delegates are built lazily by the Get*Handler methods named in
 * each Register attribute. Strings and objects cross the boundary as JNI references, and each
 * accessor decides who owns and releases them.
 */
#nullable restore
namespace Com.Mobile.Auth.Gatewayauth.Model.Cucctoken
{
    /// <summary>
    /// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type. The Java
    /// class with this exact JNI name must already exist at runtime, and the mapping between the
    /// two depends on this string alone.
    /// </summary>
    [global::Android.Runtime.Register("com/mobile/auth/gatewayauth/model/cucctoken/ResultData", DoNotGenerateAcw=true)]
    public class ResultData : global::Java.Lang.Object, global::Com.Nirvana.Tools.Jsoner.IJsoner
    {
        /// <summary>
        /// This single per-class table caches the Java class reference and looks up method IDs.
        /// Every __id string below is a method name plus its JNI signature, and it must match the
        /// Java class exactly or the lookup fails when that member is first called.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/mobile/auth/gatewayauth/model/cucctoken/ResultData", typeof(ResultData));

        /// <summary>
        /// Gives the raw handle of the Java class, read from the same peer table, so other code in
        /// the assembly can use the class reference without resolving it again.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java instance that already exists. The
        /// transfer argument says whether the wrapper takes over the incoming reference or leaves
        /// ownership with the caller.
        /// </summary>
        protected ResultData(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ResultData() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero Handle means a Java object is already attached, for example when Java
            // created the instance and is activating its managed peer. Creating a second object
            // here would leave one of them without a peer.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;

            try {
                // Passing GetType() rather than typeof(ResultData) means a managed subclass is
                // created as its own type. SetHandle sits between StartCreateInstance and
                // FinishCreateInstance so the peer owns the new local reference (TransferLocalRef)
                // before creation completes.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object) this).GetType(), null);
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// This field caches the delegate for the getAccessCode callback. It is built on first
        /// request and reused afterwards. The null check and the assignment are not locked, so a
        /// race can only build an equivalent delegate twice.
        /// </summary>
        private static global::System.Delegate? cb_getAccessCode;
        /// <summary>
        /// This handler is named in the Register attribute on the AccessCode getter. The runtime
        /// asks for it when it binds Java's getAccessCode to a managed override, and
        /// JNINativeWrapper.CreateDelegate wraps n_GetAccessCode so exceptions are handled at the
        /// JNI boundary.
        /// </summary>
        private static global::System.Delegate GetGetAccessCodeHandler()
        {
            if (cb_getAccessCode is null)
                cb_getAccessCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetAccessCode);
            return cb_getAccessCode;
        }

        /// <summary>
        /// Entry point when Java calls getAccessCode on an object backed by a managed subclass. The
        /// peer is looked up with DoNotTransfer because the caller still owns native__this. Reading
        /// the virtual AccessCode runs the override, and the result goes back as a new local Java
        /// string (IntPtr.Zero for a null string).
        /// </summary>
        private static global::System.IntPtr n_GetAccessCode(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.AccessCode);
        }

        private static global::System.Delegate? cb_setAccessCode_Ljava_lang_String_;
        private static global::System.Delegate GetSetAccessCode_Ljava_lang_String_Handler()
        {
            if (cb_setAccessCode_Ljava_lang_String_ is null)
                cb_setAccessCode_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetAccessCode_Ljava_lang_String_);
            return cb_setAccessCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for Java's setAccessCode. The string reference belongs to the Java caller,
        /// so GetString copies it with DoNotTransfer and does not free it. The null-forgiving
        /// operator lets a Java null reach the setter as null even though the property type is
        /// non-nullable.
        /// </summary>
        private static void n_SetAccessCode_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.AccessCode = p0!;
        }

        /// <summary>
        /// The getter calls Java's getAccessCode virtually, so a Java subclass override runs. The
        /// setter turns the managed string into a Java string and passes it as the only argument.
        /// For example, setting "abc" creates one local reference, calls setAccessCode with it, and
        /// deletes that reference afterwards.
        /// </summary>
        public virtual unsafe string AccessCode
        {
            [global::Android.Runtime.Register("getAccessCode", "()Ljava/lang/String;", "GetGetAccessCodeHandler")]
            get {
                const string __id = "getAccessCode.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to GetString, which
                    // copies the characters and releases the reference. A null Java result becomes
                    // null despite the non-nullable return type.
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setAccessCode", "(Ljava/lang/String;)V", "GetSetAccessCode_Ljava_lang_String_Handler")]
            set {
                const string __id = "setAccessCode.(Ljava/lang/String;)V";
                // The local reference is created before the try block so the finally block can
                // always delete it. Local references are limited per JNI frame, so repeated setter
                // calls from a long-running native thread would otherwise pile them up.
                global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try {
                    // JNI arguments go in an array of JniArgumentValue. One element on the stack
                    // avoids a heap allocation, which is why the property is marked unsafe.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                    // The reference is deleted even if the Java setter throws. Java has already
                    // received the string by then, so freeing the local reference does not affect
                    // the value Java stored.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// This is the same lazy delegate cache as the AccessCode callbacks, here for Java's
        /// getAccess_token. The handler name in the getter's Register attribute must stay in sync
        /// with GetGetAccess_tokenHandler.
        /// </summary>
        private static global::System.Delegate? cb_getAccess_token;
        private static global::System.Delegate GetGetAccess_tokenHandler()
        {
            if (cb_getAccess_token is null)
                cb_getAccess_token = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetAccess_token);
            return cb_getAccess_token;
        }

        /// <summary>
        /// Java-side calls to getAccess_token reach a managed override through this callback. The
        /// returned local string is owned by the Java caller from then on.
        /// </summary>
        private static global::System.IntPtr n_GetAccess_token(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Access_token);
        }

        private static global::System.Delegate? cb_setAccess_token_Ljava_lang_String_;
        private static global::System.Delegate GetSetAccess_token_Ljava_lang_String_Handler()
        {
            if (cb_setAccess_token_Ljava_lang_String_ is null)
                cb_setAccess_token_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetAccess_token_Ljava_lang_String_);
            return cb_setAccess_token_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string is copied, not taken over, because the reference stays owned by the
        /// Java caller.
        /// </summary>
        private static void n_SetAccess_token_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Access_token = p0!;
        }

        /// <summary>
        /// This property follows the AccessCode pattern: a virtual Java call on get, and a
        /// temporary Java string that is freed in finally on set. Its JNI names use the underscored
        /// spelling getAccess_token and setAccess_token, and both __id strings must keep that
        /// spelling.
        /// </summary>
        public virtual unsafe string Access_token
        {
            [global::Android.Runtime.Register("getAccess_token", "()Ljava/lang/String;", "GetGetAccess_tokenHandler")]
            get {
                const string __id = "getAccess_token.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setAccess_token", "(Ljava/lang/String;)V", "GetSetAccess_token_Ljava_lang_String_Handler")]
            set {
                const string __id = "setAccess_token.(Ljava/lang/String;)V";
                global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// The Expires callbacks carry a primitive long, so no string conversion or reference
        /// cleanup is involved in either direction.
        /// </summary>
        private static global::System.Delegate? cb_getExpires;
        private static global::System.Delegate GetGetExpiresHandler()
        {
            if (cb_getExpires is null)
                cb_getExpires = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, long>) n_GetExpires);
            return cb_getExpires;
        }

        /// <summary>
        /// The JNI long (J) arrives and leaves as a C# long unchanged. For example, a Java value of
        /// 7200 reaches the override as 7200 with no conversion step.
        /// </summary>
        private static long n_GetExpires(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.Expires;
        }

        private static global::System.Delegate? cb_setExpires_J;
        private static global::System.Delegate GetSetExpires_JHandler()
        {
            if (cb_setExpires_J is null)
                cb_setExpires_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, long>) n_SetExpires_J);
            return cb_setExpires_J;
        }

        /// <summary>
        /// Java passes the new value directly as p0. The setter runs on the managed peer without
        /// creating any local reference.
        /// </summary>
        private static void n_SetExpires_J(global::System.IntPtr jnienv, global::System.IntPtr native__this, long p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Expires = p0;
        }

        /// <summary>
        /// InvokeVirtualInt64Method matches the J return type in the signature. Changing the
        /// property to int would break the lookup, because Java's getExpires is declared as
        /// returning long.
        /// </summary>
        public virtual unsafe long Expires
        {
            [global::Android.Runtime.Register("getExpires", "()J", "GetGetExpiresHandler")]
            get {
                const string __id = "getExpires.()J";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setExpires", "(J)V", "GetSetExpires_JHandler")]
            set {
                const string __id = "setExpires.(J)V";
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // A primitive argument is stored by value in the argument slot. With no Java
                    // reference to release, the finally block has nothing to do.
                    __args[0] = new global::Java.Interop.JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                }
            }
        }

        private static global::System.Delegate? cb_getMobile;
        private static global::System.Delegate GetGetMobileHandler()
        {
            if (cb_getMobile is null)
                cb_getMobile = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetMobile);
            return cb_getMobile;
        }

        /// <summary>
        /// The Mobile getter callback follows the same pattern as the other string callbacks: the
        /// peer is looked up without transfer and a new local Java string is returned.
        /// </summary>
        private static global::System.IntPtr n_GetMobile(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Mobile);
        }

        private static global::System.Delegate? cb_setMobile_Ljava_lang_String_;
        private static global::System.Delegate GetSetMobile_Ljava_lang_String_Handler()
        {
            if (cb_setMobile_Ljava_lang_String_ is null)
                cb_setMobile_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetMobile_Ljava_lang_String_);
            return cb_setMobile_Ljava_lang_String_;
        }

        private static void n_SetMobile_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Mobile = p0!;
        }

        /// <summary>
        /// The Mobile property uses the string accessor pattern described for AccessCode, against
        /// Java's getMobile and setMobile.
        /// </summary>
        public virtual unsafe string Mobile
        {
            [global::Android.Runtime.Register("getMobile", "()Ljava/lang/String;", "GetGetMobileHandler")]
            get {
                const string __id = "getMobile.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setMobile", "(Ljava/lang/String;)V", "GetSetMobile_Ljava_lang_String_Handler")]
            set {
                const string __id = "setMobile.(Ljava/lang/String;)V";
                global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        private static global::System.Delegate? cb_getOperatorType;
        private static global::System.Delegate GetGetOperatorTypeHandler()
        {
            if (cb_getOperatorType is null)
                cb_getOperatorType = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetOperatorType);
            return cb_getOperatorType;
        }

        /// <summary>
        /// Returns the managed override's OperatorType to Java as a new local string reference.
        /// </summary>
        private static global::System.IntPtr n_GetOperatorType(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.OperatorType);
        }

        private static global::System.Delegate? cb_setOperatorType_Ljava_lang_String_;
        private static global::System.Delegate GetSetOperatorType_Ljava_lang_String_Handler()
        {
            if (cb_setOperatorType_Ljava_lang_String_ is null)
                cb_setOperatorType_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetOperatorType_Ljava_lang_String_);
            return cb_setOperatorType_Ljava_lang_String_;
        }

        private static void n_SetOperatorType_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OperatorType = p0!;
        }

        /// <summary>
        /// The OperatorType property is a plain string bridge to Java's getOperatorType and
        /// setOperatorType, with the same reference ownership as the other string properties.
        /// </summary>
        public virtual unsafe string OperatorType
        {
            [global::Android.Runtime.Register("getOperatorType", "()Ljava/lang/String;", "GetGetOperatorTypeHandler")]
            get {
                const string __id = "getOperatorType.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setOperatorType", "(Ljava/lang/String;)V", "GetSetOperatorType_Ljava_lang_String_Handler")]
            set {
                const string __id = "setOperatorType.(Ljava/lang/String;)V";
                global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        private static global::System.Delegate? cb_getToken_type;
        private static global::System.Delegate GetGetToken_typeHandler()
        {
            if (cb_getToken_type is null)
                cb_getToken_type = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_GetToken_type);
            return cb_getToken_type;
        }

        /// <summary>
        /// Returns the Token_type override's value to Java. A null managed string becomes a null
        /// Java reference.
        /// </summary>
        private static global::System.IntPtr n_GetToken_type(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.NewString (__this.Token_type);
        }

        private static global::System.Delegate? cb_setToken_type_Ljava_lang_String_;
        private static global::System.Delegate GetSetToken_type_Ljava_lang_String_Handler()
        {
            if (cb_setToken_type_Ljava_lang_String_ is null)
                cb_setToken_type_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_SetToken_type_Ljava_lang_String_);
            return cb_setToken_type_Ljava_lang_String_;
        }

        private static void n_SetToken_type_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Token_type = p0!;
        }

        /// <summary>
        /// The Token_type property bridges to Java's getToken_type and setToken_type. As with
        /// Access_token, the underscored JNI names must match the Java class exactly.
        /// </summary>
        public virtual unsafe string Token_type
        {
            [global::Android.Runtime.Register("getToken_type", "()Ljava/lang/String;", "GetGetToken_typeHandler")]
            get {
                const string __id = "getToken_type.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setToken_type", "(Ljava/lang/String;)V", "GetSetToken_type_Ljava_lang_String_Handler")]
            set {
                const string __id = "setToken_type.(Ljava/lang/String;)V";
                global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        private static global::System.Delegate? cb_fromJson_Lorg_json_JSONObject_;
        private static global::System.Delegate GetFromJson_Lorg_json_JSONObject_Handler()
        {
            if (cb_fromJson_Lorg_json_JSONObject_ is null)
                cb_fromJson_Lorg_json_JSONObject_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_FromJson_Lorg_json_JSONObject_);
            return cb_fromJson_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Entry point when Java calls fromJson on a managed subclass. The JSONObject argument is
        /// wrapped with DoNotTransfer because the Java caller keeps the reference. A Java null
        /// comes through as null to the override despite the non-nullable parameter.
        /// </summary>
        private static void n_FromJson_Lorg_json_JSONObject_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.FromJson(p0);
        }

        [global::Android.Runtime.Register("fromJson", "(Lorg/json/JSONObject;)V", "GetFromJson_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void FromJson(global::Org.Json.JSONObject p0)
        {
            const string __id = "fromJson.(Lorg/json/JSONObject;)V";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null p0 is sent as a Java null (IntPtr.Zero) rather than throwing on the
                // managed side. What Java's fromJson then does with null is left to the Java
                // implementation.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
                // Keeps p0 reachable until the Java call has returned. Otherwise the managed
                // wrapper could be collected during the call and its handle released while Java is
                // still using it.
                global::System.GC.KeepAlive(p0);
            }
        }

        private static global::System.Delegate? cb_toJson;
        private static global::System.Delegate GetToJsonHandler()
        {
            if (cb_toJson is null)
                cb_toJson = global::Android.Runtime.JNINativeWrapper.CreateDelegate((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_ToJson);
            return cb_toJson;
        }

        /// <summary>
        /// Java-side toJson calls on a managed subclass are routed through here. ToLocalJniHandle
        /// returns a new local reference that the Java caller then owns.
        /// </summary>
        private static global::System.IntPtr n_ToJson(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Mobile.Auth.Gatewayauth.Model.Cucctoken.ResultData>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ToJson());
        }

        [global::Android.Runtime.Register("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler")]
        public virtual unsafe global::Org.Json.JSONObject ToJson()
        {
            const string __id = "toJson.()Lorg/json/JSONObject;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }
    }
}
