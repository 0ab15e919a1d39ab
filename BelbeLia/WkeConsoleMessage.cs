/*
 * Sequential layout of a native console message, where message and url are raw pointers the
 * receiver must read itself.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [StructLayout(LayoutKind.Sequential)]
  internal struct wkeConsoleMessage
  {
    public wkeMessageSource source;
    public wkeMessageType type;
    public wkeMessageLevel level;
    public IntPtr message;
    public IntPtr url;
    public Int32 lineNumber;
  }
}
