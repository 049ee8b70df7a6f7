using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OktaOidcStateManager", true)]
	public unsafe class OktaOidcStateManager : NSObject, INSCoding {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OktaOidcStateManager");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OktaOidcStateManager (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OktaOidcStateManager (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcStateManager () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[Export ("initWithCoder:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcStateManager (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			if (coder == null)
				throw new ArgumentNullException ("coder");
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		[Export ("initWithAuthState:accessibility:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcStateManager (OIDAuthState authState, IntPtr accessibility) : base (NSObjectFlag.Empty)
		{
			if (authState == null)
				throw new ArgumentNullException ("authState");
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithAuthState:accessibility:"), authState.Handle, accessibility), "initWithAuthState:accessibility:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithAuthState:accessibility:"), authState.Handle, accessibility), "initWithAuthState:accessibility:");
			}
		}

		[Export ("clear")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void Clear ()
		{
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("clear"));
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("clear"));
			}
		}

		[Export ("decodeJWT:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSDictionary<NSString, NSObject> DecodeJWT (string token, out NSError error)
		{
			if (token == null)
				throw new ArgumentNullException ("token");
			var nstoken = NSString.CreateNative (token);
			IntPtr errorValue = IntPtr.Zero;
			NSDictionary<NSString, NSObject> __ret;
			__ret = Runtime.GetNSObject<NSDictionary<NSString, NSObject>> (Messaging.IntPtr_objc_msgSend_IntPtr_ref_IntPtr (class_ptr, Selector.GetHandle ("decodeJWT:error:"), nstoken, ref errorValue));
			NSString.ReleaseNative (nstoken);
			error = Runtime.GetNSObject<NSError> (errorValue);
			return __ret;
		}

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

		[Export ("getUser:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe virtual void GetUser ([BlockProxy (typeof (Trampolines.NIDActionArity2V1))] Action<NSDictionary<NSString, NSObject>, NSError> callback)
		{
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDActionArity2V1.Handler, callback);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("getUser:"), (IntPtr) (&block_callback));
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("getUser:"), (IntPtr) (&block_callback));
			}
			block_callback.CleanupBlock ();
		}

		[Export ("introspectWithToken:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe virtual void IntrospectWithToken (string token, [BlockProxy (typeof (Trampolines.NIDActionArity2V1))] Action<NSDictionary<NSString, NSObject>, NSError> callback)
		{
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var nstoken = NSString.CreateNative (token);
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDActionArity2V1.Handler, callback);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("introspectWithToken:callback:"), nstoken, (IntPtr) (&block_callback));
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("introspectWithToken:callback:"), nstoken, (IntPtr) (&block_callback));
			}
			NSString.ReleaseNative (nstoken);
			block_callback.CleanupBlock ();
		}

		[Export ("new")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OktaOidcStateManager New ()
		{
			OktaOidcStateManager __ret;
			__ret = Runtime.GetNSObject<OktaOidcStateManager> (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("new")));
			return __ret;
		}

		[Export ("renewWithCallback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe virtual void RenewWithCallback ([BlockProxy (typeof (Trampolines.NIDActionArity2V0))] Action<OktaOidcStateManager, NSError> callback)
		{
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDActionArity2V0.Handler, callback);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("renewWithCallback:"), (IntPtr) (&block_callback));
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("renewWithCallback:"), (IntPtr) (&block_callback));
			}
			block_callback.CleanupBlock ();
		}

		[Export ("revoke:callback:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public unsafe virtual void Revoke (string token, [BlockProxy (typeof (Trampolines.NIDActionArity2V2))] Action<bool, NSError> callback)
		{
			if (callback == null)
				throw new ArgumentNullException ("callback");
			var nstoken = NSString.CreateNative (token);
			var block_callback = new BlockLiteral ();
			block_callback.SetupBlockUnsafe (Trampolines.SDActionArity2V2.Handler, callback);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("revoke:callback:"), nstoken, (IntPtr) (&block_callback));
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("revoke:callback:"), nstoken, (IntPtr) (&block_callback));
			}
			NSString.ReleaseNative (nstoken);
			block_callback.CleanupBlock ();
		}

		[Export ("validateTokenWithIdToken:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSError ValidateTokenWithIdToken (string idToken)
		{
			var nsidToken = NSString.CreateNative (idToken);
			NSError __ret;
			if (IsDirectBinding) {
				__ret = Runtime.GetNSObject<NSError> (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("validateTokenWithIdToken:"), nsidToken));
			} else {
				__ret = Runtime.GetNSObject<NSError> (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("validateTokenWithIdToken:"), nsidToken));
			}
			NSString.ReleaseNative (nsidToken);
			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string AccessToken {
			[Export ("accessToken")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("accessToken")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("accessToken")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual IntPtr Accessibility {
			[Export ("accessibility", ArgumentSemantic.Assign)]
			get {
				IntPtr __ret;
				if (IsDirectBinding) {
					__ret = Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("accessibility"));
				} else {
					__ret = Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("accessibility"));
				}
				return __ret;
			}
			[Export ("setAccessibility:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setAccessibility:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setAccessibility:"), value);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual OIDAuthState AuthState {
			[Export ("authState", ArgumentSemantic.Strong)]
			get {
				OIDAuthState __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<OIDAuthState> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("authState")));
				} else {
					__ret = Runtime.GetNSObject<OIDAuthState> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("authState")));
				}
				return __ret;
			}
			[Export ("setAuthState:", ArgumentSemantic.Strong)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setAuthState:"), value == null ? IntPtr.Zero : value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setAuthState:"), value == null ? IntPtr.Zero : value.Handle);
				}
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string IdToken {
			[Export ("idToken")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("idToken")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("idToken")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string RefreshToken {
			[Export ("refreshToken")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("refreshToken")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("refreshToken")));
				}
				return __ret;
			}
		}
	}
}
