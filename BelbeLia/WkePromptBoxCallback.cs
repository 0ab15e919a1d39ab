/*
 * Cdecl prompt callback with message, default text and result, all passed as native pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void wkePromptBoxCallback(IntPtr webView, IntPtr param, IntPtr msg,IntPtr defaultResult, IntPtr result);
}
