/*
 * Exposes native Objective-C classes, one protocol and four exported string constants to C#
 * through the iOS binding runtime. Each member finds the native selector, sends it with the native
 * handles of its arguments through a `Messaging` entry point, and wraps the returned pointer as a
 * managed object, string or delegate. Constructors check their arguments for null, create the
 * native object through the matching `init…` selector, and free any temporary native string
 * afterwards. Types built on `NSObject` pick `objc_msgSend` or `objc_msgSendSuper` from
 * `IsDirectBinding`, while the two internal wrappers adopt native objects they are handed.
 * `OIDGrantType` reads its constants from the process image once and caches them.
 */
using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Okta.Oidc
{
	/// <summary>
	/// Managed peer of the native class of the same name, registered as a wrapper over an existing
	/// native class. Its only public constructor creates the native object through
	/// `initWithPresentingViewController:`.
	/// </summary>
	[Register ("OIDExternalUserAgentIOS", true)]
	public class OIDExternalUserAgentIOS : NSObject, IOIDExternalUserAgent {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDExternalUserAgentIOS");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDExternalUserAgentIOS (NSObjectFlag t) : base (t)
		{
			// True only when the runtime type is declared in this assembly. A subclass from
			// another assembly gets false, so calls go through `objc_msgSendSuper` and reach the
			// native implementation instead of dispatching back into its own overrides.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDExternalUserAgentIOS (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[DesignatedInitializer]
		[Export ("initWithPresentingViewController:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDExternalUserAgentIOS (UIViewController presentingViewController) : base (NSObjectFlag.Empty)
		{
			// Rejects null before any message is sent, so a nil controller never reaches the
			// native initializer.
			if (presentingViewController == null)
				throw new ArgumentNullException ("presentingViewController");
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// `Handle` holds the object the base constructor allocated but has not yet
				// initialized. `InitializeHandle` stores the pointer that init returns, which may
				// differ from the allocated one.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithPresentingViewController:"), presentingViewController.Handle), "initWithPresentingViewController:");
			} else {
				// Subclass path: the same initializer is sent to the superclass implementation
				// through `SuperHandle`.
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithPresentingViewController:"), presentingViewController.Handle), "initWithPresentingViewController:");
			}
		}
	}

	/// <summary>
	/// Adapts any native object handed to managed code as an `IOIDExternalUserAgentRequest`. `owns`
	/// tells `BaseWrapper` whether this wrapper holds a reference to release. `Preserve(Conditional
	/// = true)` keeps the constructor whenever the type itself is kept, because the runtime calls
	/// it by reflection.
	/// </summary>
	internal sealed class OIDExternalUserAgentRequestWrapper : BaseWrapper, IOIDExternalUserAgentRequest, INativeObject, IDisposable {
		[Preserve (Conditional = true)]
		public OIDExternalUserAgentRequestWrapper (IntPtr handle, bool owns) : base (handle, owns)
		{
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public NSUrl ExternalUserAgentRequestURL {
			[Export ("externalUserAgentRequestURL")]
			get {
				// `GetNSObject` returns the existing managed peer for the pointer or creates one;
				// a nil result becomes null.
				return Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("externalUserAgentRequestURL")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public string RedirectScheme {
			[Export ("redirectScheme")]
			get {
				// Copies the native string into a managed `string`; nil becomes null.
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("redirectScheme")));
			}
		}
	}

	/// <summary>
	/// Adapts a native object conforming to the session protocol, so managed code can drive a flow
	/// it did not create. Every call is a plain `objc_msgSend` on the wrapped handle.
	/// </summary>
	internal sealed class OIDExternalUserAgentSessionWrapper : BaseWrapper, IOIDExternalUserAgentSession, INativeObject, IDisposable {
		[Preserve (Conditional = true)]
		public OIDExternalUserAgentSessionWrapper (IntPtr handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("cancel")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void Cancel ()
		{
			// Forwards straight to the native object; nothing is tracked on the managed side.
			Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("cancel"));
		}

		[Export ("resumeExternalUserAgentFlowWithURL:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool ResumeExternalUserAgentFlowWithURL (NSUrl URL)
		{
			// Null is rejected here because the native selector would receive nil.
			if (URL == null)
				throw new ArgumentNullException ("URL");
			// Returns the native BOOL unchanged; what true or false means is decided by the native
			// implementation.
			return Messaging.bool_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("resumeExternalUserAgentFlowWithURL:"), URL.Handle);
		}

		[Export ("failExternalUserAgentFlowWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void FailExternalUserAgentFlowWithError (NSError error)
		{
			if (error == null)
				throw new ArgumentNullException ("error");
			// The error is passed by handle, so the native side sees the same `NSError` instance.
			Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("failExternalUserAgentFlowWithError:"), error.Handle);
		}
	}

	/// <summary>
	/// Base class for implementing the session protocol in C#. A subclass must override all three
	/// abstract members; native code reaches those overrides through their `Export` selector names.
	/// </summary>
	[Protocol]
	[Register ("OIDExternalUserAgentSession", false)]
	[Model]
	public abstract class OIDExternalUserAgentSession : NSObject, IOIDExternalUserAgentSession, INativeObject, IDisposable {
		[Export ("cancel")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract void Cancel ();

		[Export ("failExternalUserAgentFlowWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract void FailExternalUserAgentFlowWithError (NSError error);

		[Export ("resumeExternalUserAgentFlowWithURL:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public abstract bool ResumeExternalUserAgentFlowWithURL (NSUrl URL);

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected OIDExternalUserAgentSession () : base (NSObjectFlag.Empty)
		{
			// A model has no native class of its own to bind directly, so `IsDirectBinding` is
			// always false and `init` goes to the superclass through `SuperHandle`.
			IsDirectBinding = false;
			InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDExternalUserAgentSession (NSObjectFlag t) : base (t)
		{
			// Same rule as the parameterless constructor: every message from this type goes
			// through the superclass path.
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDExternalUserAgentSession (IntPtr handle) : base (handle)
		{
			// Adopts an existing native handle; direct binding stays off for the same reason.
			IsDirectBinding = false;
		}
	}

	// @interface OIDFieldMapping : NSObject
	[Register ("OIDFieldMapping", true)]
	public class OIDFieldMapping : NSObject {
		/// <summary>
		/// Also serves as the receiver for the static selectors below, which are class methods and
		/// need no instance.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDFieldMapping");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDFieldMapping (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDFieldMapping (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Designated initializer. `conversion` may be null, in which case a nil block is passed.
		/// </summary>
		[Export ("initWithName:type:conversion:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe OIDFieldMapping (string name, Class type, [BlockProxy (typeof (ObjCRuntime.Trampolines.NIDOIDFieldMappingConversionFunction))] OIDFieldMappingConversionFunction conversion) : base (NSObjectFlag.Empty)
		{
			if (name == null)
				throw new ArgumentNullException ("name");
			if (type == null)
				throw new ArgumentNullException ("type");
			// Allocates a native copy of `name`; it must outlive the init call and is released
			// right after it.
			IntPtr nsname = NSString.CreateNative (name);
			// Stays null when there is no delegate, so `(IntPtr) blockPtr` sends nil to the native
			// side.
			BlockLiteral* blockPtr;
			if (conversion == null) {
				blockPtr = null;
			} else {
				// The block lives on this stack frame and is valid only during the init call
				// below. Native code that keeps it must copy it.
				BlockLiteral block = default (BlockLiteral);
				blockPtr = &block;
				// Binds the managed delegate to the trampoline handler, so a native call of the
				// block runs `conversion`.
				block.SetupBlockUnsafe (ObjCRuntime.Trampolines.SDOIDFieldMappingConversionFunction.Handler, conversion);
			}
			// Computed only after the block is set up, right before the message that needs it.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithName:type:conversion:"), nsname, type.Handle, (IntPtr) blockPtr), "initWithName:type:conversion:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithName:type:conversion:"), nsname, type.Handle, (IntPtr) blockPtr), "initWithName:type:conversion:");
			}
			// The temporary string is released after init has returned, not before.
			NSString.ReleaseNative (nsname);
			// Drops the reference the stack block holds on the delegate; a copy made by native
			// code keeps its own.
			if (blockPtr != null)
				blockPtr->CleanupBlock ();
		}

		/// <summary>
		/// Same as the three-argument initializer without a conversion block, so no block setup or
		/// cleanup is needed.
		/// </summary>
		[Export ("initWithName:type:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDFieldMapping (string name, Class type) : base (NSObjectFlag.Empty)
		{
			if (name == null)
				throw new ArgumentNullException ("name");
			if (type == null)
				throw new ArgumentNullException ("type");
			IntPtr nsname = NSString.CreateNative (name);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithName:type:"), nsname, type.Handle), "initWithName:type:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithName:type:"), nsname, type.Handle), "initWithName:type:");
			}
			NSString.ReleaseNative (nsname);
		}

		/// <summary>
		/// Class-level helper: sends the coder, the name-to-mapping dictionary and the target
		/// object to the native class in a single call. All three arguments must be non-null.
		/// </summary>
		[Export ("decodeWithCoder:map:instance:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void DecodeWithCoder (NSCoder aCoder, NSDictionary<NSString, OIDFieldMapping> map, NSObject instance)
		{
			if (aCoder == null)
				throw new ArgumentNullException ("aCoder");
			if (map == null)
				throw new ArgumentNullException ("map");
			if (instance == null)
				throw new ArgumentNullException ("instance");
			// Sent to `class_ptr` because this is a class method, so it works without a mapping
			// instance.
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("decodeWithCoder:map:instance:"), aCoder.Handle, map.Handle, instance.Handle);
		}

		[Export ("encodeWithCoder:map:instance:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void EncodeWithCoder (NSCoder aCoder, NSDictionary<NSString, OIDFieldMapping> map, NSObject instance)
		{
			if (aCoder == null)
				throw new ArgumentNullException ("aCoder");
			if (map == null)
				throw new ArgumentNullException ("map");
			if (instance == null)
				throw new ArgumentNullException ("instance");
			Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("encodeWithCoder:map:instance:"), aCoder.Handle, map.Handle, instance.Handle);
		}

		[Export ("remainingParametersWithMap:parameters:instance:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSDictionary<NSString, NSCopying> RemainingParametersWithMap (NSDictionary<NSString, OIDFieldMapping> map, NSDictionary<NSString, NSCopying> parameters, NSObject instance)
		{
			if (map == null)
				throw new ArgumentNullException ("map");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			if (instance == null)
				throw new ArgumentNullException ("instance");
			// A nil result from the native side comes back as null.
			return Runtime.GetNSObject<NSDictionary<NSString, NSCopying>> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, Selector.GetHandle ("remainingParametersWithMap:parameters:instance:"), map.Handle, parameters.Handle, instance.Handle));
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDFieldMappingConversionFunction Conversion {
			[Export ("conversion")]
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDOIDFieldMappingConversionFunction))]
			get {
				IntPtr ret;
				// The direct or superclass choice made at construction decides which send is used.
				if (IsDirectBinding) {
					ret = Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("conversion"));
				} else {
					ret = Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("conversion"));
				}
				return ObjCRuntime.Trampolines.NIDOIDFieldMappingConversionFunction.Create (ret);
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OIDFieldMappingConversionFunction DateEpochConversion {
			[Export ("dateEpochConversion")]
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDOIDFieldMappingConversionFunction))]
			get {
				return ObjCRuntime.Trampolines.NIDOIDFieldMappingConversionFunction.Create (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("dateEpochConversion")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OIDFieldMappingConversionFunction DateSinceNowConversion {
			[Export ("dateSinceNowConversion")]
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDOIDFieldMappingConversionFunction))]
			get {
				return ObjCRuntime.Trampolines.NIDOIDFieldMappingConversionFunction.Create (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("dateSinceNowConversion")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual Class ExpectedType {
			[Export ("expectedType")]
			get {
				IntPtr ret;
				if (IsDirectBinding) {
					ret = Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("expectedType"));
				} else {
					ret = Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("expectedType"));
				}
				// A nil class pointer becomes null rather than a `Class` built around zero.
				if (ret != IntPtr.Zero)
					return new Class (ret);
				return null;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSSet JSONTypes {
			[Export ("JSONTypes")]
			get {
				// A class property, so it is read from `class_ptr` instead of an instance.
				return Runtime.GetNSObject<NSSet> (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("JSONTypes")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Name {
			[Export ("name")]
			get {
				// Converts the native string on every read; nothing is cached on the managed side.
				if (IsDirectBinding)
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("name")));
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("name")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OIDFieldMappingConversionFunction URLConversion {
			[Export ("URLConversion")]
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDOIDFieldMappingConversionFunction))]
			get {
				return ObjCRuntime.Trampolines.NIDOIDFieldMappingConversionFunction.Create (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("URLConversion")));
			}
		}
	}

	/// <summary>
	/// Lazily loaded `NSString` constants. Each backing field starts null and is filled on first
	/// access.
	/// </summary>
	public static class OIDGrantType {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDGrantTypeAuthorizationCode;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDGrantTypeClientCredentials;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDGrantTypePassword;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDGrantTypeRefreshToken;

		// extern NSString *const _Nonnull OIDGrantTypeAuthorizationCode;
		[Field ("OIDGrantTypeAuthorizationCode", "__Internal")]
		public static NSString OIDGrantTypeAuthorizationCode {
			get {
				// On first read, `Dlfcn.GetStringConstant` looks the symbol up in the main
				// executable (`__Internal`) and the result is cached. With no locking, two threads
				// reading at once can both do the lookup and store the same constant.
				if (_OIDGrantTypeAuthorizationCode == null)
					_OIDGrantTypeAuthorizationCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDGrantTypeAuthorizationCode");
				return _OIDGrantTypeAuthorizationCode;
			}
		}


		// extern NSString *const _Nonnull OIDGrantTypeClientCredentials;
		[Field ("OIDGrantTypeClientCredentials", "__Internal")]
		public static NSString OIDGrantTypeClientCredentials {
			get {
				// Same lazy lookup and caching as `OIDGrantTypeAuthorizationCode`, for this
				// symbol.
				if (_OIDGrantTypeClientCredentials == null)
					_OIDGrantTypeClientCredentials = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDGrantTypeClientCredentials");
				return _OIDGrantTypeClientCredentials;
			}
		}


		// extern NSString *const _Nonnull OIDGrantTypePassword;
		[Field ("OIDGrantTypePassword", "__Internal")]
		public static NSString OIDGrantTypePassword {
			get {
				// Same lazy lookup and caching, for this symbol.
				if (_OIDGrantTypePassword == null)
					_OIDGrantTypePassword = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDGrantTypePassword");
				return _OIDGrantTypePassword;
			}
		}


		// extern NSString *const _Nonnull OIDGrantTypeRefreshToken;
		[Field ("OIDGrantTypeRefreshToken", "__Internal")]
		public static NSString OIDGrantTypeRefreshToken {
			get {
				// Same lazy lookup and caching, for this symbol.
				if (_OIDGrantTypeRefreshToken == null)
					_OIDGrantTypeRefreshToken = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDGrantTypeRefreshToken");
				return _OIDGrantTypeRefreshToken;
			}
		}
	}

	// @interface OIDIDToken : NSObject
	[Register ("OIDIDToken", true)]
	public class OIDIDToken : NSObject {
		/// <summary>
		/// Read by `ClassHandle` so allocation and messages target the native `OIDIDToken` class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDIDToken");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDIDToken (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDIDToken (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Builds the native object from a token string. Only null is rejected here; what an
		/// unparsable string does is up to the native initializer and `InitializeHandle`.
		/// </summary>
		[Export ("initWithIDTokenString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDIDToken (string idToken) : base (NSObjectFlag.Empty)
		{
			if (idToken == null)
				throw new ArgumentNullException ("idToken");
			// Temporary native copy of `idToken`, released once init has returned.
			IntPtr nsidToken = NSString.CreateNative (idToken);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithIDTokenString:"), nsidToken), "initWithIDTokenString:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithIDTokenString:"), nsidToken), "initWithIDTokenString:");
			}
			NSString.ReleaseNative (nsidToken);
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSObject[] Audience {
			[Export ("audience")]
			get {
				NSObject[] ret;
				if (IsDirectBinding) {
					// Converts the returned native array element by element into `NSObject` peers.
					ret = NSArray.ArrayFromHandle<NSObject> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("audience")));
				} else {
					ret = NSArray.ArrayFromHandle<NSObject> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("audience")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary Claims {
			[Export ("claims")]
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					// Wraps the native claims dictionary as is; its values stay native objects.
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("claims")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("claims")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDate ExpiresAt {
			[Export ("expiresAt")]
			get {
				NSDate ret;
				if (IsDirectBinding) {
					// Like every getter in this class, it reads the property freshly from the
					// native object on each access.
					ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("expiresAt")));
				} else {
					ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("expiresAt")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary Header {
			[Export ("header")]
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("header")));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("header")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDate IssuedAt {
			[Export ("issuedAt")]
			get {
				NSDate ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("issuedAt")));
				} else {
					ret = Runtime.GetNSObject<NSDate> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("issuedAt")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrl Issuer {
			[Export ("issuer")]
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					// A nil issuer comes back as null from `GetNSObject`.
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("issuer")));
				} else {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("issuer")));
				}
				return ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Nonce {
			[Export ("nonce")]
			get {
				// Converts the native string into a managed one; nil becomes null.
				if (IsDirectBinding)
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("nonce")));
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("nonce")));
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Subject {
			[Export ("subject")]
			get {
				if (IsDirectBinding)
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("subject")));
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("subject")));
			}
		}
	}
}
