/*
 * Cdecl callback for a new-view request that returns a pointer-sized value to the native caller.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate IntPtr wkeCreateViewCallback(IntPtr webView, IntPtr param, IntPtr info);
}
