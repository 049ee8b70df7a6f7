using System;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	public delegate void OIDDiscoveryCallback (OIDServiceConfiguration configuration, NSError error);

	public delegate void OIDRegistrationCompletion (OIDRegistrationResponse response, NSError error);

	public delegate void OIDTokenCallback (OIDTokenResponse tokenResponse, NSError error);

	public delegate void OIDAuthorizationCallback (OIDAuthorizationResponse authorizationResponse, NSError error);

	public delegate void OIDEndSessionCallback (OIDEndSessionResponse endSessionResponse, NSError error);

	public delegate void OIDAuthStateAction (string accessToken, string idToken, NSError error);

	public delegate void OIDAuthStateAuthorizationCallback (OIDAuthState authState, NSError error);

	public delegate NSObject OIDFieldMappingConversionFunction (NSObject value);
}
