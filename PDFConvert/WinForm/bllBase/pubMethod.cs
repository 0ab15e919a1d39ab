using System;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class pubMethod
    {
        /// <summary>
        /// 取字符串前 length 个显示宽度（汉字等宽字符算 2）
        /// </summary>
        public static string GetFirstString(string stringToSub, int length)
        {
            StringBuilder sb = new StringBuilder();
            int width = 0;
            foreach (char c in stringToSub)
            {
                width += c > 0xFF ? 2 : 1;
                if (width > length)
                {
                    break;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 过长的路径只显示盘符和末尾部分
        /// </summary>
        public static string GetShortName(string path)
        {
            if (path.Length <= 40)
            {
                return path;
            }
            return path.Substring(0, 3) + "..." + path.Substring(path.Length - 34);
        }

        /// <summary>
        /// 下载的文件设为普通属性（去掉只读、隐藏）
        /// </summary>
        public static void SetFileAttributes(string fileName)
        {
            File.SetAttributes(fileName, FileAttributes.Normal);
        }

        /// <summary>
        /// 下载的安装包运行前检查其数字签名（Authenticode, WinVerifyTrust）；没有有效签名时抛出 SecurityException。
        /// 没有 wintrust 时（如 Mono）任何文件都不算可信
        /// </summary>
        public static void CheckSignature(string fileName)
        {
            WINTRUST_FILE_INFO info = new WINTRUST_FILE_INFO { cbStruct = Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)), pcwszFilePath = fileName };
            IntPtr pInfo = Marshal.AllocHGlobal(info.cbStruct);
            Marshal.StructureToPtr(info, pInfo, false);
            WINTRUST_DATA data = new WINTRUST_DATA { cbStruct = Marshal.SizeOf(typeof(WINTRUST_DATA)), dwUIChoice = 2, dwUnionChoice = 1, pFile = pInfo };
            int result = -1;
            try
            {
                result = WinVerifyTrust(IntPtr.Zero, new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"), ref data);
            }
            catch
            {
            }
            finally
            {
                Marshal.DestroyStructure(pInfo, typeof(WINTRUST_FILE_INFO));
                Marshal.FreeHGlobal(pInfo);
            }
            if (result != 0)
            {
                throw new SecurityException("安装包没有有效的数字签名：" + fileName);
            }
        }

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, ref WINTRUST_DATA pWVTData);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINTRUST_FILE_INFO
        {
            public int cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WINTRUST_DATA
        {
            public int cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public int dwUIChoice;
            public int fdwRevocationChecks;
            public int dwUnionChoice;
            public IntPtr pFile;
            public int dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public int dwProvFlags;
            public int dwUIContext;
            public IntPtr pSignatureSettings;
        }

        /// <summary>
        /// 获取服务器返回的数据(特定的数据格式:key,value)
        /// </summary>
        /// <param name="sRemoteStr">远程字符串(JSON格式)</param>
        /// <param name="sStr">要分析的字符串(Key:如 how,url,version,file ..</param>
        /// <param name="sKeywordType">查找的Key是数值类型("num")还是字符串(引号中的一串字符)</param>
        public static string remoteInfoSplit(string sRemoteStr, string sStr, string sKeywordType)
        {
            int junpLen;
            if (sKeywordType == "string")
            {
                junpLen = 3;
            }
            else
            {
                junpLen = 2;
            }

            string newremoteStr = sRemoteStr.Substring(sRemoteStr.IndexOf(sStr));

            newremoteStr = newremoteStr.Substring(sStr.Length + junpLen, newremoteStr.IndexOf('}') - (sStr.Length + junpLen) - 1);
            int pos;
            if (sKeywordType == "string")
            {
                pos = newremoteStr.IndexOf('\"');
            }
            else
            {
                pos = newremoteStr.IndexOf(',');
            }

            if (pos > 0)
            {
                newremoteStr = newremoteStr.Substring(0, pos);
            }

            return newremoteStr;
        }

        /// <summary>
        /// 第一块有物理地址的网卡的 MAC 地址
        /// </summary>
        public static string macAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string mac = nic.GetPhysicalAddress().ToString();
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                {
                    return mac;
                }
            }
            return "";
        }

        /// <summary>
        /// CPU 序列号（WMI Win32_Processor.ProcessorId）；没有 WMI 时（如 Mono）为 ""
        /// </summary>
        public static string cpuSeries()
        {
            string id = "";
            try
            {
                foreach (ManagementObject mo in new ManagementClass("Win32_Processor").GetInstances())
                {
                    id = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch
            {
            }
            return id;
        }
    }
}
