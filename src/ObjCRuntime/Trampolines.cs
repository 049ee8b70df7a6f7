/*
 * Converts between Objective-C blocks and managed delegates, in both directions, for each callback
 * shape the Okta OIDC binding uses. Each SD class exposes a static Handler that native code calls
 * with the block pointer. The handler takes the managed delegate stored as the block's target,
 * wraps the raw handles as managed objects and calls it. Each NID class goes the other way: it
 * copies a native block, keeps a delegate over the block's own invoke function, and turns managed
 * arguments back into handles. Each SD/NID pair shares one D delegate type declared at the end,
 * and every NID copy is released in that wrapper's finalizer.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using UIKit;
using ObjCRuntime;
using CoreGraphics;
using Okta.Oidc;

namespace ObjCRuntime {

	/// <summary>
	/// Each callback shape gets three pieces: an SD class for native-to-managed calls, an NID class
	/// for managed-to-native calls, and a D delegate that fixes the native signature, whose first
	/// parameter is the block pointer in all twelve shapes.
	/// </summary>
	[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
	internal unsafe static class Trampolines {
		/// <summary>
		/// _Block_copy is the Objective-C runtime's block copy function: it moves a block to the
		/// heap, or retains it if it is already there, and returns the pointer to keep. The NID
		/// constructors store this result rather than the incoming pointer, which may refer to a
		/// block that does not outlive the call that passed it.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="_Block_copy")]
		static extern IntPtr _Block_copy (IntPtr ptr);

		internal static class SDAction {
			/// <summary>
			/// MonoPInvokeCallback lets this static method be reached through a native function
			/// pointer under ahead-of-time compilation, which is how Handler is handed to native
			/// block code.
			/// </summary>
			[MonoPInvokeCallback (typeof (DAction))]
			static unsafe void Invoke (IntPtr block) {
				// The block carries the managed delegate it was built from; when GetTarget finds
				// none, the call does nothing rather than throwing.
				var del = BlockLiteral.GetTarget<System.Action> (block);
				if (del is not null)
					del ();
			}		

			/// <summary>
			/// Holding the handler in a static readonly field creates the delegate once and keeps
			/// it reachable, so a function pointer taken from it stays valid for the life of the
			/// process.
			/// </summary>
			internal static readonly DAction Handler = Invoke;
		}

		/// <summary>
		/// Wraps one native block so managed code can call it; each instance owns exactly one copy
		/// of the block from construction until finalization.
		/// </summary>
		internal class NIDAction {
			/// <summary>
			/// Heap copy from _Block_copy; it is passed as the first argument of every call and
			/// released only in the finalizer.
			/// </summary>
			IntPtr blockPtr;
			/// <summary>
			/// Delegate over the block's invoke function, typed as DAction so the call uses that
			/// delegate's native signature.
			/// </summary>
			DAction invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDAction (BlockLiteral *block) {
				// After this line the constructor's block argument is no longer needed; every
				// later call goes through blockPtr, the copy this instance owns.
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDAction ()
			{
				// This is the only release of the copy, so the native block lives as long as the
				// wrapper is reachable; release goes through Runtime.ReleaseBlockOnMainThread, not
				// a direct call on the finalizer thread.
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke ()
			{
				// A block's invoke function takes the block itself as its first argument, so the
				// stored copy is passed back in.
				invoker (blockPtr);
			}
		}


		/// <summary>
		/// Native side of a block taking one NSError: the error handle is wrapped with
		/// Runtime.GetNSObject before the managed delegate runs.
		/// </summary>
		internal static class SDActionArity1V0 {
			[MonoPInvokeCallback (typeof (DActionArity1V0))]
			static unsafe void Invoke (IntPtr block, IntPtr obj) {
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSError>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSError> (obj));
			}		

			internal static readonly DActionArity1V0 Handler = Invoke;
		}

		internal class NIDActionArity1V0 {
			IntPtr blockPtr;
			DActionArity1V0 invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDActionArity1V0 (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDActionArity1V0 ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Foundation.NSError obj)
			{
				// A null error goes out as a zero handle, which Objective-C reads as nil; the cast
				// reads Handle through the NSObject base type.
				invoker (blockPtr, obj == null ? IntPtr.Zero : ((Foundation.NSObject) obj).Handle);
			}
		}


		internal static class SDActionArity2V0 {
			[MonoPInvokeCallback (typeof (DActionArity2V0))]
			static unsafe void Invoke (IntPtr block, IntPtr arg1, IntPtr arg2) {
				// The first handle is wrapped as an OktaOidcStateManager and the second as an
				// NSError, in the order given by DActionArity2V0.
				var del = BlockLiteral.GetTarget<System.Action<Okta.Oidc.OktaOidcStateManager, Foundation.NSError>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OktaOidcStateManager> (arg1), Runtime.GetNSObject<Foundation.NSError> (arg2));
			}		

			internal static readonly DActionArity2V0 Handler = Invoke;
		}

		internal class NIDActionArity2V0 {
			IntPtr blockPtr;
			DActionArity2V0 invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDActionArity2V0 (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DActionArity2V0> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDActionArity2V0 ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OktaOidcStateManager arg1, Foundation.NSError arg2)
			{
				// Each argument maps to its own handle independently, so either or both may be
				// sent as zero; for example, a null manager with a non-null error sends
				// IntPtr.Zero followed by the error's handle.
				invoker (blockPtr, arg1 == null ? IntPtr.Zero : arg1.Handle, arg2 == null ? IntPtr.Zero : ((Foundation.NSObject) arg2).Handle);
			}
		}


		internal static class SDActionArity2V1 {
			[MonoPInvokeCallback (typeof (DActionArity2V1))]
			static unsafe void Invoke (IntPtr block, IntPtr arg1, IntPtr arg2) {
				// Native code hands over a dictionary handle that is wrapped as a dictionary with
				// NSString keys and NSObject values; the generic arguments only shape the managed
				// view of that handle.
				var del = BlockLiteral.GetTarget<System.Action<Foundation.NSDictionary<Foundation.NSString, Foundation.NSObject>, Foundation.NSError>> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Foundation.NSDictionary<Foundation.NSString, Foundation.NSObject>> (arg1), Runtime.GetNSObject<Foundation.NSError> (arg2));
			}		

			internal static readonly DActionArity2V1 Handler = Invoke;
		}

		internal class NIDActionArity2V1 {
			IntPtr blockPtr;
			DActionArity2V1 invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDActionArity2V1 (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DActionArity2V1> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDActionArity2V1 ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Foundation.NSDictionary<Foundation.NSString, Foundation.NSObject> arg1, Foundation.NSError arg2)
			{
				// The dictionary is cast to NSObject to reach its handle; null becomes zero, as it
				// does for the error.
				invoker (blockPtr, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle, arg2 == null ? IntPtr.Zero : ((Foundation.NSObject) arg2).Handle);
			}
		}


		internal static class SDActionArity2V2 {
			[MonoPInvokeCallback (typeof (DActionArity2V2))]
			static unsafe void Invoke (IntPtr block, bool arg1, IntPtr arg2) {
				var del = BlockLiteral.GetTarget<System.Action<bool, Foundation.NSError>> (block);
				if (del is not null)
					del (arg1, Runtime.GetNSObject<Foundation.NSError> (arg2));
			}		

			internal static readonly DActionArity2V2 Handler = Invoke;
		}

		internal class NIDActionArity2V2 {
			IntPtr blockPtr;
			DActionArity2V2 invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDActionArity2V2 (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DActionArity2V2> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDActionArity2V2 ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (bool arg1, Foundation.NSError arg2)
			{
				// The bool is forwarded unchanged, and only the error is turned into a handle.
				invoker (blockPtr, arg1, arg2 == null ? IntPtr.Zero : ((Foundation.NSObject) arg2).Handle);
			}
		}


		internal static class SDOIDAuthStateAction {
			[MonoPInvokeCallback (typeof (DOIDAuthStateAction))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1, IntPtr arg2) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDAuthStateAction> (block);
				if (del is not null)
					del (Foundation.NSString.FromHandle (arg0), Foundation.NSString.FromHandle (arg1), Runtime.GetNSObject<Foundation.NSError> (arg2));
			}		

			internal static readonly DOIDAuthStateAction Handler = Invoke;
		}

		internal class NIDOIDAuthStateAction {
			IntPtr blockPtr;
			DOIDAuthStateAction invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDAuthStateAction (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDAuthStateAction> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDAuthStateAction ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (string arg0, string arg1, Foundation.NSError arg2)
			{
				// Each managed string becomes a native NSString for the duration of the call, so
				// the block receives object handles as DOIDAuthStateAction requires.
				var nsstring = NSString.CreateNative (arg0);
				var nsstring1 = NSString.CreateNative (arg1);
				invoker (blockPtr, nsstring, nsstring1, arg2 == null ? IntPtr.Zero : ((Foundation.NSObject) arg2).Handle);
				// The releases follow the call on purpose: freeing the strings earlier would hand
				// the block released objects. A block that keeps them past the call has to retain
				// them itself.
				NSString.ReleaseNative (nsstring);
				NSString.ReleaseNative (nsstring1);
			}
		}


		internal static class SDOIDAuthStateAuthorizationCallback {
			[MonoPInvokeCallback (typeof (DOIDAuthStateAuthorizationCallback))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDAuthStateAuthorizationCallback> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDAuthState> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDAuthStateAuthorizationCallback Handler = Invoke;
		}

		internal class NIDOIDAuthStateAuthorizationCallback {
			IntPtr blockPtr;
			DOIDAuthStateAuthorizationCallback invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDAuthStateAuthorizationCallback (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDAuthStateAuthorizationCallback> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDAuthStateAuthorizationCallback ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDAuthState arg0, Foundation.NSError arg1)
			{
				// arg0 exposes Handle directly, while the error goes through the NSObject cast;
				// both give a zero handle for null.
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		internal static class SDOIDAuthorizationCallback {
			[MonoPInvokeCallback (typeof (DOIDAuthorizationCallback))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDAuthorizationCallback> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDAuthorizationResponse> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDAuthorizationCallback Handler = Invoke;
		}

		internal class NIDOIDAuthorizationCallback {
			IntPtr blockPtr;
			DOIDAuthorizationCallback invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDAuthorizationCallback (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDAuthorizationCallback> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDAuthorizationCallback ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDAuthorizationResponse arg0, Foundation.NSError arg1)
			{
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		internal static class SDOIDDiscoveryCallback {
			[MonoPInvokeCallback (typeof (DOIDDiscoveryCallback))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDDiscoveryCallback> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDServiceConfiguration> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDDiscoveryCallback Handler = Invoke;
		}

		internal class NIDOIDDiscoveryCallback {
			IntPtr blockPtr;
			DOIDDiscoveryCallback invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDDiscoveryCallback (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDDiscoveryCallback> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDDiscoveryCallback ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDServiceConfiguration arg0, Foundation.NSError arg1)
			{
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		internal static class SDOIDEndSessionCallback {
			[MonoPInvokeCallback (typeof (DOIDEndSessionCallback))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDEndSessionCallback> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDEndSessionResponse> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDEndSessionCallback Handler = Invoke;
		}

		internal class NIDOIDEndSessionCallback {
			IntPtr blockPtr;
			DOIDEndSessionCallback invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDEndSessionCallback (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDEndSessionCallback> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDEndSessionCallback ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDEndSessionResponse arg0, Foundation.NSError arg1)
			{
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		internal static class SDOIDFieldMappingConversionFunction {
			[MonoPInvokeCallback (typeof (DOIDFieldMappingConversionFunction))]
			static unsafe IntPtr Invoke (IntPtr block, IntPtr arg0) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDFieldMappingConversionFunction> (block);
				// A missing target, like a null result, is returned to native code as nil.
				Foundation.NSObject __result = del is null ? null : del(Runtime.GetNSObject<Foundation.NSObject> (arg0));
				// Only the handle crosses back to native code; for example, a delegate that
				// returns a string object yields that object's handle.
				return __result == null ? IntPtr.Zero : __result.Handle;
			}		

			internal static readonly DOIDFieldMappingConversionFunction Handler = Invoke;
		}

		internal class NIDOIDFieldMappingConversionFunction {
			IntPtr blockPtr;
			DOIDFieldMappingConversionFunction invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDFieldMappingConversionFunction (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDFieldMappingConversionFunction> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public static Okta.Oidc.OIDFieldMappingConversionFunction Create (IntPtr block)
			{
				// A nil block gives a null delegate, so no wrapper is ever built around a zero
				// pointer.
				if (block == IntPtr.Zero)
					return null;
				// The delegate returned is bound to the new wrapper's Invoke, so the wrapper and
				// its block copy stay alive as long as the caller keeps that delegate.
				return new NIDOIDFieldMappingConversionFunction ((BlockLiteral *) block).Invoke;
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDFieldMappingConversionFunction ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			Foundation.NSObject Invoke (Foundation.NSObject arg0)
			{
				// The block's returned handle is turned into a managed object with the non-generic
				// Runtime.GetNSObject, which gives whatever NSObject type the runtime maps it to
				// rather than a fixed type.
				return Runtime.GetNSObject (invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle));
			}
		}


		internal static class SDOIDRegistrationCompletion {
			[MonoPInvokeCallback (typeof (DOIDRegistrationCompletion))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDRegistrationCompletion> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDRegistrationResponse> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDRegistrationCompletion Handler = Invoke;
		}

		internal class NIDOIDRegistrationCompletion {
			IntPtr blockPtr;
			DOIDRegistrationCompletion invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDRegistrationCompletion (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDRegistrationCompletion> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDRegistrationCompletion ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDRegistrationResponse arg0, Foundation.NSError arg1)
			{
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		internal static class SDOIDTokenCallback {
			[MonoPInvokeCallback (typeof (DOIDTokenCallback))]
			static unsafe void Invoke (IntPtr block, IntPtr arg0, IntPtr arg1) {
				var del = BlockLiteral.GetTarget<Okta.Oidc.OIDTokenCallback> (block);
				if (del is not null)
					del (Runtime.GetNSObject<Okta.Oidc.OIDTokenResponse> (arg0), Runtime.GetNSObject<Foundation.NSError> (arg1));
			}		

			internal static readonly DOIDTokenCallback Handler = Invoke;
		}

		internal class NIDOIDTokenCallback {
			IntPtr blockPtr;
			DOIDTokenCallback invoker;

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public NIDOIDTokenCallback (BlockLiteral *block) {
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DOIDTokenCallback> ();
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			~NIDOIDTokenCallback ()
			{
				Runtime.ReleaseBlockOnMainThread (blockPtr);
			}

			[Preserve (Conditional = true), BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (Okta.Oidc.OIDTokenResponse arg0, Foundation.NSError arg1)
			{
				invoker (blockPtr, arg0 == null ? IntPtr.Zero : arg0.Handle, arg1 == null ? IntPtr.Zero : ((Foundation.NSObject) arg1).Handle);
			}
		}


		/// <summary>
		/// Every delegate below fixes the C calling convention and the exact native argument list
		/// for one block shape. UserDelegateType names the managed delegate it corresponds to, the
		/// same type that the matching SD handler passes to GetTarget.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action))]
		internal delegate void DAction (IntPtr block);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSError>))]
		internal delegate void DActionArity1V0 (IntPtr block, IntPtr obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Okta.Oidc.OktaOidcStateManager, Foundation.NSError>))]
		internal delegate void DActionArity2V0 (IntPtr block, IntPtr arg1, IntPtr arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSDictionary<Foundation.NSString, Foundation.NSObject>, Foundation.NSError>))]
		internal delegate void DActionArity2V1 (IntPtr block, IntPtr arg1, IntPtr arg2);

		/// <summary>
		/// The only shape with a non-handle argument: arg1 is passed as a bool value, and every
		/// other argument in these delegates is a pointer.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<bool, Foundation.NSError>))]
		internal delegate void DActionArity2V2 (IntPtr block, bool arg1, IntPtr arg2);

		/// <summary>
		/// Three handles follow the block: two NSString objects and an NSError, matching how
		/// SDOIDAuthStateAction and NIDOIDAuthStateAction convert them.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDAuthStateAction))]
		internal delegate void DOIDAuthStateAction (IntPtr block, IntPtr arg0, IntPtr arg1, IntPtr arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDAuthStateAuthorizationCallback))]
		internal delegate void DOIDAuthStateAuthorizationCallback (IntPtr block, IntPtr arg0, IntPtr arg1);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDAuthorizationCallback))]
		internal delegate void DOIDAuthorizationCallback (IntPtr block, IntPtr arg0, IntPtr arg1);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDDiscoveryCallback))]
		internal delegate void DOIDDiscoveryCallback (IntPtr block, IntPtr arg0, IntPtr arg1);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDEndSessionCallback))]
		internal delegate void DOIDEndSessionCallback (IntPtr block, IntPtr arg0, IntPtr arg1);

		/// <summary>
		/// The only shape with a return value, an object handle, where zero stands for nil.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDFieldMappingConversionFunction))]
		internal delegate IntPtr DOIDFieldMappingConversionFunction (IntPtr block, IntPtr arg0);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDRegistrationCompletion))]
		internal delegate void DOIDRegistrationCompletion (IntPtr block, IntPtr arg0, IntPtr arg1);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Okta.Oidc.OIDTokenCallback))]
		internal delegate void DOIDTokenCallback (IntPtr block, IntPtr arg0, IntPtr arg1);
	}
}
