using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDRegistrationRequest", true)]
	public unsafe class OIDRegistrationRequest : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDRegistrationRequest");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDRegistrationRequest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDRegistrationRequest (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public OIDRegistrationRequest (OIDServiceConfiguration configuration, NSUrl[] redirectURIs, string[] responseTypes, string[] grantTypes, string subjectType, string tokenEndpointAuthMethod, NSDictionary<NSString, NSString> additionalParameters) : base (NSObjectFlag.Empty)
		{
			if (configuration == null)
				throw new ArgumentNullException ("configuration");
			if (redirectURIs == null)
				throw new ArgumentNullException ("redirectURIs");
			var nsa_redirectURIs = NSArray.FromNSObjects (redirectURIs);
			var nsa_responseTypes = responseTypes == null ? null : NSArray.FromStrings (responseTypes);
			var nsa_grantTypes = grantTypes == null ? null : NSArray.FromStrings (grantTypes);
			var nssubjectType = NSString.CreateNative (subjectType);
			var nstokenEndpointAuthMethod = NSString.CreateNative (tokenEndpointAuthMethod);
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:"), configuration.Handle, nsa_redirectURIs.Handle, nsa_responseTypes == null ? IntPtr.Zero : nsa_responseTypes.Handle, nsa_grantTypes == null ? IntPtr.Zero : nsa_grantTypes.Handle, nssubjectType, nstokenEndpointAuthMethod, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:"), configuration.Handle, nsa_redirectURIs.Handle, nsa_responseTypes == null ? IntPtr.Zero : nsa_responseTypes.Handle, nsa_grantTypes == null ? IntPtr.Zero : nsa_grantTypes.Handle, nssubjectType, nstokenEndpointAuthMethod, additionalParameters == null ? IntPtr.Zero : additionalParameters.Handle), "initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:");
			}
			nsa_redirectURIs.Dispose ();
			if (nsa_responseTypes != null)
				nsa_responseTypes.Dispose ();
			if (nsa_grantTypes != null)
				nsa_grantTypes.Dispose ();
			NSString.ReleaseNative (nssubjectType);
			NSString.ReleaseNative (nstokenEndpointAuthMethod);
		}
	}
}
