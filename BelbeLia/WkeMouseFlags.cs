/*
 * Mouse button and modifier bits, each a distinct power of two, so they combine.
 */
using System;

namespace BelbeLia
{
  [Flags]
  internal enum wkeMouseFlags : uint
  {
    WKE_LBUTTON = 0x01,
    WKE_RBUTTON = 0x02,
    WKE_SHIFT = 0x04,
    WKE_CONTROL = 0x08,
    WKE_MBUTTON = 0x10
  }
}
