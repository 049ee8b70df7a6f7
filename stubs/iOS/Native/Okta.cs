// Stand-in for the native library's configuration, auth state and state manager, and for the
// device keychain that the state manager's secure storage writes to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Foundation;
using ObjCRuntime;

namespace OidcNative {
	/// <summary>The device keychain: one store for the process.</summary>
	static class Keychain {
		/// <summary>
		/// Items live only in this dictionary, so they are lost when the process ends, unlike the
		/// device keychain, which keeps them across launches.
		/// </summary>
		internal static readonly Dictionary<string, NSCoder> Items = new ();
	}

	class OktaOidcConfig {
		static readonly string [] required = { "issuer", "clientId", "redirectUri", "logoutRedirectUri", "scopes" };
		Dictionary<string, string> values;

		[Export ("initWith:error:")]
		OktaOidcConfig Init (NSDictionary dict, IntPtr error)
		{
			values = dict.Store.ToDictionary (p => p.Key.ToString (), p => p.Value.ToString ());
			var bad = required.FirstOrDefault (k => string.IsNullOrEmpty (values.GetValueOrDefault (k)) || k.EndsWith ("Uri") && !Uri.IsWellFormedUriString (values [k], UriKind.Absolute));
			return bad == null ? this : Native.Fail<OktaOidcConfig> (error, Native.Error (Native.OktaDomain, -1, $"The configuration is missing a valid '{bad}'."));
		}

		[Export ("initFromPlist:error:")]
		OktaOidcConfig InitFromPlist (string plistName, IntPtr error)
		{
			var path = Path.Combine (AppContext.BaseDirectory, plistName + ".plist");
			if (!File.Exists (path))
				return Native.Fail<OktaOidcConfig> (error, Native.Error (Native.OktaDomain, -2, $"Could not read {plistName}.plist."));
			using var reader = XmlReader.Create (path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore });
			var items = XDocument.Load (reader).Root.Element ("dict").Elements ().ToArray ();
			return Init (new NSDictionary (Enumerable.Range (0, items.Length / 2).Select (i => KeyValuePair.Create<object, object> (new NSString (items [2 * i].Value), new NSString (items [2 * i + 1].Value)))), error);
		}

		[Export ("init")]
		OktaOidcConfig Init () => InitFromPlist (DefaultPlistName, IntPtr.Zero);

		[Export ("defaultAndReturnError:")]
		internal static OktaOidcConfig Default (IntPtr error) => new OktaOidcConfig ().InitFromPlist (DefaultPlistName, error);

		[Export ("defaultPlistName")]
		static string DefaultPlistName => "Okta";

		[Export ("isEqual:")]
		bool IsEqual (object other) => other is OktaOidcConfig config && config.values.OrderBy (p => p.Key).SequenceEqual (values.OrderBy (p => p.Key));

		[Export ("issuer")]
		string Issuer => values ["issuer"];

		[Export ("clientId")]
		internal string ClientId => values ["clientId"];

		[Export ("scopes")]
		string Scopes => values ["scopes"];

		[Export ("redirectUri")]
		NSUrl RedirectUri => new (values ["redirectUri"]);

		[Export ("logoutRedirectUri")]
		NSUrl LogoutRedirectUri => new (values ["logoutRedirectUri"]);

		[Export ("additionalParams")]
		NSDictionary AdditionalParams => Native.Dictionary (values.Where (p => !required.Contains (p.Key)).ToDictionary (p => p.Key, p => (object) p.Value));
	}

	class OIDAuthState : Codable {
		internal OIDAuthorizationResponse lastAuthorizationResponse;
		internal OIDTokenResponse lastTokenResponse;
		internal string refreshToken;
		[NonSerialized]
		object stateChangeDelegate;

		[Export ("authStateByPresentingAuthorizationRequest:externalUserAgent:callback:")]
		static OIDAuthorizationSession Present (OIDAuthorizationRequest request, object externalUserAgent, IntPtr callback)
		{
			var done = Native.Keep (callback);
			return OIDAuthorizationService.Present (request, new OIDAuthorizationSession (request.redirectURL, request.state, p => new OIDAuthorizationResponse ().Init (request, p), (response, error) => {
				var authorization = (OIDAuthorizationResponse) response;
				var (tokens, exchangeError) = error == null ? OIDAuthorizationService.Exchange (authorization.TokenExchangeRequest, authorization) : (null, (NSError) error);
				done (tokens == null ? null : new OIDAuthState { lastAuthorizationResponse = authorization, lastTokenResponse = tokens, refreshToken = tokens.refreshToken }, exchangeError);
			}), externalUserAgent);
		}

		internal string IdToken => lastTokenResponse?.idToken ?? lastAuthorizationResponse?.idToken;

		internal OIDTokenRequest Request => lastTokenResponse.request;

		[Export ("performActionWithFreshTokens:")]
		void PerformActionWithFreshTokens (IntPtr action)
		{
			// Refreshes when the expiry is missing or already past, with no margin, where the
			// library treats an access token without an expiry as fresh and refreshes a minute
			// before expiry.
			if ((lastTokenResponse?.accessTokenExpirationDate is not NSDate expires || (DateTime) expires <= DateTime.UtcNow) && refreshToken != null) {
				var (_, error) = Refresh ();
				if (error != null) {
					Native.Call (action, null, null, error);
					return;
				}
			}
			// With an expired token and no refresh token, the stale access token is handed to the
			// action, where the library answers a token refresh error instead.
			Native.Call (action, lastTokenResponse?.accessToken, IdToken, null);
		}

		/// <summary>Runs the refresh grant and takes its tokens.</summary>
		internal (OIDTokenResponse, NSError) Refresh ()
		{
			var (tokens, error) = OIDAuthorizationService.Exchange (new OIDTokenRequest ().Init (Request.configuration, Constants.OIDGrantTypeRefreshToken, null, null, Request.clientID, Request.clientSecret, null, refreshToken, null, null), null);
			if (tokens != null) {
				lastTokenResponse = tokens;
				refreshToken = tokens.refreshToken ?? refreshToken;
				if (stateChangeDelegate != null)
					Runtime.Send (stateChangeDelegate, "didChangeState:", this);
			}
			return (tokens, error);
		}

		[Export ("stateChangeDelegate")]
		object StateChangeDelegate => stateChangeDelegate;

		[Export ("setStateChangeDelegate:")]
		void SetStateChangeDelegate (object value) => stateChangeDelegate = value;
	}

	class OktaOidcStateManager : Codable {
		OIDAuthState authState;
		IntPtr accessibility;

		[Export ("initWithAuthState:accessibility:")]
		OktaOidcStateManager Init (OIDAuthState authState, IntPtr accessibility)
		{
			(this.authState, this.accessibility) = (authState, accessibility);
			return this;
		}

		[Export ("new")]
		static OktaOidcStateManager New () => null;

		OIDServiceConfiguration Configuration => authState.Request.configuration;

		[Export ("authState")]
		OIDAuthState AuthState => authState;

		[Export ("setAuthState:")]
		void SetAuthState (OIDAuthState value) => authState = value;

		[Export ("accessibility")]
		IntPtr Accessibility => accessibility;

		[Export ("setAccessibility:")]
		void SetAccessibility (IntPtr value) => accessibility = value;

		[Export ("accessToken")]
		string AccessToken => authState.lastTokenResponse?.accessToken;

		[Export ("idToken")]
		string IdToken => authState.IdToken;

		[Export ("refreshToken")]
		string RefreshToken => authState.refreshToken;

		[Export ("getUser:")]
		void GetUser (IntPtr callback)
		{
			var (user, error) = Native.Fetch (Native.Request ("GET", Configuration.userinfoEndpoint, new () { ["Authorization"] = "Bearer " + AccessToken }, null), Native.GeneralDomain);
			Native.Call (callback, user, error);
		}

		(NSDictionary, NSError) Post (string endpoint, string token) => Native.Fetch (Native.Request ("POST", endpoint,
			new () { ["Content-Type"] = "application/x-www-form-urlencoded" }, Native.Form (new () { ["token"] = token, ["client_id"] = authState.Request.clientID })), Native.TokenDomain);

		[Export ("introspectWithToken:callback:")]
		void Introspect (string token, IntPtr callback)
		{
			var (result, error) = Post (Configuration.introspectionEndpoint, token);
			Native.Call (callback, result, error);
		}

		[Export ("revoke:callback:")]
		void Revoke (string token, IntPtr callback)
		{
			var (_, error) = Post (Configuration.revocationEndpoint, token);
			Native.Call (callback, error == null, error);
		}

		[Export ("renewWithCallback:")]
		void Renew (IntPtr callback)
		{
			var (_, error) = authState.Refresh ();
			Native.Call (callback, error == null ? this : null, error);
		}

		[Export ("validateTokenWithIdToken:")]
		NSError Validate (string idToken)
		{
			var token = new OIDIDToken ().Init (idToken ?? "");
			var now = DateTime.UtcNow;
			var fault = token == null ? "The ID token cannot be parsed." :
				token.Issuer?.AbsoluteString != Configuration.issuer ? "The ID token issuer does not match the configuration." :
				token.Audience?.Items.Any (a => a.ToString () == authState.Request.clientID) != true ? "The ID token audience does not contain the client ID." :
				token.ExpiresAt == null || (DateTime) token.ExpiresAt <= now ? "The ID token has expired." :
				token.IssuedAt != null && (DateTime) token.IssuedAt > now.AddMinutes (5) ? "The ID token was issued in the future." : null;
			return fault == null ? null : Native.Error (Native.OktaDomain, -3, fault);
		}

		[Export ("decodeJWT:error:")]
		static NSDictionary DecodeJWT (string token, IntPtr error) =>
			new OIDIDToken ().Init (token)?.Claims ?? Native.Fail<NSDictionary> (error, Native.Error (Native.OktaDomain, -4, "The token is not a JWT."));

		[Export ("clear")]
		void Clear () => Keychain.Items.Remove (authState.Request.clientID);

		[Export ("writeToSecureStorage")]
		void WriteToSecureStorage ()
		{
			var archive = new NSCoder ();
			EncodeWithCoder (archive);
			// The accessibility value is kept on the manager but never applied here, where the
			// library passes it to the keychain as the item's accessibility attribute.
			Keychain.Items [authState.Request.clientID] = archive;
		}

		[Export ("readFromSecureStorageFor:")]
		static OktaOidcStateManager Read (OktaOidcConfig config) =>
			Keychain.Items.TryGetValue (config.ClientId, out var archive) ? (OktaOidcStateManager) new OktaOidcStateManager ().InitWithCoder (archive) : null;

		[Export ("readFromSecureStorage")]
		static OktaOidcStateManager ReadDefault => OktaOidcConfig.Default (IntPtr.Zero) is OktaOidcConfig config ? Read (config) : null;
	}
}
