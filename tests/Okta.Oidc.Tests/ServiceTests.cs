using System;
using Foundation;
using Xunit;

namespace Okta.Oidc.Tests {
	public class ServiceTests {
		static OIDTokenRequest CodeRequest (OIDServiceConfiguration configuration, string code) =>
			new (configuration, OIDGrantType.OIDGrantTypeAuthorizationCode.ToString (), code, new NSUrl (Provider.Redirect), Provider.ClientId, null, (string) null, null, null, null);

		[Fact]
		public void DiscoveryFromIssuerAndFromDocumentUrl ()
		{
			OIDServiceConfiguration fromUrl = null;
			OIDAuthorizationService.DiscoverServiceConfigurationForDiscoveryURL (new NSUrl (Provider.Issuer + "/.well-known/openid-configuration"), (c, e) => fromUrl = c);

			foreach (var configuration in new [] { Provider.Discover (), fromUrl })
				Assert.Equal (Provider.Issuer + "/token", CodeRequest (configuration, "c").URLRequest.Url.AbsoluteString);
		}

		[Fact]
		public void DiscoveryWithoutDocumentIsAnError ()
		{
			(OIDServiceConfiguration, NSError) result = default;
			OIDAuthorizationService.DiscoverServiceConfigurationForDiscoveryURL (new NSUrl (Provider.Issuer + "/nothing"), (c, e) => result = (c, e));
			Assert.Null (result.Item1);
			Assert.Equal (404, (int) result.Item2.Code);
		}

		[Fact]
		public void RegistrationGivesTheServersClient ()
		{
			var request = new OIDRegistrationRequest (Provider.Discover (), new [] { new NSUrl ("com.example.other:/cb") }, new [] { "code" }, new [] { "authorization_code" }, null, null, null);
			(OIDRegistrationResponse response, NSError error) result = default;
			OIDAuthorizationService.PerformRegistrationRequest (request, (r, e) => result = (r, e));

			var response = result.response;
			Assert.Null (result.error);
			Assert.NotEqual (Provider.ClientId, response.ClientID);
			Assert.NotEmpty (response.ClientSecret);
			Assert.InRange ((DateTime) response.ClientIDIssuedAt, DateTime.UtcNow.AddMinutes (-1), DateTime.UtcNow.AddMinutes (1));
			Assert.Null (response.ClientSecretExpiresAt);
			Assert.Equal ($"{Provider.Issuer}/register/{response.ClientID}", response.RegistrationClientURI.AbsoluteString);
			Assert.Equal ("client_secret_basic", response.TokenEndpointAuthenticationMethod);
		}

		[Fact]
		public void TokenRequestsCarryWhatWasGiven ()
		{
			var configuration = Provider.Discover ();
			var extra = new NSDictionary<NSString, NSString> (new [] { new NSString ("audience") }, new [] { new NSString ("api") });
			var withScopes = new OIDTokenRequest (configuration, "refresh_token", null, null, "c-1", "s 1", new [] { "openid", "email" }, "r-1", null, extra);
			var withScope = new OIDTokenRequest (configuration, "authorization_code", "code-1", new NSUrl (Provider.Redirect), "c-1", null, "openid", null, "v-1", null);

			Assert.Equal ("openid email", withScopes.Scope);
			Assert.Equal ("api", withScopes.AdditionalParameters [new NSString ("audience")].ToString ());
			var request = withScopes.URLRequest;
			Assert.Equal ("POST", request.HttpMethod);
			Assert.Equal ("grant_type=refresh_token&refresh_token=r-1&scope=openid%20email&audience=api", request.Body.ToString ());
			Assert.Equal ("Basic Yy0xOnMlMjAx", request.Headers ["Authorization"].ToString ());
			Assert.Equal ("grant_type=authorization_code&code=code-1&redirect_uri=com.example.app%3A%2Fcallback&code_verifier=v-1&scope=openid&client_id=c-1", withScope.URLRequest.Body.ToString ());
			Assert.Equal ("code-1", withScope.AuthorizationCode);
			Assert.Equal ("v-1", withScope.CodeVerifier);
			Assert.Equal (Provider.Redirect, withScope.RedirectURL.AbsoluteString);
		}

		[Fact]
		public void CodeAndRefreshGrantsAnswerTokens ()
		{
			var configuration = Provider.Discover ();
			var request = CodeRequest (configuration, Provider.Code ("openid offline_access"));
			var (tokens, error) = Provider.Perform (request);

			Assert.Null (error);
			Assert.Equal ("Bearer", tokens.TokenType);
			Assert.NotNull (tokens.AccessToken);
			Assert.Equal ("user-1", new OIDIDToken (tokens.IdToken).Subject);
			Assert.True ((DateTime) tokens.AccessTokenExpirationDate > DateTime.UtcNow);
			Assert.Same (request, tokens.Request);

			var refresh = new OIDTokenRequest (configuration, OIDGrantType.OIDGrantTypeRefreshToken.ToString (), null, null, Provider.ClientId, null, (string) null, tokens.RefreshToken, null, null);
			var (renewed, refreshError) = Provider.Perform (refresh);
			Assert.Null (refreshError);
			Assert.NotEqual (tokens.AccessToken, renewed.AccessToken);

			var (again, reuseError) = Provider.Perform (request);
			Assert.Null (again);
			Assert.Contains ("invalid_grant", reuseError.LocalizedDescription);
		}

		[Fact]
		public void ResponsesSurviveArchivingAndCopying ()
		{
			var (tokens, _) = Provider.Perform (CodeRequest (Provider.Discover (), Provider.Code ("openid")));
			var coder = new NSCoder ();
			tokens.EncodeTo (coder);
			var copy = (OIDTokenResponse) tokens.Copy (NSZone.Default);
			foreach (var t in new [] { new OIDTokenResponse (coder), copy }) {
				Assert.NotEqual (tokens.Handle, t.Handle);
				Assert.Equal (tokens.AccessToken, t.AccessToken);
				Assert.Equal (tokens.IdToken, t.IdToken);
				Assert.Equal (tokens.Request.AuthorizationCode, t.Request.AuthorizationCode);
			}

			OIDRegistrationResponse registration = null;
			OIDAuthorizationService.PerformRegistrationRequest (new OIDRegistrationRequest (Provider.Discover (), new [] { new NSUrl ("com.example.other:/cb") }, null, null, null, null, null), (r, e) => registration = r);
			coder = new NSCoder ();
			registration.EncodeTo (coder);
			foreach (var r in new [] { new OIDRegistrationResponse (coder), (OIDRegistrationResponse) registration.Copy (NSZone.Default) }) {
				Assert.Equal (registration.ClientSecret, r.ClientSecret);
				Assert.Equal (registration.RegistrationClientURI.AbsoluteString, r.RegistrationClientURI.AbsoluteString);
			}
		}
	}
}
