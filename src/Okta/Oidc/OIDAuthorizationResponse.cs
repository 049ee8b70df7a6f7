/*
 * Wraps the native OIDAuthorizationResponse object so managed code can create, copy, archive and
 * read it. Each member forwards to a native selector. It uses objc_msgSend on Handle, or
 * objc_msgSendSuper on SuperHandle when IsDirectBinding is false. Every constructor sets
 * IsDirectBinding before anything else, because all later calls branch on it. The read-only
 * properties return values held by the native object, converted to managed strings or wrappers.
 * The token-exchange members produce an OIDTokenRequest, which is the type
 * OIDAuthorizationService.PerformTokenRequest accepts.
 */
using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDAuthorizationResponse", true)]
	public unsafe class OIDAuthorizationResponse : NSObject, INSCoding, INativeObject, IDisposable, INSCopying, INSSecureCoding {
		
		/// <summary>
		/// Native class handle, looked up by name once when the type is initialized. ClassHandle
		/// returns it so the NSObject base can allocate and identify instances of this Objective-C
		/// class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly System.IntPtr class_ptr =
			Class.GetHandle ("OIDAuthorizationResponse");

		public override System.IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Decodes a response from an archive. NSObjectFlag.Empty makes the base create the wrapper
		/// without running a native initializer, and initWithCoder: then supplies the real handle.
		/// coder is dereferenced directly, so a null coder fails at coder.Handle rather than with
		/// ArgumentNullException.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("initWithCoder:")]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public OIDAuthorizationResponse (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Compares assemblies rather than exact types. An instance whose runtime type comes
			// from another assembly is a managed subclass, and its calls must go to the native
			// superclass so that exported overrides are not re-entered recursively.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// For subclasses that run their own native initializer later. It only records
		/// IsDirectBinding and sends no message.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDAuthorizationResponse (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native instance that already exists, given by its handle, such as one returned
		/// from a native call.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDAuthorizationResponse (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithRequest:parameters:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDAuthorizationResponse (OIDAuthorizationRequest request, NSDictionary<NSString, NSCopying> parameters) : base (NSObjectFlag.Empty)
		{
			// Both arguments are checked before IsDirectBinding is set, so a null request or
			// parameters dictionary throws ArgumentNullException before any native call is made.
			if (request == null)
				throw new ArgumentNullException ("request");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");

			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithRequest:parameters:"), request.Handle, parameters.Handle), "initWithRequest:parameters:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithRequest:parameters:"), request.Handle, parameters.Handle), "initWithRequest:parameters:");
			}
		}

		[Export ("copyWithZone:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual NSObject Copy (NSZone zone)
		{
			if (zone == null)
				throw new ArgumentNullException ("zone");
			// Passes owns true because a copy selector returns an object the caller already holds
			// a reference to. The wrapper takes over that reference instead of adding a second one
			// that would never be released.
			if (IsDirectBinding) {
				return Runtime.GetNSObject (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			} else {
				return Runtime.GetNSObject (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			}
		}

		/// <summary>
		/// Archives the object into encoder. This pairs with the initWithCoder: constructor, which
		/// reads the same archive back.
		/// </summary>
		[Export ("encodeWithCoder:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual void EncodeTo (NSCoder encoder)
		{
			if (encoder == null)
				throw new ArgumentNullException ("encoder");
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			}
		}

		[Export ("tokenExchangeRequestWithAdditionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDTokenRequest TokenExchangeRequestWithAdditionalParameters (NSDictionary<NSString, NSString> additionalParameters)
		{
			// Unlike the other arguments in this file, a null dictionary is not rejected: it is
			// sent as nil, giving the token request with no extra parameters.
			if (IsDirectBinding) {
				return Runtime.GetNSObject<OIDTokenRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("tokenExchangeRequestWithAdditionalParameters:"), additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle));
			} else {
				return Runtime.GetNSObject<OIDTokenRequest> (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("tokenExchangeRequestWithAdditionalParameters:"), additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AccessToken {
			[Export ("accessToken")]
			get {
				// NSString.FromHandle turns a nil result into null, so each string property here
				// returns null when the native value is absent.
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("accessToken")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("accessToken")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDate AccessTokenExpirationDate {
			[Export ("accessTokenExpirationDate")]
			get {
				// Runtime.GetNSObject<T> yields null for a nil handle, so each object-valued
				// property returns null when the value is unset. For non-null results it reuses or
				// creates the managed wrapper for the handle.
				NSDate __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("accessTokenExpirationDate")));
				} else {
					__ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("accessTokenExpirationDate")));
				}
				return __ret;
			}
		}

		/// <summary>
		/// Values are typed only as NSCopying, so callers must cast each value to the concrete
		/// class they expect, such as NSString.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSCopying> AdditionalParameters {
			[Export ("additionalParameters")]
			get {
				NSDictionary<NSString, NSCopying> __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, NSCopying>> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("additionalParameters")));
				} else {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, NSCopying>> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("additionalParameters")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AuthorizationCode {
			[Export ("authorizationCode")]
			get {
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("authorizationCode")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("authorizationCode")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string IdToken {
			[Export ("idToken")]
			get {
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("idToken")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("idToken")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDAuthorizationRequest Request {
			[Export ("request")]
			get {
				// Returns a wrapper for whatever request the native object currently holds. This
				// may be a different managed instance from the one passed to the constructor.
				OIDAuthorizationRequest __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<OIDAuthorizationRequest> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("request")));
				} else {
					__ret = Runtime.GetNSObject<OIDAuthorizationRequest> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("request")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Scope {
			[Export ("scope")]
			get {
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("scope")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("scope")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string State {
			[Export ("state")]
			get {
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("state")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("state")));
				}
			}
		}

		/// <summary>
		/// Parameterless counterpart of TokenExchangeRequestWithAdditionalParameters, with the same
		/// null result when no request can be formed natively.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDTokenRequest TokenExchangeRequest {
			[Export ("tokenExchangeRequest")]
			get {
				OIDTokenRequest __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<OIDTokenRequest> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("tokenExchangeRequest")));
				} else {
					__ret = Runtime.GetNSObject<OIDTokenRequest> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("tokenExchangeRequest")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string TokenType {
			[Export ("tokenType")]
			get {
				if (IsDirectBinding) {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("tokenType")));
				} else {
                                        return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("tokenType")));
				}
			}
		}
	}
}
