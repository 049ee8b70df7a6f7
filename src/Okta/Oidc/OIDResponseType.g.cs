using System;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	public static class OIDResponseType {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDResponseTypeCode;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDResponseTypeIDToken;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDResponseTypeToken;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDScopeAddress;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDScopeEmail;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDScopeOpenID;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDScopePhone;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDScopeProfile;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDOAuthorizationRequestCodeChallengeMethodS256;

		[Field ("OIDResponseTypeCode", "__Internal")]
		public static NSString OIDResponseTypeCode {
			get {
				if (_OIDResponseTypeCode == null)
					_OIDResponseTypeCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDResponseTypeCode");
				return _OIDResponseTypeCode;
			}
		}

		[Field ("OIDResponseTypeIDToken", "__Internal")]
		public static NSString OIDResponseTypeIDToken {
			get {
				if (_OIDResponseTypeIDToken == null)
					_OIDResponseTypeIDToken = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDResponseTypeIDToken");
				return _OIDResponseTypeIDToken;
			}
		}

		[Field ("OIDResponseTypeToken", "__Internal")]
		public static NSString OIDResponseTypeToken {
			get {
				if (_OIDResponseTypeToken == null)
					_OIDResponseTypeToken = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDResponseTypeToken");
				return _OIDResponseTypeToken;
			}
		}

		[Field ("OIDScopeAddress", "__Internal")]
		public static NSString OIDScopeAddress {
			get {
				if (_OIDScopeAddress == null)
					_OIDScopeAddress = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDScopeAddress");
				return _OIDScopeAddress;
			}
		}

		[Field ("OIDScopeEmail", "__Internal")]
		public static NSString OIDScopeEmail {
			get {
				if (_OIDScopeEmail == null)
					_OIDScopeEmail = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDScopeEmail");
				return _OIDScopeEmail;
			}
		}

		[Field ("OIDScopeOpenID", "__Internal")]
		public static NSString OIDScopeOpenID {
			get {
				if (_OIDScopeOpenID == null)
					_OIDScopeOpenID = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDScopeOpenID");
				return _OIDScopeOpenID;
			}
		}

		[Field ("OIDScopePhone", "__Internal")]
		public static NSString OIDScopePhone {
			get {
				if (_OIDScopePhone == null)
					_OIDScopePhone = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDScopePhone");
				return _OIDScopePhone;
			}
		}

		[Field ("OIDScopeProfile", "__Internal")]
		public static NSString OIDScopeProfile {
			get {
				if (_OIDScopeProfile == null)
					_OIDScopeProfile = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDScopeProfile");
				return _OIDScopeProfile;
			}
		}

		[Field ("OIDOAuthorizationRequestCodeChallengeMethodS256", "__Internal")]
		public static NSString OIDOAuthorizationRequestCodeChallengeMethodS256 {
			get {
				if (_OIDOAuthorizationRequestCodeChallengeMethodS256 == null)
					_OIDOAuthorizationRequestCodeChallengeMethodS256 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDOAuthorizationRequestCodeChallengeMethodS256");
				return _OIDOAuthorizationRequestCodeChallengeMethodS256;
			}
		}
	}
}
