// Signs in and out against the sign-in server stand-in, as an app would, printing one line a step.
using System;
using Foundation;
using Okta.Oidc;
using UIKit;

static class Program {
	/// <summary>
	/// Exits the process with code 1 when the error is set or the result is null, so a null result
	/// with no error also stops the run, printing "error: " with nothing after it. Otherwise it
	/// hands back the result so calls can be chained.
	/// </summary>
	static T Check<T> (T result, NSError error)
	{
		if (error != null || result == null) {
			Console.Error.WriteLine ("error: " + error?.LocalizedDescription);
			Environment.Exit (1);
		}
		return result;
	}

	static void Main ()
	{
		var config = Check (OktaOidcConfig.DefaultAndReturnError (out var configError), configError);
		// The server gets the client id and both redirect URIs from the same config that later
		// requests use. `using var` disposes it when Main returns.
		using var server = new SignInServer.Server ("user-1", "Example User", "user@example.test", config.ClientId, config.RedirectUri.AbsoluteString, config.LogoutRedirectUri.AbsoluteString);
		server.Start (config.Issuer);
		Console.WriteLine ($"config: client {config.ClientId}, issuer {config.Issuer}");

		OIDServiceConfiguration service = null;
		OIDAuthorizationService.DiscoverServiceConfigurationForIssuer (new NSUrl (config.Issuer), (c, e) => service = Check (c, e));
		Console.WriteLine ("discovered: " + config.Issuer + "/.well-known/openid-configuration");

		var request = new OIDAuthorizationRequest (service, config.ClientId, OIDScopeUtilities.ScopesArrayWithString (config.Scopes), config.RedirectUri, OIDResponseType.OIDResponseTypeCode.ToString (), null);
		OIDAuthState state = null;
		OIDAuthState.AuthStateByPresentingAuthorizationRequest (request, new OIDExternalUserAgentIOS (new UIViewController ()), (s, e) => state = Check (s, e));
		var manager = new OktaOidcStateManager (state, IntPtr.Zero);
		Console.WriteLine ("signed in: subject " + new OIDIDToken (manager.IdToken).Subject);

		manager.GetUser ((user, e) => Console.WriteLine ($"user: {Check (user, e) [new NSString ("name")]} <{user [new NSString ("email")]}>"));
		// The old token is captured first so the renew callback can compare it with the new one.
		var before = manager.AccessToken;
		manager.RenewWithCallback ((m, e) => Console.WriteLine ("renewed: new access token " + (Check (m, e).AccessToken != before)));

		manager.WriteToSecureStorage ();
		// A null read gives `null == token`, which prints False.
		var stored = manager.ReadFromSecureStorageFor (config);
		Console.WriteLine ("secure storage: read back the same tokens " + (stored?.AccessToken == manager.AccessToken));

		manager.Revoke (manager.AccessToken, (revoked, e) => Console.WriteLine ("revoked: " + Check ((object) revoked, e)));
		var endSession = new OIDEndSessionRequest (service, manager.IdToken, config.LogoutRedirectUri, null);
		// `Check` exits on failure, so this line prints True whenever it prints at all.
		OIDAuthorizationService.PresentEndSessionRequest (endSession, new OIDExternalUserAgentIOS (new UIViewController ()), (r, e) => Console.WriteLine ("signed out: " + (Check (r, e) != null)));
	}
}
