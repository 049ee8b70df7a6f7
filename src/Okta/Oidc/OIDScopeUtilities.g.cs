using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;

namespace Okta.Oidc {
	[Register ("OIDScopeUtilities", true)]
	public unsafe class OIDScopeUtilities : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OIDScopeUtilities");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OIDScopeUtilities (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OIDScopeUtilities (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[Export ("scopesArrayWithString:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string[] ScopesArrayWithString (string scopes)
		{
			if (scopes == null)
				throw new ArgumentNullException ("scopes");
			var nsscopes = NSString.CreateNative (scopes);
			string[] __ret;
			__ret = NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, Selector.GetHandle ("scopesArrayWithString:"), nsscopes));
			NSString.ReleaseNative (nsscopes);
			return __ret;
		}

		[Export ("scopesWithArray:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static string ScopesWithArray (string[] scopes)
		{
			if (scopes == null)
				throw new ArgumentNullException ("scopes");
			var nsa_scopes = NSArray.FromStrings (scopes);
			string __ret;
			__ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, Selector.GetHandle ("scopesWithArray:"), nsa_scopes.Handle));
			nsa_scopes.Dispose ();
			return __ret;
		}
	}
}
