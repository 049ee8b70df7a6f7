// Stand-in for the OpenID Connect provider (a sign-in service): an in-process HTTP server on
// 127.0.0.1 with one user and one client, plus the clients it registers. It answers discovery,
// authorize, token, userinfo, introspect, revoke, logout and register from the requests it gets.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SignInServer {
	public sealed class Server : IDisposable {
		record Client (string Id, string Secret, string [] RedirectUris);
		record Grant (string ClientId, string RedirectUri, string Scope, string Nonce, string Challenge);
		record Token (string ClientId, string Scope, DateTime Expires);

		readonly string subject, name, email;
		readonly ConcurrentDictionary<string, Client> clients = new ();
		readonly ConcurrentDictionary<string, Grant> codes = new ();
		readonly ConcurrentDictionary<string, Token> accessTokens = new (), refreshTokens = new ();
		readonly HttpListener listener = new ();
		string issuer;

		public Server (string subject, string name, string email, string clientId, params string [] redirectUris)
		{
			(this.subject, this.name, this.email) = (subject, name, email);
			clients [clientId] = new Client (clientId, null, redirectUris);
		}

		/// <summary>Lifetime of the access tokens it issues.</summary>
		public TimeSpan AccessTokenLifetime { get; set; } = TimeSpan.FromHours (1);

		/// <summary>Starts on the given http://127.0.0.1:port address, or on a port from the OS; answers the issuer URL.</summary>
		public string Start (string address = null)
		{
			if (address == null) {
				var probe = new TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				address = $"http://127.0.0.1:{((IPEndPoint) probe.LocalEndpoint).Port}";
				probe.Stop ();
			}
			issuer = address.TrimEnd ('/');
			listener.Prefixes.Add (issuer + "/");
			listener.Start ();
			Task.Run (Serve);
			return issuer;
		}

		public void Dispose () => listener.Close ();

		async Task Serve ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = await listener.GetContextAsync ();
				} catch (Exception) {
					return;
				}
				using var response = context.Response;
				var (status, body, location) = (500, (object) null, (string) null);
				try {
					(status, body, location) = Handle (context.Request);
				} catch (Exception e) {
					body = Error ("server_error", e.Message);
				}
				response.StatusCode = status;
				response.KeepAlive = false;
				if (location != null)
					response.RedirectLocation = location;
				if (body != null) {
					var bytes = JsonSerializer.SerializeToUtf8Bytes (body);
					response.ContentType = "application/json";
					response.OutputStream.Write (bytes);
				}
			}
		}

		(int, object, string) Handle (HttpListenerRequest request)
		{
			var query = Parse (request.Url.Query.TrimStart ('?'));
			var form = request.HasEntityBody && request.ContentType?.StartsWith ("application/x-www-form-urlencoded") == true
				? Parse (new StreamReader (request.InputStream).ReadToEnd ()) : new ();
			// The logout branch neither checks post_logout_redirect_uri against any registered URI
			// nor reads id_token_hint, while OpenID Connect logout requires that redirect to have
			// been registered.
			return request.Url.AbsolutePath switch {
				"/.well-known/openid-configuration" => (200, Discovery (), null),
				"/authorize" => Authorize (query),
				"/token" when request.HttpMethod == "POST" => IssueTokens (form, request.Headers ["Authorization"]),
				"/userinfo" => UserInfo (request.Headers ["Authorization"]),
				"/introspect" when request.HttpMethod == "POST" => (200, Introspect (form.GetValueOrDefault ("token")), null),
				"/revoke" when request.HttpMethod == "POST" => Revoke (form.GetValueOrDefault ("token")),
				"/logout" => query.TryGetValue ("post_logout_redirect_uri", out var back) ? (302, null, With (back, ("state", query.GetValueOrDefault ("state")))) : (200, null, null),
				"/register" when request.HttpMethod == "POST" => Register (JsonDocument.Parse (request.InputStream).RootElement),
				_ => (404, null, null),
			};
		}

		object Discovery () => new Dictionary<string, object> {
			["issuer"] = issuer, ["authorization_endpoint"] = issuer + "/authorize", ["token_endpoint"] = issuer + "/token",
			["userinfo_endpoint"] = issuer + "/userinfo", ["introspection_endpoint"] = issuer + "/introspect", ["revocation_endpoint"] = issuer + "/revoke",
			["end_session_endpoint"] = issuer + "/logout", ["registration_endpoint"] = issuer + "/register",
			["response_types_supported"] = new [] { "code" }, ["subject_types_supported"] = new [] { "public" },
			["code_challenge_methods_supported"] = new [] { "S256" }, ["id_token_signing_alg_values_supported"] = new [] { "none" },
		};

		(int, object, string) Authorize (Dictionary<string, string> q)
		{
			var redirect = q.GetValueOrDefault ("redirect_uri");
			// Every authorization request with a known client and redirect is granted at once for
			// the one user, with no login or consent page such as a provider shows.
			if (!clients.TryGetValue (q.GetValueOrDefault ("client_id") ?? "", out var client) || !client.RedirectUris.Contains (redirect))
				return (400, Error ("invalid_request", "Unknown client or redirect URI"), null);
			var state = ("state", q.GetValueOrDefault ("state"));
			if (q.GetValueOrDefault ("response_type") != "code")
				return (302, null, With (redirect, ("error", "unsupported_response_type"), state));
			var code = Random ();
			codes [code] = new Grant (client.Id, redirect, q.GetValueOrDefault ("scope"), q.GetValueOrDefault ("nonce"), q.GetValueOrDefault ("code_challenge"));
			return (302, null, With (redirect, ("code", code), state));
		}

		(int, object, string) IssueTokens (Dictionary<string, string> form, string authorization)
		{
			var (clientId, secret) = (form.GetValueOrDefault ("client_id"), (string) null);
			if (authorization?.StartsWith ("Basic ") == true) {
				var pair = Encoding.UTF8.GetString (Convert.FromBase64String (authorization.Substring (6))).Split (':', 2);
				(clientId, secret) = (Uri.UnescapeDataString (pair [0]), Uri.UnescapeDataString (pair [1]));
			}
			if (clientId == null || !clients.TryGetValue (clientId, out var client) || client.Secret != null && client.Secret != secret)
				return (401, Error ("invalid_client", "Client authentication failed"), null);
			switch (form.GetValueOrDefault ("grant_type")) {
			case "authorization_code":
				if (!codes.TryRemove (form.GetValueOrDefault ("code") ?? "", out var grant) || grant.ClientId != clientId || grant.RedirectUri != form.GetValueOrDefault ("redirect_uri"))
					return (400, Error ("invalid_grant", "The authorization code is invalid or was used"), null);
				var verifier = form.GetValueOrDefault ("code_verifier") ?? "";
				// The code_challenge_method sent with the request is never read, so every
				// challenge is checked as S256; RFC 7636 treats a request without a method as
				// plain.
				if (grant.Challenge != null && grant.Challenge != Base64Url (SHA256.HashData (Encoding.ASCII.GetBytes (verifier))))
					return (400, Error ("invalid_grant", "PKCE verification failed"), null);
				return (200, Tokens (clientId, grant.Scope, grant.Nonce, true), null);
			case "refresh_token":
				if (!refreshTokens.TryGetValue (form.GetValueOrDefault ("refresh_token") ?? "", out var refresh) || refresh.ClientId != clientId)
					return (400, Error ("invalid_grant", "The refresh token is invalid"), null);
				return (200, Tokens (clientId, refresh.Scope, null, false), null);
			default:
				return (400, Error ("unsupported_grant_type", null), null);
			}
		}

		Dictionary<string, object> Tokens (string clientId, string scope, string nonce, bool newRefreshToken)
		{
			var now = DateTimeOffset.UtcNow;
			var access = Random ();
			accessTokens [access] = new Token (clientId, scope, now.UtcDateTime + AccessTokenLifetime);
			var claims = new Dictionary<string, object> {
				["iss"] = issuer, ["sub"] = subject, ["aud"] = clientId, ["iat"] = now.ToUnixTimeSeconds (), ["exp"] = now.AddHours (1).ToUnixTimeSeconds (),
			};
			if (nonce != null)
				claims ["nonce"] = nonce;
			var tokens = new Dictionary<string, object> {
				["access_token"] = access, ["token_type"] = "Bearer", ["expires_in"] = (long) AccessTokenLifetime.TotalSeconds, ["scope"] = scope,
				["id_token"] = $"{Base64Url (JsonSerializer.SerializeToUtf8Bytes (new { alg = "none", typ = "JWT" }))}.{Base64Url (JsonSerializer.SerializeToUtf8Bytes (claims))}.",
			};
			if (newRefreshToken && scope?.Split (' ').Contains ("offline_access") == true) {
				var refresh = Random ();
				refreshTokens [refresh] = new Token (clientId, scope, DateTime.MaxValue);
				tokens ["refresh_token"] = refresh;
			}
			return tokens;
		}

		(int, object, string) UserInfo (string authorization)
		{
			var token = authorization?.StartsWith ("Bearer ") == true ? authorization.Substring (7) : "";
			if (!accessTokens.TryGetValue (token, out var t) || t.Expires < DateTime.UtcNow)
				return (401, Error ("invalid_token", "The access token is invalid"), null);
			return (200, new Dictionary<string, object> { ["sub"] = subject, ["name"] = name, ["email"] = email }, null);
		}

		object Introspect (string token)
		{
			var known = accessTokens.TryGetValue (token ?? "", out var t) || refreshTokens.TryGetValue (token ?? "", out t);
			if (!known || t.Expires < DateTime.UtcNow)
				return new Dictionary<string, object> { ["active"] = false };
			return new Dictionary<string, object> { ["active"] = true, ["sub"] = subject, ["client_id"] = t.ClientId, ["scope"] = t.Scope };
		}

		(int, object, string) Revoke (string token)
		{
			// No client authentication is asked for here, while RFC 7009 has the server check
			// client credentials first; an unknown token still gets 200, as that RFC specifies.
			accessTokens.TryRemove (token ?? "", out _);
			refreshTokens.TryRemove (token ?? "", out _);
			return (200, null, null);
		}

		(int, object, string) Register (JsonElement body)
		{
			// Only redirect_uris is read from the registration body; every other client metadata
			// field is ignored.
			if (!body.TryGetProperty ("redirect_uris", out var uris) || uris.ValueKind != JsonValueKind.Array || uris.GetArrayLength () == 0)
				return (400, Error ("invalid_redirect_uri", "redirect_uris is required"), null);
			var client = new Client (Random (), Random (), uris.EnumerateArray ().Select (u => u.GetString ()).ToArray ());
			clients [client.Id] = client;
			return (201, new Dictionary<string, object> {
				["client_id"] = client.Id, ["client_secret"] = client.Secret, ["client_id_issued_at"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds (),
				["client_secret_expires_at"] = 0, ["registration_access_token"] = Random (), ["registration_client_uri"] = $"{issuer}/register/{client.Id}",
				["redirect_uris"] = client.RedirectUris, ["token_endpoint_auth_method"] = "client_secret_basic",
			}, null);
		}

		static object Error (string error, string description) => new Dictionary<string, string> { ["error"] = error, ["error_description"] = description };

		static string With (string url, params (string Key, string Value) [] values) =>
			url + (url.Contains ('?') ? "&" : "?") + string.Join ('&', values.Where (v => v.Value != null).Select (v => $"{v.Key}={Uri.EscapeDataString (v.Value)}"));

		static Dictionary<string, string> Parse (string text) => text.Split ('&', StringSplitOptions.RemoveEmptyEntries).Select (p => p.Split ('=', 2))
			.GroupBy (p => Uri.UnescapeDataString (p [0])).ToDictionary (g => g.Key, g => Uri.UnescapeDataString ((g.First ().ElementAtOrDefault (1) ?? "").Replace ('+', ' ')));

		static string Random () => Base64Url (RandomNumberGenerator.GetBytes (24));

		static string Base64Url (byte [] bytes) => Convert.ToBase64String (bytes).TrimEnd ('=').Replace ('+', '-').Replace ('/', '_');
	}
}
