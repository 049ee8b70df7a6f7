using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDAuthorizationRequest", true)]
	public unsafe class OIDAuthorizationRequest : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDAuthorizationRequest");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDAuthorizationRequest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDAuthorizationRequest (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDAuthorizationRequest (OIDServiceConfiguration configuration, string clientId, string[] scopes, NSUrl redirectURL, string responseType, NSDictionary<NSString, NSString> additionalParameters) : base (NSObjectFlag.Empty)
		{
			if (configuration == null)
				throw new ArgumentNullException ("configuration");
			if (clientId == null)
				throw new ArgumentNullException ("clientId");
			if (redirectURL == null)
				throw new ArgumentNullException ("redirectURL");
			if (responseType == null)
				throw new ArgumentNullException ("responseType");
			var nsclientId = NSString.CreateNative (clientId);
			var nsa_scopes = scopes == null ? null : NSArray.FromStrings (scopes);
			var nsresponseType = NSString.CreateNative (responseType);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:"), configuration.Handle, nsclientId, nsa_scopes == null ? IntPtr.Zero : nsa_scopes.Handle, redirectURL.Handle, nsresponseType, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:"), configuration.Handle, nsclientId, nsa_scopes == null ? IntPtr.Zero : nsa_scopes.Handle, redirectURL.Handle, nsresponseType, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:");
			}
			NSString.ReleaseNative (nsclientId);
			if (nsa_scopes != null)
				nsa_scopes.Dispose ();
			NSString.ReleaseNative (nsresponseType);
		}
	}
}
