/*
 * Exposes string constants exported by the statically linked native library (the "__Internal"
 * lookup) as read-only NSString properties, grouped as authorization response types, OpenID scope
 * names and the S256 code challenge method. Being [Static], the interface has no instances and
 * each property reads the native symbol of the same name.
 */
using ObjCRuntime;
using Foundation;
using UIKit;

namespace Okta.Oidc {
	[Static]
	interface OIDResponseType {
		[Field ("OIDResponseTypeCode", "__Internal")]
		NSString OIDResponseTypeCode { get; }

		[Field ("OIDResponseTypeIDToken", "__Internal")]
		NSString OIDResponseTypeIDToken { get; }

		[Field ("OIDResponseTypeToken", "__Internal")]
		NSString OIDResponseTypeToken { get; }

		/// <summary>
		/// Scope names share this binding with the response types, so callers read both from
		/// OIDResponseType.
		/// </summary>
		[Field ("OIDScopeAddress", "__Internal")]
		NSString OIDScopeAddress { get; }

		[Field ("OIDScopeEmail", "__Internal")]
		NSString OIDScopeEmail { get; }

		[Field ("OIDScopeOpenID", "__Internal")]
		NSString OIDScopeOpenID { get; }

		[Field ("OIDScopePhone", "__Internal")]
		NSString OIDScopePhone { get; }

		[Field ("OIDScopeProfile", "__Internal")]
		NSString OIDScopeProfile { get; }

		// extern NSString *const _Nonnull OIDOAuthorizationRequestCodeChallengeMethodS256;
		[Field ("OIDOAuthorizationRequestCodeChallengeMethodS256", "__Internal")]
		NSString OIDOAuthorizationRequestCodeChallengeMethodS256 { get; }
	}
}
