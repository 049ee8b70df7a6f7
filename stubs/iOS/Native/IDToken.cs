// Stand-in for the native library's ID token parser and field mapping (OIDIDToken, OIDFieldMapping).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Foundation;
using ObjCRuntime;

namespace OidcNative {
	class OIDIDToken {
		NSDictionary header, claims;

		[Export ("initWithIDTokenString:")]
		internal OIDIDToken Init (string token)
		{
			var parts = token.Split ('.');
			if (parts.Length != 3)
				return null;
			header = Native.ParseObject (Native.Base64UrlDecode (parts [0]));
			claims = Native.ParseObject (Native.Base64UrlDecode (parts [1]));
			return header == null || claims == null ? null : this;
		}

		[Export ("header")]
		internal NSDictionary Header => header;

		[Export ("claims")]
		internal NSDictionary Claims => claims;

		[Export ("issuer")]
		internal NSUrl Issuer => Native.Get (claims, "iss") is string iss ? new NSUrl (iss) : null;

		[Export ("subject")]
		internal string Subject => Native.Get (claims, "sub");

		[Export ("audience")]
		internal NSArray Audience => claims.Store.GetValueOrDefault (new NSString ("aud")) switch {
			NSArray array => array,
			NSString aud => new NSArray (new [] { aud }),
			_ => null,
		};

		[Export ("expiresAt")]
		internal NSDate ExpiresAt => Native.Date (claims, "exp");

		[Export ("issuedAt")]
		internal NSDate IssuedAt => Native.Date (claims, "iat");

		[Export ("nonce")]
		internal string Nonce => Native.Get (claims, "nonce");
	}

	unsafe class OIDFieldMapping {
		static readonly IntPtr dateEpoch = BlockLiteral.Create ((IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr>) &DateEpoch);
		static readonly IntPtr dateSinceNow = BlockLiteral.Create ((IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr>) &DateSinceNow);
		static readonly IntPtr url = BlockLiteral.Create ((IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr>) &Url);
		string name;
		Class type;
		IntPtr conversion;

		[Export ("initWithName:type:conversion:")]
		OIDFieldMapping Init (string name, Class type, IntPtr conversion)
		{
			this.name = name;
			this.type = type;
			this.conversion = conversion == IntPtr.Zero ? IntPtr.Zero : BlockLiteral.Copy (conversion);
			return this;
		}

		[Export ("initWithName:type:")]
		OIDFieldMapping Init (string name, Class type) => Init (name, type, IntPtr.Zero);

		[Export ("name")]
		string Name => name;

		[Export ("expectedType")]
		Class ExpectedType => type;

		[Export ("conversion")]
		IntPtr Conversion => conversion;

		[Export ("remainingParametersWithMap:parameters:instance:")]
		static NSDictionary RemainingParameters (NSDictionary map, NSDictionary parameters, object instance)
		{
			var remaining = new Dictionary<object, object> ();
			foreach (var (key, value) in parameters.Store) {
				if (map.Store.GetValueOrDefault (key) is not OIDFieldMapping mapping)
					remaining [key] = value;
				else if (Runtime.Send (value, "isKindOfClass:", mapping.type) != 0)
					Runtime.Send (instance, "setValue:forKey:", mapping.conversion == IntPtr.Zero ? value : Native.CallConversion (mapping.conversion, value), mapping.name);
			}
			return new NSDictionary (remaining);
		}

		[Export ("encodeWithCoder:map:instance:")]
		static void Encode (NSCoder coder, NSDictionary map, object instance)
		{
			foreach (var (key, mapping) in map.Store)
				coder [key.ToString ()] = Runtime.Resolve (Runtime.Send (instance, "valueForKey:", ((OIDFieldMapping) mapping).name));
		}

		[Export ("decodeWithCoder:map:instance:")]
		static void Decode (NSCoder coder, NSDictionary map, object instance)
		{
			foreach (var (key, mapping) in map.Store)
				Runtime.Send (instance, "setValue:forKey:", coder [key.ToString ()], ((OIDFieldMapping) mapping).name);
		}

		[Export ("JSONTypes")]
		static NSSet JSONTypes => new (new [] { "NSString", "NSNumber", "NSArray", "NSDictionary", "NSNull" }.Select (n => Runtime.Resolve (Class.GetHandle (n))));

		[Export ("dateEpochConversion")]
		static IntPtr DateEpochConversion => dateEpoch;

		[Export ("dateSinceNowConversion")]
		static IntPtr DateSinceNowConversion => dateSinceNow;

		[Export ("URLConversion")]
		static IntPtr URLConversion => url;

		[UnmanagedCallersOnly]
		static IntPtr DateEpoch (IntPtr block, IntPtr value) =>
			Runtime.HandleOf ((NSDate) DateTime.UnixEpoch.AddSeconds (((NSNumber) Runtime.Resolve (value)).DoubleValue));

		[UnmanagedCallersOnly]
		static IntPtr DateSinceNow (IntPtr block, IntPtr value) =>
			Runtime.HandleOf ((NSDate) DateTime.UtcNow.AddSeconds (((NSNumber) Runtime.Resolve (value)).DoubleValue));

		[UnmanagedCallersOnly]
		static IntPtr Url (IntPtr block, IntPtr value) => Runtime.HandleOf (new NSUrl (NSString.FromHandle (value)));
	}
}
