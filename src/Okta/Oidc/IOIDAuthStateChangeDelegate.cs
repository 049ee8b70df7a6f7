/*
 * Declares the managed form of a protocol with one required method, which native code reaches
 * through the didChangeState: selector with an OIDAuthState argument.
 */
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	/// <summary>
	/// ProtocolMember repeats the selector, the parameter type and the required flag, so the
	/// method's shape is described on the protocol itself.
	/// </summary>
	[Protocol (Name = "OIDAuthStateChangeDelegate", WrapperType = typeof (OIDAuthStateChangeDelegateWrapper)), ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "DidChangeState", Selector = "didChangeState:", ParameterType = new System.Type [] { typeof (Okta.Oidc.OIDAuthState) }, ParameterByRef = new bool [] { false })]
	public interface IOIDAuthStateChangeDelegate : INativeObject, System.IDisposable {
		[Export ("didChangeState:"), PreserveAttribute (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		void DidChangeState (Okta.Oidc.OIDAuthState state);
	}
}
