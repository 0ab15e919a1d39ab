/*
 * Cdecl callback receiving a native pointer to the new page title.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void wkeTitleChangedCallback(IntPtr webView, IntPtr param, IntPtr title);
}
