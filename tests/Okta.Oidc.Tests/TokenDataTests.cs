using System;
using Foundation;
using ObjCRuntime;
using Xunit;

namespace Okta.Oidc.Tests {
	public class TokenDataTests {
		class Holder : NSObject {
			[Export ("expiresAt")]
			public NSDate ExpiresAt { get; set; }

			[Export ("issuer")]
			public NSUrl Issuer { get; set; }

			[Export ("code")]
			public NSString Code { get; set; }
		}

		[Fact]
		public void IdTokenGivesItsClaims ()
		{
			var issued = DateTime.UtcNow.AddMinutes (-1);
			var token = new OIDIDToken (Helpers.Jwt (new { iss = "https://issuer.test", sub = "user-1", aud = "client-1", exp = Helpers.Seconds (issued) + 3600, iat = Helpers.Seconds (issued), nonce = "n-1" }));

			Assert.Equal ("none", token.Header ["alg"].ToString ());
			Assert.Equal ("user-1", token.Claims ["sub"].ToString ());
			Assert.Equal ("https://issuer.test", token.Issuer.AbsoluteString);
			Assert.Equal ("user-1", token.Subject);
			Assert.Equal ("client-1", Assert.Single (token.Audience).ToString ());
			Assert.Equal (Helpers.Seconds (issued) + 3600, Helpers.Seconds ((DateTime) token.ExpiresAt));
			Assert.Equal (Helpers.Seconds (issued), Helpers.Seconds ((DateTime) token.IssuedAt));
			Assert.Equal ("n-1", token.Nonce);
		}

		[Fact]
		public void MalformedIdTokenIsRefused ()
		{
			Assert.ThrowsAny<Exception> (() => new OIDIDToken ("not-a-token"));
			Assert.ThrowsAny<Exception> (() => new OIDIDToken ("e30.bm90IGpzb24.sig"));
		}

		static NSDictionary<NSString, OIDFieldMapping> Map () => new (
			new [] { new NSString ("exp"), new NSString ("iss"), new NSString ("code") },
			new [] {
				new OIDFieldMapping ("expiresAt", new Class ("NSNumber"), OIDFieldMapping.DateEpochConversion),
				new OIDFieldMapping ("issuer", new Class ("NSString"), OIDFieldMapping.URLConversion),
				new OIDFieldMapping ("code", new Class ("NSString")),
			});

		[Fact]
		public void FieldMappingSetsMappedParametersAndAnswersTheRest ()
		{
			var holder = new Holder ();
			var parameters = Helpers.Dictionary<NSCopying> (("exp", new NSNumber (100)), ("iss", new NSString ("https://issuer.test")), ("code", new NSNumber (5)), ("extra", new NSString ("kept")));

			var rest = OIDFieldMapping.RemainingParametersWithMap (Map (), parameters, holder);

			Assert.Equal (DateTime.UnixEpoch.AddSeconds (100), (DateTime) holder.ExpiresAt);
			Assert.Equal ("https://issuer.test", holder.Issuer.AbsoluteString);
			Assert.Null (holder.Code);
			Assert.Equal ("extra", Assert.Single (rest.Keys).ToString ());
			Assert.Equal ("kept", rest [new NSString ("extra")].ToString ());

			var coder = new NSCoder ();
			OIDFieldMapping.EncodeWithCoder (coder, Map (), holder);
			var decoded = new Holder ();
			OIDFieldMapping.DecodeWithCoder (coder, Map (), decoded);
			Assert.Equal (holder.ExpiresAt, decoded.ExpiresAt);
			Assert.Equal ("https://issuer.test", decoded.Issuer.AbsoluteString);
		}

		[Fact]
		public void FieldMappingKeepsItsParts ()
		{
			var mapping = new OIDFieldMapping ("code", new Class ("NSString"), value => new NSString (value + "!"));

			Assert.Equal ("code", mapping.Name);
			Assert.Equal ("NSString", mapping.ExpectedType.Name);
			Assert.Equal ("a!", mapping.Conversion (new NSString ("a")).ToString ());
			Assert.Equal (5u, (uint) OIDFieldMapping.JSONTypes.Count);
			Assert.True (OIDFieldMapping.JSONTypes.Contains (new Class ("NSNull")));
		}

		[Fact]
		public void NativeConversionsConvert ()
		{
			Assert.Equal (DateTime.UnixEpoch.AddSeconds (60), (DateTime) (NSDate) OIDFieldMapping.DateEpochConversion (new NSNumber (60)));
			var later = (DateTime) (NSDate) OIDFieldMapping.DateSinceNowConversion (new NSNumber (60));
			Assert.InRange (later, DateTime.UtcNow.AddSeconds (50), DateTime.UtcNow.AddSeconds (70));
			Assert.Equal ("https://a.test/x", ((NSUrl) OIDFieldMapping.URLConversion (new NSString ("https://a.test/x"))).AbsoluteString);
		}
	}
}
