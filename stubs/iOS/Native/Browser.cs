// Stand-in for the native library's browser flows: authorization and end-session requests and
// responses, the session that waits for the redirect, and the iOS user agent, whose browser here
// is a plain HTTP GET that stops at the first redirect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Foundation;
using ObjCRuntime;

namespace OidcNative {
	class OIDAuthorizationRequest {
		internal OIDServiceConfiguration configuration;
		internal string clientID, scope, responseType, state, nonce, codeVerifier, codeChallenge;
		internal NSUrl redirectURL;
		NSDictionary additionalParameters;

		[Export ("initWithConfiguration:clientId:scopes:redirectURL:responseType:additionalParameters:")]
		OIDAuthorizationRequest Init (OIDServiceConfiguration configuration, string clientId, NSArray scopes, NSUrl redirectURL, string responseType, NSDictionary additionalParameters)
		{
			(this.configuration, clientID, scope, this.redirectURL) = (configuration, clientId, scopes == null ? null : string.Join (' ', scopes.Items), redirectURL);
			(this.responseType, this.additionalParameters, state, nonce) = (responseType, additionalParameters, Native.Random (), Native.Random ());
			if (responseType == Constants.OIDResponseTypeCode) {
				codeVerifier = Native.Random ();
				codeChallenge = Native.Base64Url (SHA256.HashData (Encoding.ASCII.GetBytes (codeVerifier)));
			}
			return this;
		}

		[Export ("externalUserAgentRequestURL")]
		NSUrl ExternalUserAgentRequestURL => new (Native.Query (configuration.authorizationEndpoint, new () {
			["response_type"] = responseType, ["client_id"] = clientID, ["redirect_uri"] = redirectURL.AbsoluteString, ["scope"] = scope, ["state"] = state, ["nonce"] = nonce,
			["code_challenge"] = codeChallenge, ["code_challenge_method"] = codeChallenge == null ? null : Constants.OIDOAuthorizationRequestCodeChallengeMethodS256,
		}, additionalParameters));

		[Export ("redirectScheme")]
		string RedirectScheme => new Uri (redirectURL.AbsoluteString).Scheme;
	}

	class OIDAuthorizationResponse : Codable {
		internal OIDAuthorizationRequest request;
		internal string idToken;
		string authorizationCode, state, accessToken, tokenType, scope;
		NSDate accessTokenExpirationDate;
		NSDictionary additionalParameters;

		[Export ("initWithRequest:parameters:")]
		internal OIDAuthorizationResponse Init (OIDAuthorizationRequest request, NSDictionary parameters)
		{
			var p = new Dictionary<object, object> (parameters.Store);
			this.request = request;
			(authorizationCode, state, accessToken, tokenType) = (Native.Take (p, "code"), Native.Take (p, "state"), Native.Take (p, "access_token"), Native.Take (p, "token_type"));
			(idToken, scope, accessTokenExpirationDate) = (Native.Take (p, "id_token"), Native.Take (p, "scope"), Native.ExpiresIn (p));
			additionalParameters = new NSDictionary (p);
			return this;
		}

		[Export ("request")]
		OIDAuthorizationRequest Request => request;

		[Export ("authorizationCode")]
		string AuthorizationCode => authorizationCode;

		[Export ("state")]
		string State => state;

		[Export ("accessToken")]
		string AccessToken => accessToken;

		[Export ("accessTokenExpirationDate")]
		NSDate AccessTokenExpirationDate => accessTokenExpirationDate;

		[Export ("tokenType")]
		string TokenType => tokenType;

		[Export ("idToken")]
		string IdToken => idToken;

		[Export ("scope")]
		string Scope => scope;

		[Export ("additionalParameters")]
		NSDictionary AdditionalParameters => additionalParameters;

		[Export ("tokenExchangeRequest")]
		internal OIDTokenRequest TokenExchangeRequest => TokenExchangeRequestWith (null);

		[Export ("tokenExchangeRequestWithAdditionalParameters:")]
		OIDTokenRequest TokenExchangeRequestWith (NSDictionary additionalParameters) => authorizationCode == null ? null :
			new OIDTokenRequest ().Init (request.configuration, Constants.OIDGrantTypeAuthorizationCode, authorizationCode, request.redirectURL, request.clientID, null, null, null, request.codeVerifier, additionalParameters);
	}

	class OIDEndSessionRequest {
		OIDServiceConfiguration configuration;
		string idTokenHint;
		internal string state;
		internal NSUrl postLogoutRedirectURL;
		NSDictionary additionalParameters;

		[Export ("initWithConfiguration:idTokenHint:postLogoutRedirectURL:additionalParameters:")]
		OIDEndSessionRequest Init (OIDServiceConfiguration configuration, string idTokenHint, NSUrl postLogoutRedirectURL, NSDictionary additionalParameters)
		{
			(this.configuration, this.idTokenHint, this.postLogoutRedirectURL, this.additionalParameters, state) = (configuration, idTokenHint, postLogoutRedirectURL, additionalParameters, Native.Random ());
			return this;
		}

		[Export ("externalUserAgentRequestURL")]
		NSUrl ExternalUserAgentRequestURL => new (Native.Query (configuration.endSessionEndpoint, new () {
			["id_token_hint"] = idTokenHint, ["post_logout_redirect_uri"] = postLogoutRedirectURL.AbsoluteString, ["state"] = state,
		}, additionalParameters));

		[Export ("redirectScheme")]
		string RedirectScheme => new Uri (postLogoutRedirectURL.AbsoluteString).Scheme;
	}

	class OIDEndSessionResponse {
		OIDEndSessionRequest request;
		string state;
		NSDictionary additionalParameters;

		internal OIDEndSessionResponse (OIDEndSessionRequest request, NSDictionary parameters)
		{
			var p = new Dictionary<object, object> (parameters.Store);
			(this.request, state, additionalParameters) = (request, Native.Take (p, "state"), new NSDictionary (p));
		}
	}

	/// <summary>A browser flow waiting for its redirect.</summary>
	class OIDAuthorizationSession {
		readonly NSUrl redirectURL;
		readonly string state;
		readonly Func<NSDictionary, object> respond;
		Action<object, object> callback;

		internal OIDAuthorizationSession (NSUrl redirectURL, string state, Func<NSDictionary, object> respond, Action<object, object> callback)
		{
			(this.redirectURL, this.state, this.respond, this.callback) = (redirectURL, state, respond, callback);
		}

		[Export ("resumeExternalUserAgentFlowWithURL:")]
		internal bool Resume (NSUrl url)
		{
			if (callback == null || url.AbsoluteString.Split ('?') [0] != redirectURL.AbsoluteString.Split ('?') [0])
				return false;
			var p = Native.QueryParameters (url.AbsoluteString);
			if (p.TryGetValue ("error", out var error))
				Finish (null, Native.Error (Native.AuthorizationDomain, Native.OAuthError, p.TryGetValue ("error_description", out var d) ? $"{error}: {d}" : error));
			else if (p.GetValueOrDefault ("state") != state)
				Finish (null, Native.Error (Native.GeneralDomain, Native.StateMismatch, "State mismatch, expecting " + state));
			else
				Finish (respond (Native.Dictionary (p.ToDictionary (e => e.Key, e => (object) e.Value))), null);
			return true;
		}

		[Export ("cancel")]
		void Cancel () => Finish (null, Native.Error (Native.GeneralDomain, Native.UserCanceled, "The flow was canceled."));

		[Export ("failExternalUserAgentFlowWithError:")]
		internal void Fail (NSError error) => Finish (null, error);

		void Finish (object response, NSError error)
		{
			var done = callback;
			callback = null;
			done?.Invoke (response, error);
		}
	}

	class OIDExternalUserAgentIOS {
		/// <summary>
		/// The presenting view controller is ignored here; the native agent presents its browser
		/// from that controller.
		/// </summary>
		[Export ("initWithPresentingViewController:")]
		OIDExternalUserAgentIOS Init (object presentingViewController) => this;

		/// <summary>The device's browser: loads the request URL and hands a redirect to the app's scheme back to the session.</summary>
		[Export ("presentExternalUserAgentRequest:session:")]
		internal bool Present (object request, OIDAuthorizationSession session)
		{
			var url = ((NSUrl) Runtime.Resolve (Runtime.Send (request, "externalUserAgentRequestURL"))).AbsoluteString;
			var scheme = NSString.FromHandle (Runtime.Send (request, "redirectScheme"));
			// Only the first response is read, so a login page or any other answer that is not a
			// redirect fails the flow instead of waiting for the user.
			var (status, _, location) = Native.Load (Native.Request ("GET", url, new (), null));
			if (location != null && location.StartsWith (scheme + ":"))
				session.Resume (new NSUrl (location));
			else
				session.Fail (Native.Error (Native.GeneralDomain, Native.NetworkError, $"The browser stopped at HTTP status {status}."));
			// Always true in this stub, even when the flow failed; the native agent answers false
			// when it cannot present the request, such as while another session is in progress.
			return true;
		}
	}

	static partial class OIDAuthorizationService {
		[Export ("presentAuthorizationRequest:externalUserAgent:callback:")]
		internal static OIDAuthorizationSession Present (OIDAuthorizationRequest request, object externalUserAgent, IntPtr callback) =>
			Present (request, new OIDAuthorizationSession (request.redirectURL, request.state, p => new OIDAuthorizationResponse ().Init (request, p), Native.Keep (callback)), externalUserAgent);

		[Export ("presentEndSessionRequest:externalUserAgent:callback:")]
		static OIDAuthorizationSession Present (OIDEndSessionRequest request, object externalUserAgent, IntPtr callback) =>
			Present (request, new OIDAuthorizationSession (request.postLogoutRedirectURL, request.state, p => new OIDEndSessionResponse (request, p), Native.Keep (callback)), externalUserAgent);

		internal static OIDAuthorizationSession Present (object request, OIDAuthorizationSession session, object externalUserAgent)
		{
			if (externalUserAgent is OIDExternalUserAgentIOS ios)
				ios.Present (request, session);
			else
				Runtime.Send (externalUserAgent, "presentExternalUserAgentRequest:session:", request, session);
			return session;
		}

		/// <summary>The ID token of a code exchange must come from the issuer, for the client and the request's nonce, and be unexpired.</summary>
		static NSError CheckIdToken (OIDTokenResponse response, OIDAuthorizationResponse original)
		{
			// The native library also rejects an ID token whose iat lies more than ten minutes
			// from the current time; this stub never reads iat.
			if (response?.idToken == null || original == null)
				return null;
			var request = original.request;
			var token = new OIDIDToken ().Init (response.idToken);
			string fault = token == null ? "ID Token parsing failed" :
				token.Issuer?.AbsoluteString != request.configuration.issuer ? "Issuer mismatch" :
				token.Audience?.Items.Any (a => a.ToString () == request.clientID) != true ? "Audience mismatch" :
				token.Nonce != request.nonce ? "Nonce mismatch" :
				token.ExpiresAt == null || (DateTime) token.ExpiresAt < DateTime.UtcNow ? "ID Token expired" : null;
			return fault == null ? null : Native.Error (Native.GeneralDomain, Native.IdTokenFailed, fault);
		}
	}
}
