/*
 * Native-memory helpers: reading a zero-terminated byte string as UTF-8, splitting a 32-bit value
 * into 16-bit halves, and building or freeing a small executable stub that forwards to a managed
 * delegate. DelegateToJsFastCall and FreeJsFastCall work as a pair, so each stub returned should
 * go to FreeJsFastCall once it is no longer called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace BelbeLia
{
  class Help
  {
    [DllImport("kernel32.dll")]
    private static extern Int32 lstrlenA(IntPtr lpString);

    private const int MEM_COMMIT = 0x1000;
    private const int MEM_RESERVE = 0x2000;
    private const int PAGE_EXECUTE_READWRITE = 0x40;
    private const int MEM_RELEASE = 0x8000;

    [DllImport("kernel32.dll")]
    private static extern IntPtr VirtualAlloc(int lpAddress, int dwSize, int flAllocationType, int flProtect);

    [DllImport("kernel32.dll")]
    private static extern int VirtualFree(IntPtr lpAddress, int dwSize, int dwFreeType);

    public static string PtrToStringUTF8(IntPtr StrPtr)
    {
      if(StrPtr==IntPtr.Zero)
      {
        return null;
      }
      // lstrlenA counts bytes up to the first zero byte, so multi-byte UTF-8 characters are
      // measured in bytes, and decoding covers exactly len bytes.
      Int32 len = lstrlenA(StrPtr);
      byte[] buff = new byte[len + 1];
      Marshal.Copy(StrPtr, buff, 0, len);
      return Encoding.UTF8.GetString(buff, 0, len);
    }
    /// <summary>
    /// For 0x00030002, HiWord gives 3 and LoWord gives 2.
    /// </summary>
    public static int HiWord(int dword)
    {
      return dword >> 16;
    }
    public static int LoWord(int dword)
    {
      return dword & 0xffff;
    }

    public static IntPtr DelegateToJsFastCall(Delegate d)
    {
      // The stub embeds this address, so the delegate must stay referenced for as long as the stub
      // may be called.
      IntPtr ptr = Marshal.GetFunctionPointerForDelegate(d);

      IntPtr ret = VirtualAlloc(0, 13, MEM_COMMIT | MEM_RESERVE, PAGE_EXECUTE_READWRITE);

      List<byte> bytes = new List<byte>();
      bytes.AddRange(new byte[] { 0x55, 0x8b, 0xec });
      bytes.Add(0xb8);
      // The delegate's address goes in as 4 bytes between a fixed 4-byte prefix and a 5-byte
      // suffix, giving the 3+1+4+5 = 13 bytes allocated above.
      bytes.AddRange(BitConverter.GetBytes(ptr.ToInt32()));
      bytes.AddRange(new byte[] {0x51,0xff,0xd0, 0xc9, 0xc3 });
      Marshal.Copy(bytes.ToArray(), 0, ret, 13);
      return ret;
    }

    public static void FreeJsFastCall(IntPtr fastCall)
    {
      // With MEM_RELEASE the size must be 0, and the whole region VirtualAlloc reserved is freed.
      VirtualFree(fastCall,0, MEM_RELEASE);
    }
  }
}
