using ObjCRuntime;
using System;
using Foundation;

namespace Okta.Oidc {
	// @interface OIDRegistrationResponse : NSObject <NSSecureCoding, NSCopying>
	[BaseType (typeof (NSObject))]
	[DisableDefaultCtor]
	interface OIDRegistrationResponse : INSCoding, INSSecureCoding, INSCopying {
		// -(instancetype _Nonnull)initWithRequest:(OIDRegistrationRequest * _Nonnull)request parameters:(NSDictionary<NSString *,NSCopying> * _Nonnull)parameters __attribute__((objc_designated_initializer));
		[DesignatedInitializer]
		[Export ("initWithRequest:parameters:")]
		IntPtr Constructor (OIDRegistrationRequest request, NSDictionary<NSString, NSCopying> parameters);

		// @property (readonly, nonatomic) OIDRegistrationRequest * _Nonnull request;
		[Export ("request")]
		OIDRegistrationRequest Request { get; }

		// @property (readonly, nonatomic, copy) NSDictionary<NSString *,NSCopying> * _Nonnull additionalParameters;
		[Export ("additionalParameters", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSCopying> AdditionalParameters { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull clientID;
		[Export ("clientID")]
		string ClientID { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull clientSecret;
		[Export ("clientSecret")]
		string ClientSecret { get; }

		// @property (readonly, nonatomic, copy) NSDate * _Nullable clientIDIssuedAt;
		[NullAllowed, Export ("clientIDIssuedAt", ArgumentSemantic.Copy)]
		NSDate ClientIDIssuedAt { get; }

		// @property (readonly, nonatomic, copy) NSDate * _Nullable clientSecretExpiresAt;
		[NullAllowed, Export ("clientSecretExpiresAt", ArgumentSemantic.Copy)]
		NSDate ClientSecretExpiresAt { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable registrationAccessToken;
		[NullAllowed, Export ("registrationAccessToken")]
		string RegistrationAccessToken { get; }

		// @property (readonly, nonatomic, copy) NSURL * _Nullable registrationClientURI;
		[NullAllowed, Export ("registrationClientURI", ArgumentSemantic.Copy)]
		NSUrl RegistrationClientURI { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable tokenEndpointAuthenticationMethod;
		[NullAllowed, Export ("tokenEndpointAuthenticationMethod")]
		string TokenEndpointAuthenticationMethod { get; }
	}
}
