using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDEndSessionRequest", true)]
	public unsafe class OIDEndSessionRequest : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDEndSessionRequest");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDEndSessionRequest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDEndSessionRequest (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDEndSessionRequest (OIDServiceConfiguration configuration, string idTokenHint, NSUrl postLogoutRedirectURL, NSDictionary<NSString, NSString> additionalParameters) : base (NSObjectFlag.Empty)
		{
			if (configuration == null)
				throw new ArgumentNullException ("configuration");
			if (idTokenHint == null)
				throw new ArgumentNullException ("idTokenHint");
			if (postLogoutRedirectURL == null)
				throw new ArgumentNullException ("postLogoutRedirectURL");
			var nsidTokenHint = NSString.CreateNative (idTokenHint);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:"), configuration.Handle, nsidTokenHint, postLogoutRedirectURL.Handle, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:"), configuration.Handle, nsidTokenHint, postLogoutRedirectURL.Handle, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:");
			}
			NSString.ReleaseNative (nsidTokenHint);
		}
	}
}
