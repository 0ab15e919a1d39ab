/*
 * Cdecl callback for the end of a page load; result reports succeeded, failed or canceled, and
 * failedReason is a native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void wkeLoadingFinishCallback(IntPtr webView, IntPtr param, IntPtr url,wkeLoadingResult result, IntPtr failedReason);
  public enum wkeLoadingResult
  {
    SUCCEEDED = 0,
    FAILED = 1,
    CANCELED = 2
  }
}
