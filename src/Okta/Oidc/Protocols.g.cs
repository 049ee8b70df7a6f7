using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Protocol (Name = "OIDExternalUserAgent")]
	public interface IOIDExternalUserAgent : INativeObject, IDisposable {
	}

	[Protocol (Name = "OIDExternalUserAgentSession", WrapperType = typeof (OIDExternalUserAgentSessionWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "Cancel", Selector = "cancel")]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "ResumeExternalUserAgentFlowWithURL", Selector = "resumeExternalUserAgentFlowWithURL:", ParameterType = new Type [] { typeof (NSUrl) }, ParameterByRef = new bool [] { false })]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "FailExternalUserAgentFlowWithError", Selector = "failExternalUserAgentFlowWithError:", ParameterType = new Type [] { typeof (NSError) }, ParameterByRef = new bool [] { false })]
	public interface IOIDExternalUserAgentSession : INativeObject, IDisposable {
		[Export ("cancel")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		void Cancel ();

		[Export ("resumeExternalUserAgentFlowWithURL:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		bool ResumeExternalUserAgentFlowWithURL (NSUrl URL);

		[Export ("failExternalUserAgentFlowWithError:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		void FailExternalUserAgentFlowWithError (NSError error);
	}

	[Protocol (Name = "OIDExternalUserAgentRequest", WrapperType = typeof (OIDExternalUserAgentRequestWrapper))]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "ExternalUserAgentRequestURL", Selector = "externalUserAgentRequestURL", PropertyType = typeof (NSUrl), GetterSelector = "externalUserAgentRequestURL")]
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "RedirectScheme", Selector = "redirectScheme", PropertyType = typeof (string), GetterSelector = "redirectScheme")]
	public interface IOIDExternalUserAgentRequest : INativeObject, IDisposable {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		NSUrl ExternalUserAgentRequestURL {
			[Export ("externalUserAgentRequestURL")]
			get;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		string RedirectScheme {
			[Export ("redirectScheme")]
			get;
		}
	}

	internal sealed class OIDAuthStateChangeDelegateWrapper : BaseWrapper, IOIDAuthStateChangeDelegate, INativeObject, IDisposable {
		[Preserve (Conditional = true)]
		public OIDAuthStateChangeDelegateWrapper (IntPtr handle, bool owns) : base (handle, owns)
		{
		}

		[Export ("didChangeState:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public void DidChangeState (OIDAuthState state)
		{
			if (state == null)
				throw new ArgumentNullException ("state");
			Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("didChangeState:"), state.Handle);
		}
	}
}
