// Stand-in for the device's Foundation framework as the platform assembly exposes it: the objects
// the binding and the native stand-in hand each other. Each object here is its own native object;
// a wrapper made from a handle reads the values of the object behind that handle.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using ObjCRuntime;

namespace Foundation {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name, bool isWrapper)
		{
			Name = name;
			IsWrapper = isWrapper;
		}

		public string Name { get; }
		public bool IsWrapper { get; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute {
		public ExportAttribute (string selector) => Selector = selector;
		/// <summary>
		/// The ArgumentSemantic is dropped in this stub; the platform's attribute keeps it in its
		/// ArgumentSemantic property.
		/// </summary>
		public ExportAttribute (string selector, ArgumentSemantic semantic) => Selector = selector;
		public string Selector { get; }
	}

	[AttributeUsage (AttributeTargets.Property)]
	public sealed class FieldAttribute : Attribute {
		/// <summary>
		/// Both names are ignored here; the platform's attribute keeps them as SymbolName and
		/// LibraryName.
		/// </summary>
		public FieldAttribute (string symbolName, string libraryName) { }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class ProtocolAttribute : Attribute {
		public string Name { get; set; }
		public Type WrapperType { get; set; }
	}

	[AttributeUsage (AttributeTargets.Interface, AllowMultiple = true)]
	public sealed class ProtocolMemberAttribute : Attribute {
		public bool IsRequired { get; set; }
		public bool IsProperty { get; set; }
		public bool IsStatic { get; set; }
		public string Name { get; set; }
		public string Selector { get; set; }
		public Type [] ParameterType { get; set; }
		public bool [] ParameterByRef { get; set; }
		public Type PropertyType { get; set; }
		public string GetterSelector { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ModelAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute {
		public bool Conditional { get; set; }
	}

	public interface INSCopying : INativeObject { }

	public interface INSCoding : INativeObject { }

	public interface INSSecureCoding : INativeObject { }

	public sealed class NSObjectFlag {
		public static readonly NSObjectFlag Empty = null;
	}

	public class NSObject : INativeObject, IDisposable {
		IntPtr super;

		/// <summary>Allocates the native object: the native class for a binding type, else this object.</summary>
		public NSObject (NSObjectFlag flag)
		{
			for (var t = GetType (); t != null; t = t.BaseType) {
				var register = t.GetCustomAttribute<RegisterAttribute> (false);
				if (register != null && register.IsWrapper) {
					Handle = Runtime.Dispatch (Class.GetHandle (register.Name), "alloc", null);
					return;
				}
			}
			Handle = Runtime.NewHandle (this);
			Runtime.Record (Handle, this);
		}

		public NSObject (IntPtr handle)
		{
			Handle = handle;
			Runtime.Record (handle, this, false);
		}

		public NSObject () : this (NSObjectFlag.Empty)
		{
			InitializeHandle (Runtime.Dispatch (Handle, "init", new IntPtr [10]), "init");
		}

		public IntPtr Handle { get; private set; }

		public virtual IntPtr ClassHandle => Class.GetHandle (GetType ());

		public bool IsDirectBinding { get; protected set; }

		public unsafe IntPtr SuperHandle {
			get {
				if (super == IntPtr.Zero)
					super = Marshal.AllocHGlobal (2 * IntPtr.Size);
				((IntPtr*) super) [0] = Handle;
				((IntPtr*) super) [1] = ClassHandle;
				return super;
			}
		}

		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			if (handle == IntPtr.Zero)
				throw new Exception ($"Could not initialize an instance of the type '{GetType ().FullName}': the native '{initSelector}' method returned nil.");
			Handle = handle;
			Runtime.Record (handle, this);
		}

		public override string ToString ()
		{
			var native = Runtime.Resolve (Handle);
			return native == this || native == null ? GetType ().Name : native.ToString ();
		}

		/// <summary>
		/// Dispose does nothing in this stub, while the platform's NSObject releases its reference
		/// to the native object.
		/// </summary>
		public void Dispose ()
		{
		}
	}

	public class NSCopying : NSObject, INSCopying {
		protected internal NSCopying (IntPtr handle) : base (handle) { }
	}

	public class NSString : NSObject {
		readonly string value;

		public NSString (string value) : base (NSObjectFlag.Empty) => this.value = value;

		public static string FromHandle (IntPtr handle) => (Runtime.Resolve (handle) as NSString)?.value;

		public static IntPtr CreateNative (string value) => value == null ? IntPtr.Zero : new NSString (value).Handle;

		/// <summary>
		/// Nothing is released in this stub; the platform's ReleaseNative releases the native
		/// string that CreateNative made.
		/// </summary>
		public static void ReleaseNative (IntPtr handle)
		{
		}

		public override string ToString () => value;
		public override bool Equals (object obj) => obj is NSString s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}

	public class NSNumber : NSObject {
		readonly double value;

		/// <summary>
		/// Every number is held as a double here, whereas the platform's NSNumber keeps the type it
		/// was created with.
		/// </summary>
		public NSNumber (double value) : base (NSObjectFlag.Empty) => this.value = value;

		public double DoubleValue => value;
		public bool BoolValue => value != 0;

		public override string ToString () => value.ToString (CultureInfo.InvariantCulture);
	}

	public class NSNull : NSObject {
		public static readonly NSNull Null = new ();

		NSNull () : base (NSObjectFlag.Empty) { }
	}

	public class NSArray : NSObject {
		internal readonly object [] Items;

		internal NSArray (IEnumerable<object> items) : base (NSObjectFlag.Empty) => Items = items.ToArray ();

		public static NSArray FromStrings (params string [] items) => new (items.Select (s => new NSString (s)));

		public static NSArray FromNSObjects (params NSObject [] items) => new (items.Select (o => Runtime.Resolve (o.Handle)));

		public static T [] ArrayFromHandle<T> (IntPtr handle) where T : class, INativeObject =>
			(Runtime.Resolve (handle) as NSArray)?.Items.Select (o => Runtime.GetINativeObject<T> (Runtime.HandleOf (o), false)).ToArray ();

		public static string [] StringArrayFromHandle (IntPtr handle) => (Runtime.Resolve (handle) as NSArray)?.Items.Select (o => o.ToString ()).ToArray ();
	}

	public class NSSet : NSObject {
		internal readonly object [] Items;

		internal NSSet (IEnumerable<object> items) : base (NSObjectFlag.Empty) => Items = items.Distinct ().ToArray ();

		public nuint Count => (nuint) Items.Length;

		public bool Contains (INativeObject obj) => Items.Contains (Runtime.Resolve (obj.Handle));
	}

	public class NSDictionary : NSObject {
		readonly Dictionary<object, object> store;

		internal NSDictionary (IEnumerable<KeyValuePair<object, object>> pairs) : base (NSObjectFlag.Empty) => store = new (pairs);

		protected NSDictionary (IEnumerable<INativeObject> keys, IEnumerable<INativeObject> values)
			: this (keys.Zip (values, (k, v) => KeyValuePair.Create (Runtime.Resolve (k.Handle), Runtime.Resolve (v.Handle)))) { }

		protected internal NSDictionary (IntPtr handle) : base (handle) { }

		/// <summary>The entries of the native dictionary behind this object's handle.</summary>
		internal Dictionary<object, object> Store => ((NSDictionary) Runtime.Resolve (Handle)).store;

		public static NSDictionary FromObjectsAndKeys (NSObject [] objects, NSObject [] keys) => new (keys, objects);

		public nuint Count => (nuint) Store.Count;

		public NSObject [] Keys => Store.Keys.Select (k => Runtime.GetNSObject (Runtime.HandleOf (k))).ToArray ();

		public NSObject this [NSObject key] => Runtime.GetNSObject (Runtime.HandleOf (Store.GetValueOrDefault (Runtime.Resolve (key.Handle))));

		public NSObject this [string key] => this [new NSString (key)];
	}

	public sealed class NSDictionary<TKey, TValue> : NSDictionary where TKey : class, INativeObject where TValue : class, INativeObject {
		public NSDictionary (TKey [] keys, TValue [] values) : base (keys, values) { }

		NSDictionary (IntPtr handle) : base (handle) { }

		public TValue this [TKey key] => Runtime.GetINativeObject<TValue> (Runtime.HandleOf (Store.GetValueOrDefault (Runtime.Resolve (key.Handle))), false);

		public new TKey [] Keys => Store.Keys.Select (k => Runtime.GetINativeObject<TKey> (Runtime.HandleOf (k), false)).ToArray ();
	}

	public class NSUrl : NSObject {
		public NSUrl (string urlString) : base (NSObjectFlag.Empty) => AbsoluteString = urlString;

		public string AbsoluteString { get; }

		public override string ToString () => AbsoluteString;
	}

	public class NSData : NSObject {
		readonly byte [] bytes;

		internal NSData (byte [] bytes) : base (NSObjectFlag.Empty) => this.bytes = bytes;

		public byte [] ToArray () => (byte []) bytes.Clone ();

		public override string ToString () => Encoding.UTF8.GetString (bytes);
	}

	public class NSUrlRequest : NSObject {
		internal NSUrlRequest (NSUrl url, string method, NSDictionary headers, NSData body) : base (NSObjectFlag.Empty)
		{
			Url = url;
			HttpMethod = method;
			Headers = headers;
			Body = body;
		}

		public NSUrl Url { get; }
		public string HttpMethod { get; }
		public NSDictionary Headers { get; }
		public NSData Body { get; }
	}

	public class NSDate : NSObject {
		readonly DateTime value;

		NSDate (DateTime value) : base (NSObjectFlag.Empty) => this.value = value.ToUniversalTime ();

		public static explicit operator DateTime (NSDate date) => date.value;
		public static explicit operator NSDate (DateTime date) => new (date);
	}

	public class NSError : NSObject {
		public NSError (NSString domain, nint code, NSDictionary userInfo) : base (NSObjectFlag.Empty)
		{
			Domain = domain.ToString ();
			Code = code;
			UserInfo = userInfo;
		}

		public string Domain { get; }
		public nint Code { get; }
		public NSDictionary UserInfo { get; }
		public string LocalizedDescription => UserInfo? ["NSLocalizedDescription"]?.ToString () ?? $"The operation couldn’t be completed. ({Domain} error {Code}.)";

		public override string ToString () => LocalizedDescription;
	}

	/// <summary>A keyed coder: encoders write values under keys, decoders read them back.</summary>
	public class NSCoder : NSObject {
		readonly Dictionary<string, object> values = new ();

		public NSCoder () : base (NSObjectFlag.Empty) { }

		internal object this [string key] {
			get => values.GetValueOrDefault (key);
			set => values [key] = value;
		}
	}

	public sealed class NSZone : INativeObject {
		public static readonly NSZone Default = new ();

		public IntPtr Handle => IntPtr.Zero;
	}
}

namespace UIKit {
	using Foundation;

	public class UIViewController : NSObject {
		public UIViewController () : base (NSObjectFlag.Empty) { }
	}
}

namespace CoreGraphics {
	static class Namespace { }
}
