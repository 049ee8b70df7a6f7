// Stand-in for the native library's service layer: the provider configuration, token and
// registration requests and responses, and the class methods that discover, register and
// exchange tokens over HTTP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using Foundation;
using ObjCRuntime;

namespace OidcNative {
	/// <summary>NSCoding and NSCopying: each field is written under its name and read back.</summary>
	abstract class Codable {
		IEnumerable<FieldInfo> Fields => GetType ().GetFields (BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Where (f => !f.IsNotSerialized);

		[Export ("encodeWithCoder:")]
		internal void EncodeWithCoder (NSCoder coder)
		{
			foreach (var field in Fields) {
				var value = field.GetValue (this);
				if (value is Codable codable) {
					value = new NSCoder ();
					codable.EncodeWithCoder ((NSCoder) value);
				}
				coder [field.Name] = value;
			}
		}

		[Export ("initWithCoder:")]
		internal object InitWithCoder (NSCoder coder)
		{
			foreach (var field in Fields) {
				var value = coder [field.Name];
				if (value is NSCoder nested && typeof (Codable).IsAssignableFrom (field.FieldType))
					value = ((Codable) Activator.CreateInstance (field.FieldType, true)).InitWithCoder (nested);
				field.SetValue (this, value);
			}
			return this;
		}

		[Export ("copyWithZone:")]
		object CopyWithZone (IntPtr zone) => MemberwiseClone ();
	}

	class OIDServiceConfiguration : Codable {
		internal string issuer, authorizationEndpoint, tokenEndpoint, registrationEndpoint, endSessionEndpoint, userinfoEndpoint, introspectionEndpoint, revocationEndpoint;

		internal static OIDServiceConfiguration FromDocument (NSDictionary d) => new () {
			issuer = Native.Get (d, "issuer"),
			authorizationEndpoint = Native.Get (d, "authorization_endpoint"),
			tokenEndpoint = Native.Get (d, "token_endpoint"),
			registrationEndpoint = Native.Get (d, "registration_endpoint"),
			endSessionEndpoint = Native.Get (d, "end_session_endpoint"),
			userinfoEndpoint = Native.Get (d, "userinfo_endpoint"),
			introspectionEndpoint = Native.Get (d, "introspection_endpoint"),
			revocationEndpoint = Native.Get (d, "revocation_endpoint"),
		};
	}

	class OIDTokenRequest : Codable {
		internal OIDServiceConfiguration configuration;
		internal string grantType, authorizationCode, clientID, clientSecret, scope, refreshToken, codeVerifier;
		NSUrl redirectURL;
		NSDictionary additionalParameters;

		[Export ("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scope:refreshToken:codeVerifier:additionalParameters:")]
		internal OIDTokenRequest Init (OIDServiceConfiguration configuration, string grantType, string code, NSUrl redirectURL, string clientID, string clientSecret, string scope, string refreshToken, string codeVerifier, NSDictionary additionalParameters)
		{
			(this.configuration, this.grantType, authorizationCode, this.redirectURL, this.clientID) = (configuration, grantType, code, redirectURL, clientID);
			(this.clientSecret, this.scope, this.refreshToken, this.codeVerifier, this.additionalParameters) = (clientSecret, scope, refreshToken, codeVerifier, additionalParameters);
			return this;
		}

		[Export ("initWithConfiguration:grantType:authorizationCode:redirectURL:clientID:clientSecret:scopes:refreshToken:codeVerifier:additionalParameters:")]
		OIDTokenRequest Init (OIDServiceConfiguration configuration, string grantType, string code, NSUrl redirectURL, string clientID, string clientSecret, NSArray scopes, string refreshToken, string codeVerifier, NSDictionary additionalParameters) =>
			Init (configuration, grantType, code, redirectURL, clientID, clientSecret, scopes == null ? null : string.Join (' ', scopes.Items), refreshToken, codeVerifier, additionalParameters);

		[Export ("configuration")]
		OIDServiceConfiguration Configuration => configuration;

		[Export ("grantType")]
		string GrantType => grantType;

		[Export ("authorizationCode")]
		string AuthorizationCode => authorizationCode;

		[Export ("redirectURL")]
		NSUrl RedirectURL => redirectURL;

		[Export ("clientID")]
		string ClientID => clientID;

		[Export ("clientSecret")]
		string ClientSecret => clientSecret;

		[Export ("scope")]
		string Scope => scope;

		[Export ("refreshToken")]
		string RefreshToken => refreshToken;

		[Export ("codeVerifier")]
		string CodeVerifier => codeVerifier;

		[Export ("additionalParameters")]
		NSDictionary AdditionalParameters => additionalParameters;

		[Export ("URLRequest")]
		internal NSUrlRequest URLRequest {
			get {
				var form = new Dictionary<string, object> {
					["grant_type"] = grantType, ["code"] = authorizationCode, ["redirect_uri"] = redirectURL?.AbsoluteString,
					["refresh_token"] = refreshToken, ["code_verifier"] = codeVerifier, ["scope"] = scope,
				};
				foreach (var (key, value) in additionalParameters?.Store ?? new ())
					form [key.ToString ()] = value.ToString ();
				var headers = new Dictionary<string, object> { ["Content-Type"] = "application/x-www-form-urlencoded" };
				if (clientSecret == null)
					form ["client_id"] = clientID;
				else
					headers ["Authorization"] = "Basic " + Convert.ToBase64String (Encoding.UTF8.GetBytes ($"{Uri.EscapeDataString (clientID)}:{Uri.EscapeDataString (clientSecret)}"));
				return Native.Request ("POST", configuration.tokenEndpoint, headers, Native.Form (form));
			}
		}
	}

	class OIDTokenResponse : Codable {
		internal OIDTokenRequest request;
		internal string accessToken, tokenType, refreshToken, idToken, scope;
		internal NSDate accessTokenExpirationDate;
		NSDictionary additionalParameters;

		[Export ("initWithRequest:parameters:")]
		internal OIDTokenResponse Init (OIDTokenRequest request, NSDictionary parameters)
		{
			var p = new Dictionary<object, object> (parameters.Store);
			this.request = request;
			(accessToken, tokenType, refreshToken, idToken, scope) = (Native.Take (p, "access_token"), Native.Take (p, "token_type"), Native.Take (p, "refresh_token"), Native.Take (p, "id_token"), Native.Take (p, "scope"));
			accessTokenExpirationDate = Native.ExpiresIn (p);
			additionalParameters = new NSDictionary (p);
			return this;
		}

		[Export ("request")]
		OIDTokenRequest Request => request;

		[Export ("accessToken")]
		string AccessToken => accessToken;

		[Export ("accessTokenExpirationDate")]
		NSDate AccessTokenExpirationDate => accessTokenExpirationDate;

		[Export ("tokenType")]
		string TokenType => tokenType;

		[Export ("idToken")]
		string IdToken => idToken;

		[Export ("refreshToken")]
		string RefreshToken => refreshToken;

		[Export ("scope")]
		string Scope => scope;

		[Export ("additionalParameters")]
		NSDictionary AdditionalParameters => additionalParameters;
	}

	class OIDRegistrationRequest {
		internal OIDServiceConfiguration configuration;
		NSArray redirectURIs, responseTypes, grantTypes;
		string subjectType, tokenEndpointAuthMethod;
		NSDictionary additionalParameters;

		[Export ("initWithConfiguration:redirectURIs:responseTypes:grantTypes:subjectType:tokenEndpointAuthMethod:additionalParameters:")]
		OIDRegistrationRequest Init (OIDServiceConfiguration configuration, NSArray redirectURIs, NSArray responseTypes, NSArray grantTypes, string subjectType, string tokenEndpointAuthMethod, NSDictionary additionalParameters)
		{
			(this.configuration, this.redirectURIs, this.responseTypes, this.grantTypes) = (configuration, redirectURIs, responseTypes, grantTypes);
			(this.subjectType, this.tokenEndpointAuthMethod, this.additionalParameters) = (subjectType, tokenEndpointAuthMethod, additionalParameters);
			return this;
		}

		internal NSUrlRequest URLRequest ()
		{
			var body = new Dictionary<string, object> {
				["redirect_uris"] = Native.ToJson (redirectURIs), ["response_types"] = Native.ToJson (responseTypes), ["grant_types"] = Native.ToJson (grantTypes),
				["subject_type"] = subjectType, ["token_endpoint_auth_method"] = tokenEndpointAuthMethod,
			};
			foreach (var (key, value) in additionalParameters?.Store ?? new ())
				body [key.ToString ()] = Native.ToJson (value);
			var json = JsonSerializer.SerializeToUtf8Bytes (body.Where (p => p.Value != null).ToDictionary ());
			return Native.Request ("POST", configuration.registrationEndpoint, new () { ["Content-Type"] = "application/json" }, json);
		}
	}

	class OIDRegistrationResponse : Codable {
		OIDRegistrationRequest request;
		string clientID, clientSecret, registrationAccessToken, tokenEndpointAuthenticationMethod;
		NSDate clientIDIssuedAt, clientSecretExpiresAt;
		NSUrl registrationClientURI;
		NSDictionary additionalParameters;

		[Export ("initWithRequest:parameters:")]
		internal OIDRegistrationResponse Init (OIDRegistrationRequest request, NSDictionary parameters)
		{
			var p = new Dictionary<object, object> (parameters.Store);
			this.request = request;
			clientID = Native.Take (p, Constants.OIDClientIDParam);
			clientSecret = Native.Take (p, Constants.OIDClientSecretParam);
			clientIDIssuedAt = Native.Date (parameters, Constants.OIDClientIDIssuedAtParam);
			clientSecretExpiresAt = Native.Date (parameters, Constants.OIDClientSecretExpirestAtParam);
			Native.Take (p, Constants.OIDClientIDIssuedAtParam);
			Native.Take (p, Constants.OIDClientSecretExpirestAtParam);
			registrationAccessToken = Native.Take (p, Constants.OIDRegistrationAccessTokenParam);
			registrationClientURI = Native.Take (p, Constants.OIDRegistrationClientURIParam) is string uri ? new NSUrl (uri) : null;
			tokenEndpointAuthenticationMethod = Native.Take (p, "token_endpoint_auth_method");
			additionalParameters = new NSDictionary (p);
			return this;
		}

		[Export ("request")]
		OIDRegistrationRequest Request => request;

		[Export ("clientID")]
		string ClientID => clientID;

		[Export ("clientSecret")]
		string ClientSecret => clientSecret;

		[Export ("clientIDIssuedAt")]
		NSDate ClientIDIssuedAt => clientIDIssuedAt;

		[Export ("clientSecretExpiresAt")]
		NSDate ClientSecretExpiresAt => clientSecretExpiresAt;

		[Export ("registrationAccessToken")]
		string RegistrationAccessToken => registrationAccessToken;

		[Export ("registrationClientURI")]
		NSUrl RegistrationClientURI => registrationClientURI;

		[Export ("tokenEndpointAuthenticationMethod")]
		string TokenEndpointAuthenticationMethod => tokenEndpointAuthenticationMethod;

		[Export ("additionalParameters")]
		NSDictionary AdditionalParameters => additionalParameters;
	}

	static partial class OIDAuthorizationService {
		[Export ("discoverServiceConfigurationForIssuer:completion:")]
		static void DiscoverForIssuer (NSUrl issuer, IntPtr completion) =>
			DiscoverForURL (new NSUrl (issuer.AbsoluteString.TrimEnd ('/') + "/.well-known/openid-configuration"), completion);

		[Export ("discoverServiceConfigurationForDiscoveryURL:completion:")]
		static void DiscoverForURL (NSUrl discoveryURL, IntPtr completion)
		{
			var (document, error) = Native.Fetch (Native.Request ("GET", discoveryURL.AbsoluteString, new (), null), Native.GeneralDomain);
			// Only these three fields are required here, while the library's discovery document
			// also rejects a document that lacks other required fields such as jwks_uri.
			if (error == null && new [] { "issuer", "authorization_endpoint", "token_endpoint" }.FirstOrDefault (k => Native.Get (document, k) == null) is string missing)
				error = Native.Error (Native.GeneralDomain, Native.InvalidDiscoveryDocument, $"Invalid discovery document: missing {missing}.");
			// The completion runs on this thread before the method returns, unlike the library,
			// which calls it later on the main queue; the registration and token requests below do
			// the same.
			Native.Call (completion, error == null ? OIDServiceConfiguration.FromDocument (document) : null, error);
		}

		[Export ("performRegistrationRequest:completion:")]
		static void PerformRegistration (OIDRegistrationRequest request, IntPtr completion)
		{
			var (json, error) = Native.Fetch (request.URLRequest (), Native.RegistrationDomain);
			Native.Call (completion, json == null ? null : new OIDRegistrationResponse ().Init (request, json), error);
		}

		[Export ("performTokenRequest:callback:")]
		static void PerformToken (OIDTokenRequest request, IntPtr callback) => PerformToken (request, null, callback);

		[Export ("performTokenRequest:originalAuthorizationResponse:callback:")]
		static void PerformToken (OIDTokenRequest request, OIDAuthorizationResponse original, IntPtr callback)
		{
			var (response, error) = Exchange (request, original);
			Native.Call (callback, response, error);
		}

		internal static (OIDTokenResponse, NSError) Exchange (OIDTokenRequest request, OIDAuthorizationResponse original)
		{
			var (json, error) = Native.Fetch (request.URLRequest, Native.TokenDomain);
			var response = json == null ? null : new OIDTokenResponse ().Init (request, json);
			error ??= CheckIdToken (response, original);
			return error == null ? (response, null) : (null, error);
		}
	}
}
