using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void wkeConfirmBoxCallback(IntPtr webView, IntPtr param, IntPtr msg);
}
