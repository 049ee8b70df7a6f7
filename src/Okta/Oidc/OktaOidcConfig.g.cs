using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OktaOidcConfig", true)]
	public unsafe class OktaOidcConfig : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OktaOidcConfig");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OktaOidcConfig (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OktaOidcConfig (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("init")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcConfig () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[Export ("initWith:error:")]
		[DesignatedInitializer]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcConfig (NSDictionary<NSString, NSString> dict, out NSError error) : base (NSObjectFlag.Empty)
		{
			if (dict == null)
				throw new ArgumentNullException ("dict");
			IntPtr errorValue = IntPtr.Zero;
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_ref_IntPtr (this.Handle, Selector.GetHandle ("initWith:error:"), dict.Handle, ref errorValue), "initWith:error:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (this.SuperHandle, Selector.GetHandle ("initWith:error:"), dict.Handle, ref errorValue), "initWith:error:");
			}
			error = Runtime.GetNSObject<NSError> (errorValue);
		}

		[Export ("initFromPlist:error:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OktaOidcConfig (string plistName, out NSError error) : base (NSObjectFlag.Empty)
		{
			if (plistName == null)
				throw new ArgumentNullException ("plistName");
			var nsplistName = NSString.CreateNative (plistName);
			IntPtr errorValue = IntPtr.Zero;
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_ref_IntPtr (this.Handle, Selector.GetHandle ("initFromPlist:error:"), nsplistName, ref errorValue), "initFromPlist:error:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (this.SuperHandle, Selector.GetHandle ("initFromPlist:error:"), nsplistName, ref errorValue), "initFromPlist:error:");
			}
			NSString.ReleaseNative (nsplistName);
			error = Runtime.GetNSObject<NSError> (errorValue);
		}

		[Export ("defaultAndReturnError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OktaOidcConfig DefaultAndReturnError (out NSError error)
		{
			IntPtr errorValue = IntPtr.Zero;
			OktaOidcConfig __ret;
			__ret = Runtime.GetNSObject<OktaOidcConfig> (Messaging.IntPtr_objc_msgSend_ref_IntPtr (class_ptr, Selector.GetHandle ("defaultAndReturnError:"), ref errorValue));
			error = Runtime.GetNSObject<NSError> (errorValue);
			return __ret;
		}

		[Export ("isEqual:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsEqual (NSObject @object)
		{
			bool __ret;
			if (IsDirectBinding) {
				__ret = Messaging.bool_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("isEqual:"), @object == null ? IntPtr.Zero : @object.Handle);
			} else {
				__ret = Messaging.bool_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("isEqual:"), @object == null ? IntPtr.Zero : @object.Handle);
			}
			return __ret;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSDictionary<NSString, NSString> AdditionalParams {
			[Export ("additionalParams", ArgumentSemantic.Copy)]
			get {
				NSDictionary<NSString, NSString> __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("additionalParams")));
				} else {
					__ret = Runtime.GetNSObject<NSDictionary<NSString, NSString>> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("additionalParams")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string ClientId {
			[Export ("clientId")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("clientId")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("clientId")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string DefaultPlistName {
			[Export ("defaultPlistName")]
			get {
				string __ret;
				__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("defaultPlistName")));
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Issuer {
			[Export ("issuer")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("issuer")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("issuer")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrl LogoutRedirectUri {
			[Export ("logoutRedirectUri", ArgumentSemantic.Copy)]
			get {
				NSUrl __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("logoutRedirectUri")));
				} else {
					__ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("logoutRedirectUri")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSUrl RedirectUri {
			[Export ("redirectUri", ArgumentSemantic.Copy)]
			get {
				NSUrl __ret;
				if (IsDirectBinding) {
					__ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("redirectUri")));
				} else {
					__ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("redirectUri")));
				}
				return __ret;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual string Scopes {
			[Export ("scopes")]
			get {
				string __ret;
				if (IsDirectBinding) {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("scopes")));
				} else {
					__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("scopes")));
				}
				return __ret;
			}
		}

		[Export ("new")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static OktaOidcConfig New ()
		{
			OktaOidcConfig __ret;
			__ret = Runtime.GetNSObject<OktaOidcConfig> (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("new")));
			return __ret;
		}
	}
}
