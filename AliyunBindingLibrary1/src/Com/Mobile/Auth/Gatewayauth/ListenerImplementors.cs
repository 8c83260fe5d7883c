/*
 * Defines the event-argument classes and the Java-visible listener objects that turn Java listener
 * callbacks into .NET handler calls. Each implementor creates its Java peer through a no-argument
 * constructor, stores the sender, and exposes public handler fields. When Java calls a listener
 * method, the implementor reads the matching handler and, if one is set, invokes it with the
 * sender and a new args object carrying the callback's values. __IsEmpty reports whether any
 * handler is still attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mobile.Auth.Gatewayauth {

	// event args for com.mobile.auth.gatewayauth.ActivityResultListener.onActivityResult
	public partial class ActivityResultEventArgs : global::System.EventArgs {

		/// <summary>
		/// Stores the three callback values unchanged; the properties are read-only, so one handler
		/// cannot change what another handler sees.
		/// </summary>
		public ActivityResultEventArgs (int p0, int p1, global::Android.Content.Intent? p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		global::Android.Content.Intent? p2;
		public global::Android.Content.Intent? P2 {
			get { return p2; }
		}
	}

	// event args for com.mobile.auth.gatewayauth.TokenResultListener.onTokenFailed
	public partial class TokenFailedEventArgs2EventArgs : global::System.EventArgs {

		/// <summary>
		/// Holds the string Java passed to onTokenFailed, which may be null.
		/// </summary>
		public TokenFailedEventArgs2EventArgs (string? p0)
		{
			this.p0 = p0;
		}

		string? p0;
		public string? P0 {
			get { return p0; }
		}
	}

	// event args for com.mobile.auth.gatewayauth.TokenResultListener.onTokenSuccess
	public partial class TokenSuccessEventArgs2EventArgs : global::System.EventArgs {

		public TokenSuccessEventArgs2EventArgs (string? p0)
		{
			this.p0 = p0;
		}

		string? p0;
		public string? P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// The Java listener that PhoneNumberAuthHelper.ActivityResult registers; each Java callback
	/// raises Handler with the helper as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/mobile/auth/gatewayauth/ActivityResultListenerImplementor")]
	internal sealed partial class IActivityResultListenerImplementor : global::Java.Lang.Object, IActivityResultListener {

		/// <summary>
		/// Object passed as the sender to handlers; it is set after the Java peer exists.
		/// </summary>
		object? sender;

		public unsafe IActivityResultListenerImplementor (object? sender)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Creates the Java listener object through its no-argument constructor and binds it to
			// this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// A public field rather than an event, so subscribing code assigns or combines delegates
		/// on it directly.
		/// </summary>
		public EventHandler<ActivityResultEventArgs>? Handler;
#pragma warning restore 0649

		/// <summary>
		/// Invoked when Java calls the listener; if no handler is set, the callback does nothing.
		/// </summary>
		public void OnActivityResult (int p0, int p1, global::Android.Content.Intent? p2)
		{
			// Copies the field first, so a handler removed between the null check and the call
			// cannot cause a null reference.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ActivityResultEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// True when no handler is left, meaning the listener has nothing to forward.
		/// </summary>
		internal static bool __IsEmpty (IActivityResultListenerImplementor value)
		{
			return value.Handler == null;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("mono/com/mobile/auth/gatewayauth/ActivityResultListenerImplementor", typeof (IActivityResultListenerImplementor));
	}

	/// <summary>
	/// One Java TokenResultListener serves both token events; it is empty only when neither has a
	/// handler.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/mobile/auth/gatewayauth/TokenResultListenerImplementor")]
	internal sealed partial class ITokenResultListenerImplementor : global::Java.Lang.Object, ITokenResultListener {

		object? sender;

		public unsafe ITokenResultListenerImplementor (object? sender)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// The failure and success handlers are separate but share one sender and one Java
		/// listener.
		/// </summary>
		public EventHandler<TokenFailedEventArgs2EventArgs>? TokenFailedEventArgs2Handler;
#pragma warning restore 0649

		/// <summary>
		/// Invokes the failure handler with the string Java supplied; the success path below works
		/// the same way.
		/// </summary>
		public void TokenFailedEventArgs2 (string? p0)
		{
			var __h = TokenFailedEventArgs2Handler;
			if (__h != null)
				__h (sender, new TokenFailedEventArgs2EventArgs (p0));
		}
#pragma warning disable 0649
		public EventHandler<TokenSuccessEventArgs2EventArgs>? TokenSuccessEventArgs2Handler;
#pragma warning restore 0649

		public void TokenSuccessEventArgs2 (string? p0)
		{
			var __h = TokenSuccessEventArgs2Handler;
			if (__h != null)
				__h (sender, new TokenSuccessEventArgs2EventArgs (p0));
		}

		internal static bool __IsEmpty (ITokenResultListenerImplementor value)
		{
			// Both handlers must be null; if only the success handler is set, this returns false.
			return value.TokenFailedEventArgs2Handler == null && value.TokenSuccessEventArgs2Handler == null;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("mono/com/mobile/auth/gatewayauth/TokenResultListenerImplementor", typeof (ITokenResultListenerImplementor));
	}

	[global::Android.Runtime.Register ("mono/com/mobile/auth/gatewayauth/AuthUIControlClickListenerImplementor")]
	internal sealed partial class IAuthUIControlClickListenerImplementor : global::Java.Lang.Object, IAuthUIControlClickListener {

		object? sender;

		public unsafe IAuthUIControlClickListenerImplementor (object? sender)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<AuthUIControlClickEventArgs>? Handler;
#pragma warning restore 0649

		/// <summary>
		/// Forwards the two strings and the Context from Java in their original order.
		/// </summary>
		public void OnClick (string? p0, global::Android.Content.Context? p1, string? p2)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new AuthUIControlClickEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// Same rule as the other implementors: the listener counts as empty once Handler is null.
		/// </summary>
		internal static bool __IsEmpty (IAuthUIControlClickListenerImplementor value)
		{
			return value.Handler == null;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("mono/com/mobile/auth/gatewayauth/AuthUIControlClickListenerImplementor", typeof (IAuthUIControlClickListenerImplementor));
	}
}
