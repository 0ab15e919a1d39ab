/*
 * Sequential record of four 32-bit integers, 16 bytes in the order x, y, w, h.
 */
using System;
using System.Runtime.InteropServices;

namespace BelbeLia
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct wkeRect
    {
        public Int32 x;
        public Int32 y;
        public Int32 w;
        public Int32 h;
    }
}
