/*
 * Binds the Objective-C class OktaOidcUtils to .NET, exposing its init constructor and its
 * class-level userAgentHeader property through objc_msgSend. Each constructor sets IsDirectBinding
 * by comparing the runtime type's assembly with the binding assembly. A subclass from another
 * assembly therefore sends init through objc_msgSendSuper.
 */
using System;
using System.ComponentModel;
using System.Runtime.Versioning;
using ObjCRuntime;
using Foundation;
namespace Okta.Oidc
{
	[Register ("OktaOidcUtils", true)]
	public unsafe class OktaOidcUtils : NSObject
	{
		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.Optimizable), EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public OktaOidcUtils () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			// A direct send dispatches init on this object; the super send runs the bound class's
			// initializer for a managed subclass.
			if (IsDirectBinding) {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, ObjCRuntime.Selector.GetHandle ("init")), "init");
			}
		}
		[BindingImpl (BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("OktaOidcUtils");

		[BindingImpl (BindingImplOptions.Optimizable), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected OktaOidcUtils (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal OktaOidcUtils (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.Optimizable)]
		public static string UserAgentHeader {
			[Export ("userAgentHeader")]
			get {
				// The selector is sent to the class handle, not an instance, and the returned
				// native string pointer is converted to a managed string.
				return NSString.FromHandle (ApiDefinition.Messaging.IntPtr_objc_msgSend (class_ptr, ObjCRuntime.Selector.GetHandle ("userAgentHeader")));
			}
		}
	}
}
