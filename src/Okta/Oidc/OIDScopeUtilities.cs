/*
 * Static helpers bound to native class methods that convert between one scope string and an array
 * of scope strings; instances cannot be constructed.
 */
using ObjCRuntime;
using Foundation;

namespace Okta.Oidc {
	// @interface OIDScopeUtilities : NSObject
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface OIDScopeUtilities {
		// +(NSArray<NSString *> * _Nonnull)scopesArrayWithString:(NSString * _Nonnull)scopes;
		[Static]
		[Export ("scopesArrayWithString:")]
		string[] ScopesArrayWithString (string scopes);

		/// <summary>
		/// Takes an array and returns a single string.
		/// </summary>
		[Static]
		[Export ("scopesWithArray:")]
		string ScopesWithArray (string[] scopes);
	}
}
