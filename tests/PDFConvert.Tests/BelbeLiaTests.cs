using System;
using System.Runtime.InteropServices;
using BelbeLia;
using Xunit;

namespace PDFConvert.Tests
{
    public class BelbeLiaTests
    {
        [Fact]
        public void SettingsWithProxyMarshalToTheNativeLayout()
        {
            var settings = new wkeSettings
            {
                Proxy = new wkeProxy { Type = wkeProxyType.HTTP, HostName = "127.0.0.1", Port = 8080 },
                Mask = wkeSettingMask.PROXY
            };
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(wkeSettings)));
            try
            {
                Marshal.StructureToPtr(settings, ptr, false);
                var back = (wkeSettings)Marshal.PtrToStructure(ptr, typeof(wkeSettings));
                Assert.Equal("127.0.0.1", back.Proxy.HostName);
                Assert.Equal((ushort)8080, back.Proxy.Port);
                Assert.Equal(wkeSettingMask.PROXY, back.Mask);
            }
            finally { Marshal.FreeHGlobal(ptr); }
        }
    }
}
