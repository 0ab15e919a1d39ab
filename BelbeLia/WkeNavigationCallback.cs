/*
 * Cdecl navigation callback and the navigation kinds it reports; wkeNewViewInfo also carries a
 * wkeNavigationType at offset 0.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void wkeNavigationCallback(IntPtr webView, IntPtr param, wkeNavigationType navigationType, IntPtr url);
  public enum wkeNavigationType
  {
    LINKCLICK = 0,
    FORMSUBMITTE = 1,
    BACKFORWARD = 2,
    RELOAD = 3,
    FORMRESUBMITT = 4,
    OTHER = 5
  }
}
