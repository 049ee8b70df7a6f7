using System;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Okta.Oidc {
	// @interface OktaOidcConfig : NSObject
	[BaseType (typeof (NSObject))]
	interface OktaOidcConfig {
		// -(instancetype _Nullable)initWith:(NSDictionary<NSString *,NSString *> * _Nonnull)dict error:(NSError * _Nullable * _Nullable)error __attribute__((warn_unused_result));
		[Export ("initWith:error:")]
		[DesignatedInitializer]
		IntPtr Constructor (NSDictionary<NSString, NSString> dict, out NSError error);

		// -(instancetype _Nullable)initFromPlist:(NSString * _Nonnull)plistName error:(NSError * _Nullable * _Nullable)error;
		[Export ("initFromPlist:error:")]
		IntPtr Constructor (string plistName, out NSError error);

		// +(OktaOidcConfig * _Nullable)defaultAndReturnError:(NSError * _Nullable * _Nullable)error __attribute__((warn_unused_result));
		[Static]
		[Export ("defaultAndReturnError:")]
		[return: NullAllowed]
		OktaOidcConfig DefaultAndReturnError (out NSError error);

		// -(BOOL)isEqual:(id _Nullable)object __attribute__((warn_unused_result));
		[Export ("isEqual:")]
		bool IsEqual ([NullAllowed] NSObject @object);

		// @property (readonly, nonatomic, copy) NSDictionary<NSString *,NSString *> * _Nullable additionalParams;
		[NullAllowed, Export ("additionalParams", ArgumentSemantic.Copy)]
		NSDictionary<NSString, NSString> AdditionalParams { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull clientId;
		[Export ("clientId")]
		string ClientId { get; }

		// @property (readonly, nonatomic, copy, class) NSString * _Nonnull defaultPlistName;
		[Static]
		[Export ("defaultPlistName")]
		string DefaultPlistName { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull issuer;
		[Export ("issuer")]
		string Issuer { get; }

		// @property (readonly, nonatomic, copy) NSURL * _Nonnull logoutRedirectUri;
		[Export ("logoutRedirectUri", ArgumentSemantic.Copy)]
		NSUrl LogoutRedirectUri { get; }

		// @property (readonly, nonatomic, copy) NSURL * _Nonnull redirectUri;
		[Export ("redirectUri", ArgumentSemantic.Copy)]
		NSUrl RedirectUri { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull scopes;
		[Export ("scopes")]
		string Scopes { get; }

		// +(instancetype _Nullable)new __attribute__((warn_unused_result));
		[Static]
		[Export ("new")]
		OktaOidcConfig New ();
	}

	// @interface OktaOidcStateManager : NSObject <NSCoding>
	[BaseType (typeof (NSObject))]
	interface OktaOidcStateManager : INSCoding {
		// -(instancetype _Nonnull)initWithAuthState:(OIDAuthState * _Nonnull)authState accessibility:(CFStringRef _Nullable)accessibility;
		[Export ("initWithAuthState:accessibility:")]
		[DesignatedInitializer]
		IntPtr Constructor (OIDAuthState authState, [NullAllowed] IntPtr accessibility);

		// -(void)clear;
		[Export ("clear")]
		void Clear ();

		// +(NSDictionary<NSString *,id> * _Nullable)decodeJWT:(NSString * _Nonnull)token error:(NSError * _Nullable * _Nullable)error;
		[Static]
		[Export ("decodeJWT:error:")]
		[return: NullAllowed]
		NSDictionary<NSString, NSObject> DecodeJWT (string token, out NSError error);

		// -(void)encodeWithCoder:(NSCoder * _Nonnull)aCoder;
		[Export ("encodeWithCoder:")]
		[Preserve (Conditional = true)]
		void EncodeTo (NSCoder encoder);

		// -(void)getUser:(void (^ _Nonnull)(NSDictionary<NSString *,id> * _Nullable, NSError * _Nullable))callback;
		[Export ("getUser:")]
		void GetUser (Action<NSDictionary<NSString, NSObject>, NSError> callback);

		// -(void)introspectWithToken:(NSString * _Nonnull)token callback:(void (^ _Nonnull)(NSDictionary<NSString *,id> * _Nullable, NSError * _Nullable))callback;
		[Export ("introspectWithToken:callback:")]
		void IntrospectWithToken ([NullAllowed] string token, Action<NSDictionary<NSString, NSObject>, NSError> callback);

		// +(instancetype _Nullable)new __attribute__((warn_unused_result));
		[Static]
		[Export ("new")]
		OktaOidcStateManager New ();

		// -(void)renewWithCallback:(void (^ _Nonnull)(OktaOidcStateManager * _Nullable, NSError * _Nullable))callback;
		[Export ("renewWithCallback:")]
		void RenewWithCallback (Action<OktaOidcStateManager, NSError> callback);

		// -(void)revoke:(NSString * _Nonnull)token callback:(void (^ _Nonnull)(BOOL, NSError * _Nullable))callback;
		[Export ("revoke:callback:")]
		void Revoke ([NullAllowed] string token, Action<bool, NSError> callback);

		// -(NSError * _Nullable)validateTokenWithIdToken:(NSString * _Nonnull)idToken __attribute__((warn_unused_result));
		[Export ("validateTokenWithIdToken:")]
		NSError ValidateTokenWithIdToken ([NullAllowed] string idToken);

		// @property (readonly, nonatomic, copy) NSString * _Nonnull accessToken;
		[Export ("accessToken")]
		string AccessToken { get; }

		// @property (nonatomic) CFStringRef _Nullable accessibility;
		[NullAllowed, Export ("accessibility", ArgumentSemantic.Assign)]
		IntPtr Accessibility { get; set; }

		// @property (nonatomic, strong) OIDAuthState * _Nonnull authState;
		[Export ("authState", ArgumentSemantic.Strong)]
		OIDAuthState AuthState { get; set; }

		// @property (readonly, nonatomic, copy) NSString * _Nonnull idToken;
		[Export ("idToken")]
		string IdToken { get; }

		// @property (readonly, nonatomic, copy) NSString * _Nullable refreshToken;
		[NullAllowed, Export ("refreshToken")]
		string RefreshToken { get; }
	}
}
