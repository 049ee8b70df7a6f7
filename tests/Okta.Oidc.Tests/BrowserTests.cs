/*
 * Drives sign-in and sign-out through the AppAuth bindings against a test Provider. Request builds
 * an authorization request from the provider's discovered configuration. SignIn presents it with
 * the device-browser agent and reads the completion result right after the call, so it expects the
 * flow to be finished when PresentAuthorizationRequest returns. Present instead hands the flow to
 * KeepingAgent, which only records what it gets, so a test can resume, cancel or fail the session
 * itself and read the outcome afterwards.
 */
using System;
using Foundation;
using UIKit;
using Xunit;

namespace Okta.Oidc.Tests {
	public class BrowserTests {
		/// <summary>A caller's own user agent that only keeps what it is given.</summary>
		class KeepingAgent : NSObject, IOIDExternalUserAgent {
			public IOIDExternalUserAgentRequest Request;
			public IOIDExternalUserAgentSession Session;

			/// <summary>
			/// The selector is the one sent to an external user agent, so the session reaches this
			/// method; returning true reports that presentation began.
			/// </summary>
			[Export ("presentExternalUserAgentRequest:session:")]
			public bool Present (IOIDExternalUserAgentRequest request, IOIDExternalUserAgentSession session)
			{
				(Request, Session) = (request, session);
				return true;
			}
		}

		static OIDAuthorizationRequest Request () =>
			new (Provider.Discover (), Provider.ClientId, new [] { "openid", "offline_access" }, new NSUrl (Provider.Redirect), OIDResponseType.OIDResponseTypeCode.ToString (), null);

		internal static OIDAuthorizationResponse SignIn (OIDAuthorizationRequest request)
		{
			(OIDAuthorizationResponse response, NSError error) result = default;
			Assert.NotNull (OIDAuthorizationService.PresentAuthorizationRequest (request, new OIDExternalUserAgentIOS (new UIViewController ()), (r, e) => result = (r, e)));
			Assert.Null (result.error);
			return result.response;
		}

		[Fact]
		public void SignInWithTheDeviceBrowserAndExchangeTheCode ()
		{
			var request = Request ();
			var response = SignIn (request);
			Assert.Same (request, response.Request);
			Assert.NotNull (response.State);

			var (tokens, error) = Provider.Perform (response.TokenExchangeRequest, response);
			Assert.Null (error);
			Assert.NotNull (tokens.RefreshToken);

			var other = SignIn (Request ());
			var extra = new NSDictionary<NSString, NSString> (new [] { new NSString ("resource") }, new [] { new NSString ("api") });
			var exchange = other.TokenExchangeRequestWithAdditionalParameters (extra);
			// The extra parameter must travel in the token request's form body as resource=api.
			Assert.Contains ("resource=api", exchange.URLRequest.Body.ToString ());
			Assert.NotNull (Provider.Perform (exchange, other).Item1.AccessToken);
		}

		[Fact]
		public void ExchangeRefusesAnIdTokenForAnotherNonce ()
		{
			var response = SignIn (Request ());
			// A fresh Request carries a new nonce, so this response pairs the real code with a
			// request whose nonce differs from the one in the issued ID token.
			var foreign = new OIDAuthorizationResponse (Request (), Helpers.Dictionary<NSCopying> (("code", new NSString (response.AuthorizationCode))));

			var (tokens, error) = Provider.Perform (response.TokenExchangeRequest, foreign);
			Assert.Null (tokens);
			Assert.Contains ("Nonce", error.LocalizedDescription);
		}

		static (KeepingAgent, IOIDExternalUserAgentSession, Func<(OIDAuthorizationResponse, NSError)>) Present ()
		{
			var agent = new KeepingAgent ();
			(OIDAuthorizationResponse, NSError) result = default;
			var session = OIDAuthorizationService.PresentAuthorizationRequest (Request (), agent, (r, e) => result = (r, e));
			// This is a function rather than the tuple because the completion fills result only
			// later, when the test ends the session.
			return (agent, session, () => result);
		}

		[Fact]
		public void CallersAgentResumesTheSession ()
		{
			var (agent, session, result) = Present ();
			Assert.Equal (session.Handle, agent.Session.Handle);
			Assert.Equal ("com.example.app", agent.Request.RedirectScheme);
			var url = agent.Request.ExternalUserAgentRequestURL.AbsoluteString;
			Assert.StartsWith (Provider.Issuer + "/authorize?response_type=code&client_id=client-1&", url);
			Assert.Contains ("code_challenge_method=S256", url);
			// The state value lies between state= and the next ampersand; for example,
			// …&state=abc&x=1 gives abc.
			var state = url.Split ("state=") [1].Split ('&') [0];

			// A URL with another scheme is not for this session and is refused. The matching
			// redirect completes the session, and a second resume after completion is refused as
			// well.
			Assert.False (session.ResumeExternalUserAgentFlowWithURL (new NSUrl ($"com.example.other:/callback?code=c&state={state}")));
			Assert.True (session.ResumeExternalUserAgentFlowWithURL (new NSUrl ($"{Provider.Redirect}?code=c&state={state}")));
			Assert.Equal ("c", result ().Item1.AuthorizationCode);
			Assert.Equal (state, result ().Item1.State);
			Assert.False (session.ResumeExternalUserAgentFlowWithURL (new NSUrl ($"{Provider.Redirect}?code=c&state={state}")));
		}

		[Fact]
		public void SessionEndsWithAnErrorWhenRefusedMismatchedCanceledOrFailed ()
		{
			// Each entry ends a fresh session in one way, and expected holds the text its error
			// must contain at the same index. The four ways are: an error reply with the right
			// state, a wrong state, cancellation, and failure with domain test and code 7.
			var ends = new Action<KeepingAgent, IOIDExternalUserAgentSession> [] {
				(a, s) => s.ResumeExternalUserAgentFlowWithURL (new NSUrl (Provider.Redirect + "?error=access_denied&state=" + a.Request.ExternalUserAgentRequestURL.AbsoluteString.Split ("state=") [1].Split ('&') [0])),
				(a, s) => s.ResumeExternalUserAgentFlowWithURL (new NSUrl (Provider.Redirect + "?code=c&state=other")),
				(a, s) => s.Cancel (),
				(a, s) => s.FailExternalUserAgentFlowWithError (new NSError (new NSString ("test"), 7, null)),
			};
			var expected = new [] { "access_denied", "State mismatch", "canceled", "test error 7" };
			for (int i = 0; i < ends.Length; i++) {
				var (agent, session, result) = Present ();
				ends [i] (agent, session);
				Assert.Null (result ().Item1);
				Assert.Contains (expected [i], result ().Item2.LocalizedDescription);
			}
		}

		[Fact]
		public void SignOutWithTheDeviceBrowser ()
		{
			var response = SignIn (Request ());
			var tokens = Provider.Perform (response.TokenExchangeRequest, response).Item1;
			// The ID token from the exchange is passed as the hint, with the logout redirect as
			// the return address.
			var request = new OIDEndSessionRequest (Provider.Discover (), tokens.IdToken, new NSUrl (Provider.LogoutRedirect), null);

			(OIDEndSessionResponse response, NSError error) result = default;
			OIDAuthorizationService.PresentEndSessionRequest (request, new OIDExternalUserAgentIOS (new UIViewController ()), (r, e) => result = (r, e));
			Assert.Null (result.error);
			Assert.NotNull (result.response);
		}
	}
}
