/*
 * Exposes the native OIDAuthorizationService's class methods for discovery, client registration,
 * token requests, and presenting authorization and end-session requests, plus one instance
 * property. Each static method first rejects its required null arguments. It then wraps the
 * managed delegate in a stack BlockLiteral, sends the selector to the class handle, and cleans up
 * the block as soon as the call returns. Results arrive later through the delegate, and the two
 * present methods also return a session object immediately. The class has only protected
 * constructors, so instances come only from wrapping handles created natively.
 */
using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDAuthorizationService", true)]
	public unsafe class OIDAuthorizationService : NSObject {
		
		/// <summary>
		/// Besides backing ClassHandle, this is the receiver for every static method here, because
		/// those map to Objective-C class methods.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly System.IntPtr class_ptr =
			Class.GetHandle ("OIDAuthorizationService");

		public override System.IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// For subclasses that run their own native initializer. It only records IsDirectBinding.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDAuthorizationService (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native instance, such as one handed back by native code.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDAuthorizationService (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("discoverServiceConfigurationForDiscoveryURL:completion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static void DiscoverServiceConfigurationForDiscoveryURL (NSUrl discoveryURL, [BlockProxy (typeof (Trampolines.NIDOIDDiscoveryCallback))] OIDDiscoveryCallback completion)
		{
			if (discoveryURL == null)
				throw new ArgumentNullException ("discoveryURL");
			if (completion == null)
				throw new ArgumentNullException ("completion");
			// The block lives in this stack frame, so its address is valid only during the call.
			// Native code that invokes completion later must copy the block, and CleanupBlock then
			// releases the stack literal's hold on the delegate.
			var block_completion = new BlockLiteral ();
			block_completion.SetupBlockUnsafe (Trampolines.SDOIDDiscoveryCallback.Handler, completion);
			
			// There is no IsDirectBinding branch because the message goes to the class itself, and
			// there is no instance whose subclass could intercept it.
			Messaging.void_objc_msgSend_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("discoverServiceConfigurationForDiscoveryURL:completion:"), discoveryURL.Handle, (IntPtr) (&block_completion));
			block_completion.CleanupBlock ();
		}

		/// <summary>
		/// Same flow as the discovery-URL variant: validate, build the block, send, clean up. Only
		/// the selector and the URL argument differ.
		/// </summary>
		[Export ("discoverServiceConfigurationForIssuer:completion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static void DiscoverServiceConfigurationForIssuer (NSUrl issuerURL, [BlockProxy (typeof (Trampolines.NIDOIDDiscoveryCallback))] OIDDiscoveryCallback completion)
		{
			if (issuerURL == null)
				throw new ArgumentNullException ("issuerURL");
			if (completion == null)
				throw new ArgumentNullException ("completion");
			var block_completion = new BlockLiteral ();
			block_completion.SetupBlockUnsafe (Trampolines.SDOIDDiscoveryCallback.Handler, completion);
			
			Messaging.void_objc_msgSend_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("discoverServiceConfigurationForIssuer:completion:"), issuerURL.Handle, (IntPtr) (&block_completion));
			block_completion.CleanupBlock ();
		}

		[Export ("performRegistrationRequest:completion:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static void PerformRegistrationRequest (OIDRegistrationRequest request, [BlockProxy (typeof (Trampolines.NIDOIDRegistrationCompletion))] OIDRegistrationCompletion completion)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			if (completion == null)
				throw new ArgumentNullException ("completion");
			// The completion delegate is wrapped through the registration trampoline, so its
			// signature must match OIDRegistrationCompletion.
			var block_completion = new BlockLiteral ();
			block_completion.SetupBlockUnsafe (Trampolines.SDOIDRegistrationCompletion.Handler, completion);
			
			Messaging.void_objc_msgSend_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("performRegistrationRequest:completion:"), request.Handle, (IntPtr) (&block_completion));
			block_completion.CleanupBlock ();
		}

		[Export ("performTokenRequest:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static void PerformTokenRequest (OIDTokenRequest request, [BlockProxy (typeof (Trampolines.NIDOIDTokenCallback))] OIDTokenCallback callback)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDOIDTokenCallback.Handler, callback);
			
			Messaging.void_objc_msgSend_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("performTokenRequest:callback:"), request.Handle, (IntPtr) (&block_callback));
			block_callback.CleanupBlock ();
		}

		[Export ("performTokenRequest:originalAuthorizationResponse:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static void PerformTokenRequest (OIDTokenRequest request, OIDAuthorizationResponse authorizationResponse, [BlockProxy (typeof (Trampolines.NIDOIDTokenCallback))] OIDTokenCallback callback)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			// authorizationResponse is deliberately not checked. A null value is sent as nil, so
			// only request and callback are required here.
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDOIDTokenCallback.Handler, callback);
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("performTokenRequest:originalAuthorizationResponse:callback:"), request.Handle, authorizationResponse == null ? IntPtr.Zero : authorizationResponse.Handle, (IntPtr) (&block_callback));
			block_callback.CleanupBlock ();
		}

		[Export ("presentAuthorizationRequest:externalUserAgent:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static IOIDExternalUserAgentSession PresentAuthorizationRequest (OIDAuthorizationRequest request, IOIDExternalUserAgent externalUserAgent, [BlockProxy (typeof (Trampolines.NIDOIDAuthorizationCallback))] OIDAuthorizationCallback callback)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			if (externalUserAgent == null)
				throw new ArgumentNullException ("externalUserAgent");
			if (callback == null)
				throw new ArgumentNullException ("callback");

			// The block is set up before the send and cleaned up only after the returned handle
			// has been wrapped, so the stack literal stays valid for the whole native call.
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDOIDAuthorizationCallback.Handler, callback);
			// owns false means the caller does not already hold the returned session, so the
			// wrapper adds its own reference. A nil return yields null.
			var __ret = Runtime.GetINativeObject<IOIDExternalUserAgentSession> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("presentAuthorizationRequest:externalUserAgent:callback:"), request.Handle, externalUserAgent.Handle, (IntPtr) (&block_callback)), false);
			block_callback.CleanupBlock ();
			return __ret;
		}

		[Export ("presentEndSessionRequest:externalUserAgent:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe static IOIDExternalUserAgentSession PresentEndSessionRequest (OIDEndSessionRequest request, IOIDExternalUserAgent externalUserAgent, [BlockProxy (typeof (Trampolines.NIDOIDEndSessionCallback))] OIDEndSessionCallback callback)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			if (externalUserAgent == null)
				throw new ArgumentNullException ("externalUserAgent");
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			// Mirrors PresentAuthorizationRequest, using the end-session trampoline and callback
			// type instead.
			block_callback.SetupBlockUnsafe (Trampolines.SDOIDEndSessionCallback.Handler, callback);
			var __ret = Runtime.GetINativeObject<IOIDExternalUserAgentSession> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("presentEndSessionRequest:externalUserAgent:callback:"), request.Handle, externalUserAgent.Handle, (IntPtr) (&block_callback)), false);
			block_callback.CleanupBlock ();
			return __ret;
		}

		/// <summary>
		/// Instance property, so unlike the static methods it branches on IsDirectBinding. It
		/// returns null when the native configuration is unset.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDServiceConfiguration Configuration {
			[Export ("configuration")]
			get {
				OIDServiceConfiguration __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<OIDServiceConfiguration> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("configuration")));
				} else {
					__ret = Runtime.GetNSObject<OIDServiceConfiguration> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("configuration")));
				}
				return __ret;
			}
		}
	}
}
