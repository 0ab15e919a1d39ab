/*
 * Cdecl signature the native engine calls to show an alert message.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void wkeAlertBoxCallback(IntPtr webView, IntPtr param, IntPtr msg);
}
