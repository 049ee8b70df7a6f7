// Stand-in for the device's Objective-C runtime as the platform assembly exposes it (ObjCRuntime):
// object, class and selector handles, message dispatch by selector, blocks and symbol lookup.
// Native sends arrive through libobjc.so (libobjc.c), which forwards them to Send below.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using Foundation;

namespace ObjCRuntime {
	/// <summary>
	/// Objective-C handles here are GCHandles to managed objects, not native pointers. Classes,
	/// selectors and strings become handles through Runtime. A message sent from libobjc.so or from
	/// managed code is served by reflection over Export attributes on the receiver's type, with
	/// alloc, new, init, isKindOfClass: and key-value calls filled in when no method matches.
	/// </summary>
	public interface INativeObject {
		IntPtr Handle { get; }
	}

	public abstract class BaseWrapper : INativeObject, IDisposable {
		/// <summary>
		/// The owns flag is ignored in this stub, while the platform's BaseWrapper retains the
		/// handle when owns is false.
		/// </summary>
		protected BaseWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }

		/// <summary>
		/// Dispose does nothing here, whereas the platform's BaseWrapper releases the native
		/// object.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	[Flags]
	public enum BindingImplOptions { GeneratedCode = 1, Optimizable = 2 }

	public enum ArgumentSemantic { None, Assign, Copy, Retain, Strong = Retain, Weak }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class BindingImplAttribute : Attribute {
		public BindingImplAttribute (BindingImplOptions options) { }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute {
		public MonoPInvokeCallbackAttribute (Type delegateType) { }
	}

	[AttributeUsage (AttributeTargets.Delegate)]
	public sealed class UserDelegateTypeAttribute : Attribute {
		public UserDelegateTypeAttribute (Type userDelegateType) { }
	}

	[AttributeUsage (AttributeTargets.Parameter)]
	public sealed class BlockProxyAttribute : Attribute {
		public BlockProxyAttribute (Type type) { }
	}

	[AttributeUsage (AttributeTargets.ReturnValue)]
	public sealed class DelegateProxyAttribute : Attribute {
		public DelegateProxyAttribute (Type type) { }
	}

	[AttributeUsage (AttributeTargets.Constructor)]
	public sealed class DesignatedInitializerAttribute : Attribute { }

	/// <summary>What a class handle stands for: an Objective-C class name and the type that implements it.</summary>
	sealed class ClassInfo {
		public string Name;
		public Type Type;
		public IntPtr Handle;
	}

	public class Class : INativeObject {
		static readonly Dictionary<string, ClassInfo> classes = new ();

		public Class (string name)
		{
			Handle = GetHandle (name);
		}

		public Class (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }

		public string Name => (Runtime.Resolve (Handle) as ClassInfo)?.Name;

		/// <summary>Native stand-in classes are found by name; managed classes once they were allocated.</summary>
		public static IntPtr GetHandle (string name)
		{
			lock (classes) {
				if (classes.TryGetValue (name, out var known))
					return known.Handle;
			}
			var type = typeof (Class).Assembly.GetType ("OidcNative." + name) ?? typeof (Class).Assembly.GetType ("Foundation." + name);
			return type == null ? IntPtr.Zero : Register (name, type);
		}

		internal static IntPtr GetHandle (Type type)
		{
			var name = type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.Name;
			lock (classes) {
				if (classes.TryGetValue (name, out var known) && known.Type == type)
					return known.Handle;
			}
			return Register (name, type);
		}

		static IntPtr Register (string name, Type type)
		{
			var info = new ClassInfo { Name = name, Type = type };
			info.Handle = Runtime.HandleOf (info);
			lock (classes)
				classes [name] = info;
			return info.Handle;
		}
	}

	public static class Selector {
		static readonly Dictionary<string, IntPtr> selectors = new ();

		/// <summary>
		/// Selector handles here are GCHandles to the name string, one per distinct name, rather
		/// than selectors registered with the native runtime.
		/// </summary>
		public static IntPtr GetHandle (string name)
		{
			lock (selectors) {
				if (!selectors.TryGetValue (name, out var handle))
					selectors [name] = handle = Runtime.NewHandle (name);
				return handle;
			}
		}
	}

	public static class Dlfcn {
		static readonly object image = new ();

		/// <summary>
		/// Only a null path gives a handle, and it refers to no real image; any other path gives
		/// zero instead of loading a library as dlopen does.
		/// </summary>
		public static IntPtr dlopen (string path, int mode) => path == null ? Runtime.HandleOf (image) : IntPtr.Zero;

		/// <summary>
		/// The image handle is ignored. The symbol is looked up as a public static field of
		/// OidcNative.Constants rather than read from a loaded image, and an unknown symbol gives
		/// null.
		/// </summary>
		public static NSString GetStringConstant (IntPtr handle, string symbol)
		{
			var field = typeof (OidcNative.Constants).GetField (symbol);
			return field == null ? null : new NSString ((string) field.GetValue (null));
		}
	}

	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct BlockLiteral {
		IntPtr isa;
		int flags;
		int reserved;
		internal IntPtr invoke;
		IntPtr descriptor;
		IntPtr target;

		/// <summary>
		/// Only invoke and target are set, while the platform also fills in the block's isa, flags
		/// and descriptor.
		/// </summary>
		public void SetupBlockUnsafe (Delegate trampoline, Delegate userDelegate)
		{
			invoke = Marshal.GetFunctionPointerForDelegate (trampoline);
			target = GCHandle.ToIntPtr (GCHandle.Alloc (userDelegate));
		}

		public void CleanupBlock ()
		{
			if (target != IntPtr.Zero)
				GCHandle.FromIntPtr (target).Free ();
			target = IntPtr.Zero;
		}

		public static T GetTarget<T> (IntPtr block) where T : class
		{
			var target = ((BlockLiteral*) block)->target;
			return target == IntPtr.Zero ? null : (T) GCHandle.FromIntPtr (target).Target;
		}

		public T GetDelegateForBlock<T> () where T : Delegate => Marshal.GetDelegateForFunctionPointer<T> (invoke);

		/// <summary>A block-shaped piece of memory whose invoke is a native function.</summary>
		internal static IntPtr Create (IntPtr invoke)
		{
			var block = (BlockLiteral*) NativeMemory.AllocZeroed ((nuint) sizeof (BlockLiteral));
			block->invoke = invoke;
			return (IntPtr) block;
		}

		/// <summary>A heap copy with its own hold on the managed target.</summary>
		internal static IntPtr Copy (IntPtr block)
		{
			var copy = (BlockLiteral*) NativeMemory.Alloc ((nuint) sizeof (BlockLiteral));
			*copy = *(BlockLiteral*) block;
			if (copy->target != IntPtr.Zero)
				copy->target = GCHandle.ToIntPtr (GCHandle.Alloc (GCHandle.FromIntPtr (copy->target).Target));
			return (IntPtr) copy;
		}

		internal static void Release (IntPtr block)
		{
			((BlockLiteral*) block)->CleanupBlock ();
			NativeMemory.Free ((void*) block);
		}
	}

	public static unsafe class Runtime {
		const string libobjc = "/usr/lib/libobjc.dylib";
		static readonly object sync = new ();
		static readonly Dictionary<object, IntPtr> handles = new (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, NSObject> recorded = new ();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new ();
		static Dictionary<string, Type> bindingTypes = new ();

		[DllImport (libobjc)]
		static extern void objc_stub_register (IntPtr send, IntPtr copy, IntPtr release);

		[ModuleInitializer]
		internal static void Start ()
		{
			var path = Path.Combine (Path.GetDirectoryName (typeof (Runtime).Assembly.Location), "libobjc.so");
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) => name == libobjc ? NativeLibrary.Load (path) : IntPtr.Zero;
			objc_stub_register ((IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, IntPtr>) &Send,
				(IntPtr) (delegate* unmanaged<IntPtr, IntPtr>) &CopyBlock, (IntPtr) (delegate* unmanaged<IntPtr, void>) &ReleaseBlock);
		}

		[UnmanagedCallersOnly]
		static IntPtr CopyBlock (IntPtr block) => BlockLiteral.Copy (block);

		[UnmanagedCallersOnly]
		static void ReleaseBlock (IntPtr block) => BlockLiteral.Release (block);

		/// <summary>
		/// Releases at once on the calling thread, while the platform version hands the release to
		/// the main thread.
		/// </summary>
		public static void ReleaseBlockOnMainThread (IntPtr block) => BlockLiteral.Release (block);

		internal static IntPtr HandleOf (object obj)
		{
			if (obj == null)
				return IntPtr.Zero;
			if (obj is INativeObject native)
				return native.Handle;
			if (obj is string s)
				return new NSString (s).Handle;
			return NewHandle (obj);
		}

		internal static IntPtr NewHandle (object obj)
		{
			lock (sync) {
				if (!handles.TryGetValue (obj, out var handle))
					handles [obj] = handle = GCHandle.ToIntPtr (GCHandle.Alloc (obj));
				return handle;
			}
		}

		internal static object Resolve (IntPtr handle) => handle == IntPtr.Zero ? null : GCHandle.FromIntPtr (handle).Target;

		internal static void Record (IntPtr handle, NSObject obj, bool replace = true)
		{
			lock (sync) {
				if (replace || !recorded.ContainsKey (handle))
					recorded [handle] = obj;
			}
		}

		static NSObject Recorded (IntPtr handle)
		{
			lock (sync)
				return recorded.TryGetValue (handle, out var obj) ? obj : null;
		}

		public static T GetNSObject<T> (IntPtr handle) where T : NSObject => (T) GetNSObject (typeof (T), handle);

		public static NSObject GetNSObject (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			return Recorded (handle) ?? Wrap (BindingType (ClassName (Resolve (handle))) ?? typeof (NSObject), handle);
		}

		/// <summary>With owns, the wrapper takes over a reference the caller holds; handles here are not reference counted.</summary>
		public static NSObject GetNSObject (IntPtr handle, bool owns) => GetNSObject (handle);

		static NSObject GetNSObject (Type type, IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			var obj = Recorded (handle);
			return obj != null && type.IsInstanceOfType (obj) ? obj : Wrap (type, handle);
		}

		static NSObject Wrap (Type type, IntPtr handle)
		{
			var obj = (NSObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle }, null);
			Record (handle, obj, false);
			return obj;
		}

		public static T GetINativeObject<T> (IntPtr handle, bool owns) where T : class, INativeObject => (T) GetINativeObject (typeof (T), handle);

		static object GetINativeObject (Type type, IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			var obj = Recorded (handle);
			if (type.IsInstanceOfType (obj))
				return obj;
			if (type.IsInterface)
				type = type.GetCustomAttribute<ProtocolAttribute> ().WrapperType;
			if (typeof (NSObject).IsAssignableFrom (type))
				return GetNSObject (type, handle);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, false }, null);
		}

		/// <summary>The managed type registered with [Register (name, true)] for a native class name.</summary>
		static Type BindingType (string name)
		{
			lock (sync) {
				if (!bindingTypes.ContainsKey (name))
					bindingTypes = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetTypes ())
						.Select (t => (t, r: t.GetCustomAttribute<RegisterAttribute> (false)))
						.Where (p => p.r != null && p.r.IsWrapper).GroupBy (p => p.r.Name).ToDictionary (g => g.Key, g => g.First ().t);
				return bindingTypes.GetValueOrDefault (name);
			}
		}

		internal static string ClassName (object obj) => obj is NSObject ns ? new Class (ns.ClassHandle).Name : obj.GetType ().Name;

		[UnmanagedCallersOnly]
		static IntPtr Send (IntPtr receiver, IntPtr selector, IntPtr* args, int super)
		{
			try {
				Type start = null;
				if (super != 0) {
					start = ((ClassInfo) Resolve (((IntPtr*) receiver) [1])).Type;
					receiver = ((IntPtr*) receiver) [0];
				}
				return Dispatch (receiver, (string) Resolve (selector), new ReadOnlySpan<IntPtr> (args, 10).ToArray (), start);
			} catch (Exception e) {
				Environment.FailFast (e.ToString ());
				return IntPtr.Zero;
			}
		}

		/// <summary>Sends a message: finds the receiver's implementation of the selector and calls it.</summary>
		internal static IntPtr Dispatch (IntPtr receiver, string selector, IntPtr [] args, Type start = null)
		{
			if (receiver == IntPtr.Zero)
				return IntPtr.Zero;
			var target = Resolve (receiver);
			if (target is ClassInfo cls) {
				var method = Find (cls.Type, selector, true);
				if (method != null)
					return Invoke (method, null, args);
				if (selector == "alloc")
					return HandleOf (Activator.CreateInstance (cls.Type, true));
				if (selector == "new")
					return Dispatch (Dispatch (receiver, "alloc", args), "init", args);
			} else {
				var type = start ?? target.GetType ();
				var method = Find (type, selector, false);
				if (method != null)
					return Invoke (method, target, args);
				switch (selector) {
				case "init":
					return receiver;
				case "isKindOfClass:":
					return ((ClassInfo) Resolve (args [0])).Type.IsInstanceOfType (target) ? 1 : 0;
				case "valueForKey:":
					return Dispatch (receiver, NSString.FromHandle (args [0]), args, start);
				case "setValue:forKey:":
					return Dispatch (receiver, Setter (NSString.FromHandle (args [1])), args, start);
				}
			}
			// Objective-C raises an exception for an unrecognized selector, but here the process
			// ends at once.
			Environment.FailFast ($"-[{ClassName (target)} {selector}]: unrecognized selector sent to instance 0x{receiver:x}");
			return IntPtr.Zero;
		}

		/// <summary>Sends a message from the native stand-in to an object, with managed arguments.</summary>
		internal static IntPtr Send (object receiver, string selector, params object [] args)
		{
			var raw = new IntPtr [10];
			for (int i = 0; i < args.Length; i++)
				raw [i] = ArgumentHandle (args [i]);
			return Dispatch (HandleOf (receiver), selector, raw);
		}

		/// <summary>An argument as native code gets it: a bool as 0 or 1, else a handle.</summary>
		internal static IntPtr ArgumentHandle (object value) => value is bool b ? (b ? 1 : 0) : HandleOf (value);

		/// <summary>The setter selector of a key-value property.</summary>
		static string Setter (string key) => "set" + char.ToUpperInvariant (key [0]) + key.Substring (1) + ":";

		static MethodInfo Find (Type type, string selector, bool isStatic)
		{
			var key = (type, selector, isStatic);
			lock (methods) {
				if (methods.TryGetValue (key, out var known))
					return known;
			}
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			MethodInfo found = null;
			for (var t = type; t != null && found == null; t = t.BaseType) {
				found = t.GetMethods (flags).FirstOrDefault (m => Export (m) == selector);
				foreach (var p in t.GetProperties (flags)) {
					var name = Export (p) ?? Export (p.GetMethod);
					if (found == null && name == selector)
						found = p.GetMethod;
					else if (found == null && name != null && p.SetMethod != null && selector == Setter (name))
						found = p.SetMethod;
				}
			}
			if (found == null && !isStatic) {
				foreach (var i in type.GetInterfaces ()) {
					var map = type.GetInterfaceMap (i);
					var index = Array.FindIndex (map.InterfaceMethods, m => Export (m) == selector);
					if (index >= 0) {
						found = map.TargetMethods [index];
						break;
					}
				}
			}
			lock (methods)
				methods [key] = found;
			return found;
		}

		static string Export (MemberInfo member) => member?.GetCustomAttribute<ExportAttribute> (false)?.Selector;

		static IntPtr Invoke (MethodInfo method, object target, IntPtr [] args)
		{
			var parameters = method.GetParameters ();
			var values = new object [parameters.Length];
			for (int i = 0; i < values.Length; i++)
				values [i] = FromHandle (args [i], parameters [i].ParameterType);
			object result;
			try {
				result = method.Invoke (target, values);
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
			return result switch {
				null => IntPtr.Zero,
				bool b => b ? 1 : 0,
				IntPtr p => p,
				_ => HandleOf (result),
			};
		}

		static object FromHandle (IntPtr handle, Type type)
		{
			if (type == typeof (IntPtr))
				return handle;
			if (type == typeof (bool))
				return (byte) handle != 0;
			if (handle == IntPtr.Zero)
				return null;
			if (type == typeof (string))
				return NSString.FromHandle (handle);
			if (type == typeof (Class))
				return new Class (handle);
			var obj = Resolve (handle);
			if (type.IsInstanceOfType (obj))
				return obj;
			if (type.IsInterface || !typeof (NSObject).IsAssignableFrom (type))
				return GetINativeObject (type, handle);
			return GetNSObject (type, handle);
		}
	}
}
