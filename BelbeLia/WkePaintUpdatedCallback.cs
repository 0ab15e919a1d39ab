/*
 * Cdecl callback giving a device context and the updated area as x, y, cx and cy.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void wkePaintUpdatedCallback(IntPtr webView, IntPtr param, IntPtr hdc, Int32 x,Int32 y,Int32 cx,Int32 cy);
}
