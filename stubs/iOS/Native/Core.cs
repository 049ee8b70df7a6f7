// Stand-in for the native OpenID Connect library the binding wraps: its string constants, the
// scope and user-agent utilities, and the helpers its classes share (blocks, errors, JSON, HTTP).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Foundation;
using ObjCRuntime;

namespace OidcNative {
	public static class Constants {
		public const string OIDResponseTypeCode = "code";
		public const string OIDResponseTypeIDToken = "id_token";
		public const string OIDResponseTypeToken = "token";
		public const string OIDScopeOpenID = "openid";
		public const string OIDScopeProfile = "profile";
		public const string OIDScopeEmail = "email";
		public const string OIDScopeAddress = "address";
		public const string OIDScopePhone = "phone";
		public const string OIDOAuthorizationRequestCodeChallengeMethodS256 = "S256";
		public const string OIDGrantTypeAuthorizationCode = "authorization_code";
		public const string OIDGrantTypeRefreshToken = "refresh_token";
		public const string OIDGrantTypePassword = "password";
		public const string OIDGrantTypeClientCredentials = "client_credentials";
		public const string OIDClientIDParam = "client_id";
		public const string OIDClientIDIssuedAtParam = "client_id_issued_at";
		public const string OIDClientSecretParam = "client_secret";
		public const string OIDClientSecretExpirestAtParam = "client_secret_expires_at";
		public const string OIDRegistrationAccessTokenParam = "registration_access_token";
		public const string OIDRegistrationClientURIParam = "registration_client_uri";
	}

	class OIDScopeUtilities {
		[Export ("scopesArrayWithString:")]
		static NSArray ScopesArrayWithString (string scopes) => NSArray.FromStrings (scopes.Split (' ', StringSplitOptions.RemoveEmptyEntries));

		[Export ("scopesWithArray:")]
		static string ScopesWithArray (NSArray scopes) => string.Join (' ', scopes.Items);
	}

	class OktaOidcUtils {
		[Export ("userAgentHeader")]
		static string UserAgentHeader => $"OktaOidc/{typeof (OktaOidcUtils).Assembly.GetName ().Version} {RuntimeInformation.OSDescription}";
	}

	/// <summary>What the native classes share.</summary>
	static unsafe class Native {
		public const string GeneralDomain = "OIDGeneralErrorDomain", TokenDomain = "OIDOAuthTokenErrorDomain", RegistrationDomain = "OIDOAuthRegistrationErrorDomain";
		public const string AuthorizationDomain = "OIDOAuthAuthorizationErrorDomain", HttpDomain = "OIDHTTPErrorDomain", OktaDomain = "OktaOidcErrorDomain";
		public const int InvalidDiscoveryDocument = -2, UserCanceled = -3, NetworkError = -5, IdTokenFailed = -10, JsonError = -13, StateMismatch = -15, OAuthError = -4;
		/// <summary>
		/// Redirects are never followed by this client, so a 3xx answer reaches the caller with its
		/// Location header, unlike a default URL session, which follows redirects before it
		/// answers.
		/// </summary>
		static readonly HttpClient http = new (new HttpClientHandler { AllowAutoRedirect = false });
		/// <summary>Calls a block through its invoke pointer; a bool goes as 0 or 1.</summary>
		public static void Call (IntPtr block, object a, object b)
		{
			var invoke = (delegate* unmanaged<IntPtr, IntPtr, IntPtr, void>) ((BlockLiteral*) block)->invoke;
			invoke (block, Runtime.ArgumentHandle (a), Runtime.ArgumentHandle (b));
		}

		public static void Call (IntPtr block, object a, object b, object c)
		{
			var invoke = (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) ((BlockLiteral*) block)->invoke;
			invoke (block, Runtime.ArgumentHandle (a), Runtime.ArgumentHandle (b), Runtime.ArgumentHandle (c));
		}

		public static object CallConversion (IntPtr block, object value)
		{
			var invoke = (delegate* unmanaged<IntPtr, IntPtr, IntPtr>) ((BlockLiteral*) block)->invoke;
			return Runtime.Resolve (invoke (block, Runtime.HandleOf (value)));
		}

		/// <summary>Calls a block that is kept past the call: a copy, released after the call.</summary>
		public static Action<object, object> Keep (IntPtr block)
		{
			var copy = BlockLiteral.Copy (block);
			return (a, b) => {
				Call (copy, a, b);
				BlockLiteral.Release (copy);
			};
		}

		/// <summary>Hands an error out through an NSError** argument and answers nil.</summary>
		public static T Fail<T> (IntPtr errorOut, NSError error) where T : class
		{
			if (errorOut != IntPtr.Zero)
				*(IntPtr*) errorOut = error.Handle;
			return null;
		}

		public static NSError Error (string domain, int code, string description) =>
			new (new NSString (domain), code, Dictionary (new () { ["NSLocalizedDescription"] = description }));

		public static NSDictionary Dictionary (Dictionary<string, object> values) =>
			new (values.Where (p => p.Value != null).Select (p => KeyValuePair.Create<object, object> (new NSString (p.Key), p.Value is string s ? new NSString (s) : p.Value)));

		public static object FromJson (JsonElement e) => e.ValueKind switch {
			JsonValueKind.Object => new NSDictionary (e.EnumerateObject ().Select (p => KeyValuePair.Create<object, object> (new NSString (p.Name), FromJson (p.Value)))),
			JsonValueKind.Array => new NSArray (e.EnumerateArray ().Select (FromJson)),
			JsonValueKind.String => new NSString (e.GetString ()),
			JsonValueKind.Number => new NSNumber (e.GetDouble ()),
			JsonValueKind.True => new NSNumber (1),
			JsonValueKind.False => new NSNumber (0),
			_ => NSNull.Null,
		};

		public static object ToJson (object value) => value switch {
			NSDictionary d => d.Store.ToDictionary (p => p.Key.ToString (), p => ToJson (p.Value)),
			NSArray a => a.Items.Select (ToJson).ToArray (),
			NSNumber n => n.DoubleValue,
			NSNull => null,
			_ => value?.ToString (),
		};

		/// <summary>Parses a JSON object into a dictionary, or answers null.</summary>
		public static NSDictionary ParseObject (string json)
		{
			try {
				return FromJson (JsonDocument.Parse (json).RootElement) as NSDictionary;
			} catch (JsonException) {
				return null;
			}
		}

		public static NSUrlRequest Request (string method, string url, Dictionary<string, object> headers, byte [] body) =>
			new (new NSUrl (url), method, Dictionary (headers), body == null ? null : new NSData (body));

		public static byte [] Form (Dictionary<string, object> values) =>
			Encoding.UTF8.GetBytes (string.Join ('&', values.Where (p => p.Value != null).Select (p => $"{Uri.EscapeDataString (p.Key)}={Uri.EscapeDataString (p.Value.ToString ())}")));

		public static string Query (string url, Dictionary<string, object> values, NSDictionary additional)
		{
			foreach (var (key, value) in additional?.Store ?? new ())
				values [key.ToString ()] = value;
			return url + (url.Contains ('?') ? "&" : "?") + Encoding.UTF8.GetString (Form (values));
		}

		public static Dictionary<string, string> QueryParameters (string url)
		{
			var query = url.Contains ('?') ? url.Substring (url.IndexOf ('?') + 1) : "";
			return query.Split ('&', StringSplitOptions.RemoveEmptyEntries).Select (p => p.Split ('=', 2))
				.ToDictionary (p => Uri.UnescapeDataString (p [0]), p => Uri.UnescapeDataString (p.Length > 1 ? p [1].Replace ('+', ' ') : ""));
		}

		/// <summary>Sends a request; answers status, body and redirect location (status 0 when nothing answered).</summary>
		public static (int Status, string Body, string Location) Load (NSUrlRequest request)
		{
			var message = new HttpRequestMessage (new HttpMethod (request.HttpMethod), request.Url.AbsoluteString);
			if (request.Body != null)
				message.Content = new ByteArrayContent (request.Body.ToArray ());
			foreach (var (key, value) in request.Headers.Store)
				if (!message.Headers.TryAddWithoutValidation (key.ToString (), value.ToString ()))
					message.Content?.Headers.TryAddWithoutValidation (key.ToString (), value.ToString ());
			try {
				// The send blocks the calling thread until the whole answer is read, unlike a URL
				// session task, which answers later through its completion handler.
				using var response = http.Send (message);
				return ((int) response.StatusCode, response.Content.ReadAsStringAsync ().Result, response.Headers.Location?.OriginalString);
			} catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException) {
				return (0, e.InnerException?.Message ?? e.Message, null);
			}
		}

		/// <summary>Sends a request and reads a JSON object, or makes an NSError of what went wrong.</summary>
		public static (NSDictionary, NSError) Fetch (NSUrlRequest request, string oauthDomain)
		{
			var (status, body, _) = Load (request);
			if (status == 0)
				return (null, Error (GeneralDomain, NetworkError, $"Network error: {body}"));
			var json = status < 400 && body.Length == 0 ? new NSDictionary (new Dictionary<object, object> ()) : ParseObject (body);
			// Every OAuth error gets the one code OAuthError here, where the library maps each
			// error string, such as invalid_grant, to its own code in the domain.
			if (Get (json, "error") is string error && status >= 400)
				return (null, Error (oauthDomain, OAuthError, Get (json, "error_description") is string d ? $"{error}: {d}" : error));
			if (status >= 400)
				return (null, Error (HttpDomain, status, $"HTTP status code: {status}"));
			return json == null ? (null, Error (GeneralDomain, JsonError, "The response is not a JSON object.")) : (json, null);
		}

		public static string Random () => Base64Url (RandomNumberGenerator.GetBytes (32));

		/// <summary>Removes a parameter and answers it as a string.</summary>
		public static string Take (Dictionary<object, object> p, string key) => p.Remove (new NSString (key), out var value) ? value.ToString () : null;

		public static NSDate ExpiresIn (Dictionary<object, object> p) =>
			p.Remove (new NSString ("expires_in"), out var value) ? (NSDate) DateTime.UtcNow.AddSeconds (double.Parse (value.ToString (), CultureInfo.InvariantCulture)) : null;

		public static string Get (NSDictionary d, string key) => d?.Store.GetValueOrDefault (new NSString (key))?.ToString ();

		/// <summary>A date from seconds since 1970, nil for none or 0.</summary>
		public static NSDate Date (NSDictionary d, string key) =>
			d?.Store.GetValueOrDefault (new NSString (key)) is NSNumber n && n.DoubleValue != 0 ? (NSDate) DateTime.UnixEpoch.AddSeconds (n.DoubleValue) : null;

		public static string Base64UrlDecode (string text)
		{
			try {
				var s = text.Replace ('-', '+').Replace ('_', '/');
				return Encoding.UTF8.GetString (Convert.FromBase64String (s.PadRight (s.Length + (4 - s.Length % 4) % 4, '=')));
			} catch (FormatException) {
				return "";
			}
		}

		public static string Base64Url (byte [] bytes) => Convert.ToBase64String (bytes).TrimEnd ('=').Replace ('+', '-').Replace ('/', '_');
	}
}
