/*
 * Cdecl confirm-box callback whose bool return marshals as a single byte to the native caller.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal delegate bool wkeConfirmBoxCallback(IntPtr webView, IntPtr param, IntPtr msg);
}
