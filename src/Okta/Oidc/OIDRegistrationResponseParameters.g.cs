using System;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	public static class OIDRegistrationResponseParameters {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDClientIDParam;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDClientIDIssuedAtParam;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDClientSecretParam;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDClientSecretExpirestAtParam;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDRegistrationAccessTokenParam;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static NSString _OIDRegistrationClientURIParam;

		[Field ("OIDClientIDParam", "__Internal")]
		public static NSString OIDClientIDParam {
			get {
				if (_OIDClientIDParam == null)
					_OIDClientIDParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDClientIDParam");
				return _OIDClientIDParam;
			}
		}

		[Field ("OIDClientIDIssuedAtParam", "__Internal")]
		public static NSString OIDClientIDIssuedAtParam {
			get {
				if (_OIDClientIDIssuedAtParam == null)
					_OIDClientIDIssuedAtParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDClientIDIssuedAtParam");
				return _OIDClientIDIssuedAtParam;
			}
		}

		[Field ("OIDClientSecretParam", "__Internal")]
		public static NSString OIDClientSecretParam {
			get {
				if (_OIDClientSecretParam == null)
					_OIDClientSecretParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDClientSecretParam");
				return _OIDClientSecretParam;
			}
		}

		[Field ("OIDClientSecretExpirestAtParam", "__Internal")]
		public static NSString OIDClientSecretExpirestAtParam {
			get {
				if (_OIDClientSecretExpirestAtParam == null)
					_OIDClientSecretExpirestAtParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDClientSecretExpirestAtParam");
				return _OIDClientSecretExpirestAtParam;
			}
		}

		[Field ("OIDRegistrationAccessTokenParam", "__Internal")]
		public static NSString OIDRegistrationAccessTokenParam {
			get {
				if (_OIDRegistrationAccessTokenParam == null)
					_OIDRegistrationAccessTokenParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDRegistrationAccessTokenParam");
				return _OIDRegistrationAccessTokenParam;
			}
		}

		[Field ("OIDRegistrationClientURIParam", "__Internal")]
		public static NSString OIDRegistrationClientURIParam {
			get {
				if (_OIDRegistrationClientURIParam == null)
					_OIDRegistrationClientURIParam = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "OIDRegistrationClientURIParam");
				return _OIDRegistrationClientURIParam;
			}
		}
	}
}
