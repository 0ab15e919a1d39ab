/*
 * Fixed 36-byte layout for a new-window request: the navigation kind, URL and target pointers, the
 * requested geometry, then one-byte visibility flags.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  [StructLayout(LayoutKind.Explicit, Size = 36)]
  internal struct wkeNewViewInfo
  {
    [FieldOffset(0)]
    public wkeNavigationType navigationType;
    /// <summary>
    /// The pointer fields at offsets 4 and 8 get 4 bytes each, which matches 32-bit pointers.
    /// </summary>
    [FieldOffset(4)]
    public IntPtr url;

    [FieldOffset(8)]
    public IntPtr target;

    [FieldOffset(12)]
    public Int32 x;
    [FieldOffset(16)]
    public Int32 y;
    [FieldOffset(20)]
    public Int32 width;
    [FieldOffset(24)]
    public Int32 height;

    /// <summary>
    /// Each flag takes one byte at offsets 28 to 34, and byte 35 pads up to the declared size of
    /// 36.
    /// </summary>
    [FieldOffset(28)]
    public Byte menuBarVisible;
    [FieldOffset(29)]
    public Byte statusBarVisible;
    [FieldOffset(30)]
    public Byte toolBarVisible;
    [FieldOffset(31)]
    public Byte locationBarVisible;
    [FieldOffset(32)]
    public Byte scrollbarsVisible;
    [FieldOffset(33)]
    public Byte resizable;
    [FieldOffset(34)]
    public Byte fullscreen;
  }
}
