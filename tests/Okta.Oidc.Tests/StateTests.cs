using System;
using System.Linq;
using Foundation;
using UIKit;
using Xunit;

namespace Okta.Oidc.Tests {
	public class StateTests {
		class Listener : NSObject, IOIDAuthStateChangeDelegate {
			public int Changes;

			public void DidChangeState (OIDAuthState state) => Changes++;
		}

		static NSDictionary<NSString, NSString> Values (params (string Key, string Value) [] values) =>
			new (values.Select (v => new NSString (v.Key)).ToArray (), values.Select (v => new NSString (v.Value)).ToArray ());

		static OIDAuthState SignIn ()
		{
			var request = new OIDAuthorizationRequest (Provider.Discover (), Provider.ClientId, new [] { "openid", "offline_access" }, new NSUrl (Provider.Redirect), "code", null);
			(OIDAuthState state, NSError error) result = default;
			OIDAuthState.AuthStateByPresentingAuthorizationRequest (request, new OIDExternalUserAgentIOS (new UIViewController ()), (s, e) => result = (s, e));
			Assert.Null (result.error);
			return result.state;
		}

		[Fact]
		public void ConfigurationFromDictionaryPlistAndDefault ()
		{
			var config = new OktaOidcConfig (Values (Provider.Settings.Append (("idp", "idp-1")).ToArray ()), out var error);
			Assert.Null (error);
			Assert.Equal (Provider.Issuer, config.Issuer);
			Assert.Equal (Provider.ClientId, config.ClientId);
			Assert.Equal (Provider.Redirect, config.RedirectUri.AbsoluteString);
			Assert.Equal (Provider.LogoutRedirect, config.LogoutRedirectUri.AbsoluteString);
			Assert.Equal ("openid profile offline_access", config.Scopes);
			Assert.Equal ("idp", Assert.Single (config.AdditionalParams.Keys).ToString ());
			Assert.Equal ("idp-1", config.AdditionalParams [new NSString ("idp")].ToString ());

			Provider.Plist ("Test", Provider.Settings.Append (("idp", "idp-1")).ToArray ());
			Assert.True (new OktaOidcConfig ("Test", out _).IsEqual (config));
			Assert.False (new OktaOidcConfig (Values (Provider.Settings), out _).IsEqual (config));

			Provider.Plist (OktaOidcConfig.DefaultPlistName, Provider.Settings);
			Assert.Equal (Provider.ClientId, OktaOidcConfig.DefaultAndReturnError (out _).ClientId);
			Assert.Equal (Provider.ClientId, OktaOidcConfig.New ().ClientId);

			Provider.Plist (OktaOidcConfig.DefaultPlistName, Provider.Settings.Where (s => s.Key != "clientId").ToArray ());
			Assert.Null (OktaOidcConfig.DefaultAndReturnError (out error));
			Assert.Contains ("clientId", error.LocalizedDescription);
			Assert.ThrowsAny<Exception> (() => new OktaOidcConfig ("Missing", out _));
		}

		[Fact]
		public void AuthStateRefreshesExpiredTokensAndTellsItsDelegate ()
		{
			Provider.Server.AccessTokenLifetime = TimeSpan.Zero;
			var state = SignIn ();
			Provider.Server.AccessTokenLifetime = TimeSpan.FromHours (1);
			var before = new OktaOidcStateManager (state, IntPtr.Zero).AccessToken;
			var listener = new Listener ();
			state.StateChangeDelegate = listener;
			Assert.Same (listener, state.StateChangeDelegate);

			(string access, string id, NSError error) fresh = default;
			state.PerformActionWithFreshTokens ((a, i, e) => fresh = (a, i, e));
			Assert.Null (fresh.error);
			Assert.NotEqual (before, fresh.access);
			Assert.Equal ("user-1", new OIDIDToken (fresh.id).Subject);
			Assert.Equal (1, listener.Changes);

			state.PerformActionWithFreshTokens ((a, i, e) => fresh = (a, i, e));
			Assert.Equal (1, listener.Changes);
		}

		[Fact]
		public void StateManagerUsesItsTokens ()
		{
			var manager = new OktaOidcStateManager (SignIn (), IntPtr.Zero);
			var access = manager.AccessToken;
			Assert.NotNull (manager.RefreshToken);

			NSDictionary<NSString, NSObject> user = null, active = null, inactive = null;
			manager.GetUser ((u, e) => user = u);
			Assert.Equal ("Test User", user [new NSString ("name")].ToString ());
			manager.IntrospectWithToken (access, (r, e) => active = r);
			Assert.True (((NSNumber) active [new NSString ("active")]).BoolValue);
			var revoked = false;
			manager.Revoke (access, (ok, e) => revoked = ok);
			Assert.True (revoked);
			manager.IntrospectWithToken (access, (r, e) => inactive = r);
			Assert.False (((NSNumber) inactive [new NSString ("active")]).BoolValue);

			OktaOidcStateManager renewed = null;
			manager.RenewWithCallback ((m, e) => renewed = m);
			Assert.NotEqual (access, renewed.AccessToken);

			Assert.Null (manager.ValidateTokenWithIdToken (manager.IdToken));
			var foreign = Helpers.Jwt (new { iss = Provider.Issuer, sub = "user-1", aud = "other", exp = Helpers.Seconds (DateTime.UtcNow) + 600 });
			Assert.Contains ("audience", manager.ValidateTokenWithIdToken (foreign).LocalizedDescription);

			Assert.Equal ("user-1", OktaOidcStateManager.DecodeJWT (manager.IdToken, out var error) [new NSString ("sub")].ToString ());
			Assert.Null (OktaOidcStateManager.DecodeJWT ("garbage", out error));
			Assert.NotNull (error);
		}

		[Fact]
		public void SecureStorageAndArchivingKeepTheTokens ()
		{
			Provider.Plist (OktaOidcConfig.DefaultPlistName, Provider.Settings);
			var manager = new OktaOidcStateManager (SignIn (), IntPtr.Zero);
			var config = OktaOidcConfig.DefaultAndReturnError (out _);
			manager.WriteToSecureStorage ();

			var coder = new NSCoder ();
			manager.EncodeTo (coder);
			foreach (var read in new [] { manager.ReadFromSecureStorageFor (config), OktaOidcStateManagerExtensions.ReadFromSecureStorage, new OktaOidcStateManager (coder) }) {
				Assert.NotEqual (manager.Handle, read.Handle);
				Assert.Equal (manager.AccessToken, read.AccessToken);
				Assert.Equal (manager.RefreshToken, read.RefreshToken);
			}

			manager.Clear ();
			Assert.Null (manager.ReadFromSecureStorageFor (config));
			Assert.Null (OktaOidcStateManager.New ());
		}
	}
}
