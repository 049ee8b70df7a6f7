/*
 * Checks the Okta and AppAuth bindings against the native side. Scope strings must split and join
 * through OIDScopeUtilities, and bound field constants must read back as their protocol strings.
 * The user agent header must have a name/version form, and null arguments must be rejected by the
 * managed wrappers before any message is sent.
 */
using System;
using Foundation;
using Okta.Oidc;
using Xunit;

namespace Okta.Oidc.Tests {
	public class BindingTests {
		[Fact]
		public void ScopesRoundTripThroughTheNativeUtilities ()
		{
			// The double space before offline_access yields no empty scope, so three entries come
			// back, and joining them restores single spaces.
			var scopes = OIDScopeUtilities.ScopesArrayWithString ("openid profile  offline_access");
			Assert.Equal (new [] { "openid", "profile", "offline_access" }, scopes);
			Assert.Equal ("openid profile offline_access", OIDScopeUtilities.ScopesWithArray (scopes));
		}

		[Fact]
		public void FieldsGiveTheNativeConstants ()
		{
			Assert.Equal ("authorization_code", OIDGrantType.OIDGrantTypeAuthorizationCode.ToString ());
			Assert.Equal ("refresh_token", OIDGrantType.OIDGrantTypeRefreshToken.ToString ());
			Assert.Equal ("code", OIDResponseType.OIDResponseTypeCode.ToString ());
			Assert.Equal ("openid", OIDResponseType.OIDScopeOpenID.ToString ());
			Assert.Equal ("S256", OIDResponseType.OIDOAuthorizationRequestCodeChallengeMethodS256.ToString ());
			Assert.Equal ("client_secret_expires_at", OIDRegistrationResponseParameters.OIDClientSecretExpirestAtParam.ToString ());
			Assert.Equal ("registration_client_uri", OIDRegistrationResponseParameters.OIDRegistrationClientURIParam.ToString ());
		}

		[Fact]
		public void UserAgentHeaderNamesVersionAndSystem ()
		{
			Assert.NotNull (new OktaOidcUtils ());
			// The pattern wants OktaOidc/, a version of at least two dotted numbers such as 3.1, a
			// space, and then at least one more non-space character.
			Assert.Matches (@"^OktaOidc/\d+(\.\d+)+ \S", OktaOidcUtils.UserAgentHeader);
		}

		[Fact]
		public void NullArgumentsThrowBeforeAnyNativeCall ()
		{
			Assert.Throws<ArgumentNullException> (() => OIDScopeUtilities.ScopesArrayWithString (null));
			Assert.Throws<ArgumentNullException> (() => new OIDIDToken (null));
			Assert.Throws<ArgumentNullException> (() => OIDAuthorizationService.DiscoverServiceConfigurationForIssuer (new NSUrl ("http://127.0.0.1/"), null));
			Assert.Throws<ArgumentNullException> (() => new OIDExternalUserAgentIOS (null));
			Assert.Throws<ArgumentNullException> (() => OIDFieldMapping.RemainingParametersWithMap (null, null, null));
		}
	}
}
