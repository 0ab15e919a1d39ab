/*
 * Proxy setting passed by value: a type, a port, and host, user and password held in fixed inline
 * character buffers of 100, 50 and 50.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  public struct wkeProxy
  {
    public wkeProxyType Type;
    [MarshalAs(UnmanagedType.ByValTStr,SizeConst = 100)]
    public string HostName;
    public ushort Port;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
    public string UserName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
    public string Password;
  }

  /// <summary>
  /// NONE is 0, so a zeroed wkeProxy reads as no proxy.
  /// </summary>
  public enum wkeProxyType
  {
    NONE = 0,
    HTTP = 1,
    SOCKS4 = 2,
    SOCKS4A = 3,
    SOCKS5 = 4,
    SOCKS5HOSTNAME = 5
  }
}
