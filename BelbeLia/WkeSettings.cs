/*
 * Engine settings; Mask holds PROXY and COOKIE_FILE_PATH bits named after the two fields, and
 * setting both gives 3.
 */
using System;
using System.Runtime.InteropServices;


namespace BelbeLia
{
  [Flags]
  public enum wkeSettingMask
  {
    PROXY = 1,
    COOKIE_FILE_PATH = 2
  }
  public struct wkeSettings
  {
    public wkeProxy Proxy;

    [MarshalAs(UnmanagedType.ByValTStr,SizeConst= 1024)]
    public string CookieFilePath;

    public wkeSettingMask Mask;
  }
}
