/*
 * Bit flags for keyboard events; the values combine with bitwise OR.
 */
using System;

namespace BelbeLia
{
  [Flags]
  internal enum wkeKeyFlags : uint
  {
    WKE_EXTENDED = 0x100,
    WKE_REPEAT = 0x4000
  }
}
