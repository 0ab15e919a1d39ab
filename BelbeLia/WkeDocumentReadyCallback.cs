/*
 * Cdecl document-ready callback, plus the sequential struct it receives by reference, which holds
 * a URL pointer and two script-state pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void wkeDocumentReadyCallback(IntPtr webView, IntPtr param, ref wkeDocumentReadyInfo info);
  [StructLayout(LayoutKind.Sequential)]
  internal struct wkeDocumentReadyInfo
  {
    public IntPtr url;
    public IntPtr frameJSState;
    public IntPtr mainFrameJSState;
  }
}
