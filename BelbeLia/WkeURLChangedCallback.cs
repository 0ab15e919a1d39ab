/*
 * Cdecl callback receiving a native pointer to the new URL.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void wkeURLChangedCallback(IntPtr webView, IntPtr param, IntPtr url);
}
