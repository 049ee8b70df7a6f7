using ObjCRuntime;
using Foundation;

namespace Okta.Oidc {
	/// <summary>
	/// Read-only bindings to the native library's parameter-name constants, resolved from the
	/// statically linked binary through "__Internal"; a Field name must match the exported symbol
	/// exactly, so "OIDClientSecretExpirestAtParam" keeps its spelling.
	/// </summary>
	[Static]
	interface OIDRegistrationResponseParameters {
		// extern NSString *const _Nonnull OIDClientIDParam;
		[Field ("OIDClientIDParam", "__Internal")]
		NSString OIDClientIDParam { get; }

		// extern NSString *const _Nonnull OIDClientIDIssuedAtParam;
		[Field ("OIDClientIDIssuedAtParam", "__Internal")]
		NSString OIDClientIDIssuedAtParam { get; }

		// extern NSString *const _Nonnull OIDClientSecretParam;
		[Field ("OIDClientSecretParam", "__Internal")]
		NSString OIDClientSecretParam { get; }

		// extern NSString *const _Nonnull OIDClientSecretExpirestAtParam;
		[Field ("OIDClientSecretExpirestAtParam", "__Internal")]
		NSString OIDClientSecretExpirestAtParam { get; }

		// extern NSString *const _Nonnull OIDRegistrationAccessTokenParam;
		[Field ("OIDRegistrationAccessTokenParam", "__Internal")]
		NSString OIDRegistrationAccessTokenParam { get; }

		// extern NSString *const _Nonnull OIDRegistrationClientURIParam;
		[Field ("OIDRegistrationClientURIParam", "__Internal")]
		NSString OIDRegistrationClientURIParam { get; }
	}
}
