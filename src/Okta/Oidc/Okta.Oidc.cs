/*
 * Wraps the native Objective-C classes OIDTokenRequest and OIDTokenResponse as managed NSObject
 * subclasses, so C# code can build a token request, wrap a response around it, and read the fields
 * of both. Every constructor, method and property forwards to the native object by sending its
 * selector through the ApiDefinition.Messaging entry points. Apart from the native handle, the
 * only per-instance state is the IsDirectBinding flag, which every constructor sets. That flag
 * decides whether a message goes to the object itself or to its native superclass implementation.
 * A response is created from a request plus a parameter dictionary, and its Request property
 * returns that request.
 */
namespace Okta.Oidc
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using Foundation;
	using ObjCRuntime;
	using UIKit;
	using System.Diagnostics.CodeAnalysis;
	// @interface OIDTokenRequest : NSObject <NSSecureCoding, NSCopying>
	[Register("OIDTokenRequest", true)]
	public class OIDTokenRequest : NSObject, INSCoding, INSCopying, INSSecureCoding
	{
		/// <summary>
		/// Reports the native class handle that class_ptr looked up once, so the runtime maps this
		/// managed type to the native OIDTokenRequest class rather than to plain NSObject.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Rebuilds a request from archived data by running the native initWithCoder:. The base
		/// call with NSObjectFlag.Empty creates the managed wrapper without a native object.
		/// InitializeHandle then adopts the pointer that the native initializer returns, and the
		/// selector name is passed along so a failed initialization can name it.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public OIDTokenRequest (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the runtime type is declared in the binding
			// assembly itself. For a subclass declared in another assembly it is false. It has to
			// be set before any message is sent, because each branch below reads it.
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (this.IsDirectBinding) {
				// Direct case: the init message goes to this object's own handle.
				this.InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				// Subclass case: objc_msgSendSuper targets SuperHandle, so the native
				// OIDTokenRequest implementation runs instead of a subclass's registered override,
				// which would otherwise route the call back into managed code.
				this.InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// Used by subclasses that create the native object themselves. It only records the binding
		/// mode and sends nothing.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDTokenRequest (NSObjectFlag t) : base (t)
		{
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native pointer that already exists, as the runtime does when a native getter
		/// such as OIDTokenResponse.Request returns an OIDTokenRequest. No init message is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDTokenRequest (IntPtr handle) : base (handle)
		{
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Builds a request with a list of scopes. Only configuration, grantType and clientID are
		/// required. Every other argument may be null and then reaches the native initializer as
		/// IntPtr.Zero.
		/// </summary>
		[Export("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDTokenRequest(OIDServiceConfiguration configuration, string grantType, string code, NSUrl redirectURL, string clientID, string clientSecret, string[] scopes, string refreshToken, string codeVerifier, NSDictionary<NSString, NSString> additionalParameters) : base(NSObjectFlag.Empty)
		{
			// These checks run before any native string is allocated, so throwing here leaves
			// nothing to release.
			if (configuration == null)
				throw new ArgumentNullException ("configuration");
			if (grantType == null)
				throw new ArgumentNullException ("grantType");
			if (clientID == null)
				throw new ArgumentNullException ("clientID");
			// Each CreateNative call returns a native NSString pointer that this method must
			// release after the send. A null string gives IntPtr.Zero, which is how null for code,
			// clientSecret, refreshToken or codeVerifier is passed as nil.
			var nsgrantType = NSString.CreateNative (grantType);
			var nscode = NSString.CreateNative (code);
			var nsclientID = NSString.CreateNative (clientID);
			var nsclientSecret = NSString.CreateNative (clientSecret);
			// The string array becomes a temporary NSArray. For example, {"openid", "profile"}
			// becomes a two-element NSArray. A null array stays null and is sent as IntPtr.Zero.
			var nsa_scopes = scopes == null ? null : NSArray.FromStrings (scopes);
			var nsrefreshToken = NSString.CreateNative (refreshToken);
			var nscodeVerifier = NSString.CreateNative (codeVerifier);

			// Set after the argument conversions but before the send, because the branch that
			// follows depends on it.
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (this.IsDirectBinding) {
				// The ten pointers must follow the selector's order exactly: configuration, grant
				// type, code, redirect URL, client ID, secret, scopes, refresh token, verifier,
				// additional parameters. All of them are raw IntPtr values, so swapping two would
				// compile and send each value into the wrong slot. The nullable object arguments
				// are mapped to IntPtr.Zero inline.
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr(this.Handle, global::ObjCRuntime.Selector.GetHandle("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:"), configuration.Handle, nsgrantType, nscode, redirectURL == null ? IntPtr.Zero : redirectURL.Handle, nsclientID, nsclientSecret, nsa_scopes == null ? IntPtr.Zero : nsa_scopes.Handle, nsrefreshToken, nscodeVerifier, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:");
			} else {
				// Same argument list, sent to the superclass implementation for subclasses in
				// other assemblies.
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:"), configuration.Handle, nsgrantType, nscode, redirectURL == null ? IntPtr.Zero : redirectURL.Handle, nsclientID, nsclientSecret, nsa_scopes == null ? IntPtr.Zero : nsa_scopes.Handle, nsrefreshToken, nscodeVerifier, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:");
			}
			// The temporary native strings are released only after init returns, since the send
			// needs them. None of these locals may be used after this point. The zero pointers
			// produced for null inputs are passed to ReleaseNative in the same way.
			NSString.ReleaseNative (nsgrantType);
			NSString.ReleaseNative (nscode);
			NSString.ReleaseNative (nsclientID);
			NSString.ReleaseNative (nsclientSecret);
			// The temporary NSArray wrapper exists only when scopes was non-null, so it is
			// disposed only in that case.
			if (nsa_scopes != null)
				nsa_scopes.Dispose ();
			NSString.ReleaseNative (nsrefreshToken);
			NSString.ReleaseNative (nscodeVerifier);
		}

		/// <summary>
		/// Builds a request whose scope is one string instead of an array, through the selector
		/// marked as designated. The required arguments and the null handling are the same as in
		/// the array overload.
		/// </summary>
		[DesignatedInitializer]
		[Export("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDTokenRequest(OIDServiceConfiguration configuration, string grantType, string code, NSUrl redirectURL, string clientID, string clientSecret, string scope, string refreshToken, string codeVerifier, NSDictionary<NSString, NSString> additionalParameters) : base(NSObjectFlag.Empty)
		{
			// Same required arguments as the array overload, checked before any allocation.
			if (configuration == null)
				throw new ArgumentNullException ("configuration");
			if (grantType == null)
				throw new ArgumentNullException ("grantType");
			if (clientID == null)
				throw new ArgumentNullException ("clientID");
			var nsgrantType = NSString.CreateNative (grantType);
			var nscode = NSString.CreateNative (code);
			var nsclientID = NSString.CreateNative (clientID);
			var nsclientSecret = NSString.CreateNative (clientSecret);
			// The scope string is converted directly and needs no array. A null scope becomes
			// IntPtr.Zero.
			var nsscope = NSString.CreateNative (scope);
			var nsrefreshToken = NSString.CreateNative (refreshToken);
			var nscodeVerifier = NSString.CreateNative (codeVerifier);

			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (this.IsDirectBinding) {
				// The argument order matches the array overload, with the scope string pointer in
				// the seventh slot instead of an NSArray handle.
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr(this.Handle, global::ObjCRuntime.Selector.GetHandle("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:"), configuration.Handle, nsgrantType, nscode, redirectURL == null ? IntPtr.Zero : redirectURL.Handle, nsclientID, nsclientSecret, nsscope, nsrefreshToken, nscodeVerifier, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:");
			} else {
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:"), configuration.Handle, nsgrantType, nscode, redirectURL == null ? IntPtr.Zero : redirectURL.Handle, nsclientID, nsclientSecret, nsscope, nsrefreshToken, nscodeVerifier, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:");
			}
			// Each native string created above is released after the send, the scope string
			// included.
			NSString.ReleaseNative (nsgrantType);
			NSString.ReleaseNative (nscode);
			NSString.ReleaseNative (nsclientID);
			NSString.ReleaseNative (nsclientSecret);
			NSString.ReleaseNative (nsscope);
			NSString.ReleaseNative (nsrefreshToken);
			NSString.ReleaseNative (nscodeVerifier);
		}

		/// <summary>
		/// Produces a native copy through copyWithZone:. zone is checked first because its handle
		/// is read. Passing true to GetNSObject tells the runtime that the returned pointer is
		/// already owned by the caller, as a copy's result is, so the wrapper takes over that
		/// reference instead of adding another one. The result is typed as NSObject, and callers
		/// cast it to OIDTokenRequest.
		/// </summary>
		[Export ("copyWithZone:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual NSObject Copy (NSZone zone)
		{
			if (zone == null)
				throw new ArgumentNullException ("zone");
			if (this.IsDirectBinding) {
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			} else {
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			}
		}

		/// <summary>
		/// Writes the native object's state into encoder. The NSCoder constructor above is the
		/// matching path back. encoder is checked because its handle is dereferenced.
		/// </summary>
		[Export ("encodeWithCoder:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual void EncodeTo (NSCoder encoder)
		{
			if (encoder == null)
				throw new ArgumentNullException ("encoder");
			if (this.IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			}
		}

		/// <summary>
		/// Each getter sends its selector on every access, and nothing is cached on the managed
		/// side. Object results go through Runtime.GetNSObject, which gives null for a nil pointer
		/// and otherwise returns a managed wrapper of the requested type.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSString> AdditionalParameters {
			[Export ("additionalParameters")]
			get {
				NSDictionary<NSString, NSString> ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSString>> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("additionalParameters")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSString>> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("additionalParameters")));
				}
				return ret;
			}
		}

		/// <summary>
		/// String getters convert the returned native NSString with NSString.FromHandle, which
		/// gives null for a nil pointer rather than an empty string.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AuthorizationCode {
			[Export ("authorizationCode")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("authorizationCode")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("authorizationCode")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string ClientID {
			[Export ("clientID")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("clientID")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("clientID")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string ClientSecret {
			[Export ("clientSecret")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("clientSecret")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("clientSecret")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string CodeVerifier {
			[Export ("codeVerifier")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("codeVerifier")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("codeVerifier")));
				}
			}
		}

		/// <summary>
		/// Returns a managed wrapper around the configuration pointer that the native request
		/// holds. It may be a different wrapper instance from the one passed to the constructor, so
		/// compare handles rather than references.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDServiceConfiguration Configuration {
			[Export ("configuration")]
			get {
				OIDServiceConfiguration ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<OIDServiceConfiguration> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("configuration")));
				} else {
					ret = Runtime.GetNSObject<OIDServiceConfiguration> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("configuration")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string GrantType {
			[Export ("grantType")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("grantType")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("grantType")));
				}
			}
		}

		/// <summary>
		/// The redirect URL is optional in both constructors, so this getter can return null.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrl RedirectURL {
			[Export ("redirectURL")]
			get {
				NSUrl ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<NSUrl> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("redirectURL")));
				} else {
					ret = Runtime.GetNSObject<NSUrl> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("redirectURL")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string RefreshToken {
			[Export ("refreshToken")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("refreshToken")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("refreshToken")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Scope {
			[Export ("scope")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scope")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scope")));
				}
			}
		}

		/// <summary>
		/// No constructor takes a URLRequest argument. The value comes only from the native getter,
		/// and the managed side just wraps the returned pointer.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrlRequest URLRequest {
			[Export ("URLRequest")]
			get {
				NSUrlRequest ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<NSUrlRequest> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("URLRequest")));
				} else {
					ret = Runtime.GetNSObject<NSUrlRequest> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("URLRequest")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Resolved by class name once, when the type is first used. ClassHandle returns it, and it
		/// stays fixed for the life of the process.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDTokenRequest");
	}

	// @interface OIDTokenResponse : NSObject <NSCopying, NSSecureCoding>
	[Register("OIDTokenResponse", true)]
	public class OIDTokenResponse : NSObject, INSCoding, INSCopying, INSSecureCoding
	{
		/// <summary>
		/// Maps this managed type to the native OIDTokenResponse class through the handle stored in
		/// class_ptr.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Rebuilds a response from archived data, following the same wrapper-then-InitializeHandle
		/// sequence as OIDTokenRequest's coder constructor.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[DesignatedInitializer]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public OIDTokenResponse (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// The same binding-mode rule applies: false for subclasses declared outside the
			// binding assembly, which sends messages to the superclass implementation.
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (this.IsDirectBinding) {
				this.InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				this.InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		/// <summary>
		/// For subclasses that create the native object themselves. It only records the binding
		/// mode.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDTokenResponse (NSObjectFlag t) : base (t)
		{
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native pointer that already exists, without sending init.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDTokenResponse (IntPtr handle) : base (handle)
		{
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Creates a response from the request that produced it and a dictionary of response
		/// parameters whose values are NSCopying objects. Unlike most of the request's arguments,
		/// both arguments are required, and each is checked before anything is sent.
		/// </summary>
		[DesignatedInitializer]
		[Export("initWithRequest:parameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDTokenResponse(OIDTokenRequest request, NSDictionary<NSString, NSCopying> parameters) : base(NSObjectFlag.Empty)
		{
			if (request == null)
				throw new ArgumentNullException ("request");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			this.IsDirectBinding = GetType ().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (this.IsDirectBinding) {
				// The two handles go in selector order: request first, then parameters. No
				// temporary native objects are created, so nothing has to be released afterwards.
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr(this.Handle, global::ObjCRuntime.Selector.GetHandle("initWithRequest:parameters:"), request.Handle, parameters.Handle), "initWithRequest:parameters:");
			} else {
				this.InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("initWithRequest:parameters:"), request.Handle, parameters.Handle), "initWithRequest:parameters:");
			}
		}

		/// <summary>
		/// Copies the native response. The ownership rule is the same as for the request's Copy:
		/// true means the returned pointer is already owned, so the wrapper adopts it without
		/// retaining again.
		/// </summary>
		[Export ("copyWithZone:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual NSObject Copy (NSZone zone)
		{
			if (zone == null)
				throw new ArgumentNullException ("zone");
			if (this.IsDirectBinding) {
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			} else {
				return Runtime.GetNSObject (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("copyWithZone:"), zone.Handle), true);
			}
		}

		/// <summary>
		/// Archives the native response into encoder. The NSCoder constructor is the matching
		/// reader.
		/// </summary>
		[Export ("encodeWithCoder:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Preserve (Conditional = true)]
		public virtual void EncodeTo (NSCoder encoder)
		{
			if (encoder == null)
				throw new ArgumentNullException ("encoder");
			if (this.IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, global::ObjCRuntime.Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("encodeWithCoder:"), encoder.Handle);
			}
		}

		/// <summary>
		/// Sends accessToken on each read and converts the result with NSString.FromHandle, so a
		/// nil value comes back as null.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AccessToken {
			[Export ("accessToken")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("accessToken")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("accessToken")));
				}
			}
		}

		/// <summary>
		/// Wraps the native NSDate and returns null when the native side reports none. A caller
		/// converting it to DateTime has to handle the null case first.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDate AccessTokenExpirationDate {
			[Export ("accessTokenExpirationDate")]
			get {
				NSDate ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDate> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("accessTokenExpirationDate")));
				} else {
					ret = Runtime.GetNSObject<NSDate> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("accessTokenExpirationDate")));
				}
				return ret;
			}
		}

		/// <summary>
		/// This dictionary holds NSCopying values, unlike the request's AdditionalParameters, which
		/// is typed with NSString values.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSCopying> AdditionalParameters {
			[Export ("additionalParameters")]
			get {
				NSDictionary<NSString, NSCopying> ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSCopying>> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("additionalParameters")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary<NSString, NSCopying>> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("additionalParameters")));
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns the native idToken string unchanged. No parsing or checking happens here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string IdToken {
			[Export ("idToken")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("idToken")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("idToken")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string RefreshToken {
			[Export ("refreshToken")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("refreshToken")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("refreshToken")));
				}
			}
		}

		/// <summary>
		/// GetNSObject&lt;OIDTokenRequest&gt; reuses a managed wrapper that is still alive for the
		/// same native pointer. If none exists, it builds one through the IntPtr constructor, so
		/// the result may or may not be the instance originally passed in.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDTokenRequest Request {
			[Export ("request")]
			get {
				OIDTokenRequest ret;
				if (this.IsDirectBinding) {
					ret = Runtime.GetNSObject<OIDTokenRequest> (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("request")));
				} else {
					ret = Runtime.GetNSObject<OIDTokenRequest> (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("request")));
				}
				return ret;
			}
		}

		/// <summary>
		/// The response's own scope string, read separately from the scope held by Request.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Scope {
			[Export ("scope")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("scope")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("scope")));
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string TokenType {
			[Export ("tokenType")]
			get {
				if (this.IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, global::ObjCRuntime.Selector.GetHandle ("tokenType")));
				} else {
					return NSString.FromHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::ObjCRuntime.Selector.GetHandle ("tokenType")));
				}
			}
		}

		/// <summary>
		/// Native class handle for OIDTokenResponse, looked up by name once and returned by
		/// ClassHandle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDTokenResponse");
	}
}
