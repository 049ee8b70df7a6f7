using System;

using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.Optimizable)]
	internal static class Libraries {
		public static class __Internal {
			public static readonly IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
}
