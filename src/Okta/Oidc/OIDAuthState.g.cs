using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDAuthState", true)]
	public unsafe class OIDAuthState : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDAuthState");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDAuthState (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDAuthState (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("authStateByPresentingAuthorizationRequest:externalUserAgent:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static IOIDExternalUserAgentSession AuthStateByPresentingAuthorizationRequest (OIDAuthorizationRequest authorizationRequest, IOIDExternalUserAgent externalUserAgent, [BlockProxy (typeof (Trampolines.NIDOIDAuthStateAuthorizationCallback))] OIDAuthStateAuthorizationCallback callback)
		{
			if (authorizationRequest == null)
				throw new ArgumentNullException ("authorizationRequest");
			if (externalUserAgent == null)
				throw new ArgumentNullException ("externalUserAgent");
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDOIDAuthStateAuthorizationCallback.Handler, callback);
			IOIDExternalUserAgentSession __ret;
			__ret = Runtime.GetINativeObject<IOIDExternalUserAgentSession> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("authStateByPresentingAuthorizationRequest:externalUserAgent:callback:"), authorizationRequest.Handle, externalUserAgent.Handle, (IntPtr) (&block_callback)), false);
			block_callback.CleanupBlock ();
			return __ret;
		}

		[Export ("performActionWithFreshTokens:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe virtual void PerformActionWithFreshTokens ([BlockProxy (typeof (Trampolines.NIDOIDAuthStateAction))] OIDAuthStateAction action)
		{
			if (action == null)
				throw new ArgumentNullException ("action");
			var block_action = new BlockLiteral ();
			block_action.SetupBlockUnsafe (Trampolines.SDOIDAuthStateAction.Handler, action);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("performActionWithFreshTokens:"), (IntPtr) (&block_action));
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("performActionWithFreshTokens:"), (IntPtr) (&block_action));
			}
			block_action.CleanupBlock ();
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual IOIDAuthStateChangeDelegate StateChangeDelegate {
			[Export ("stateChangeDelegate", ArgumentSemantic.Weak)]
			get {
				IOIDAuthStateChangeDelegate __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetINativeObject<IOIDAuthStateChangeDelegate> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("stateChangeDelegate")), false);
				} else {
					__ret = Runtime.GetINativeObject<IOIDAuthStateChangeDelegate> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("stateChangeDelegate")), false);
				}
				return __ret;
			}
			[Export ("setStateChangeDelegate:", ArgumentSemantic.Weak)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setStateChangeDelegate:"), value == null ? IntPtr.Zero : value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setStateChangeDelegate:"), value == null ? IntPtr.Zero : value.Handle);
				}
			}
		}
	}
}
