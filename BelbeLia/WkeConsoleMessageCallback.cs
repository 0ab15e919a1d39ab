/*
 * Cdecl console callback, with the message struct passed by reference from native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void wkeConsoleMessageCallback(IntPtr webView, IntPtr param, ref wkeConsoleMessage message);
}
