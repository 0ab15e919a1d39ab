using System;
using System.Security.Cryptography;
using System.Text;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// 注册信息：机器码、注册码校验与保存
    /// </summary>
    public class reg
    {
        /// <summary>
        /// 本机机器码（由网卡地址和CPU序列号得出）
        /// </summary>
        public string machine_code
        {
            get { return Hex(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(pubMethod.macAddress() + "|" + pubMethod.cpuSeries())), 16); }
        }

        /// <summary>
        /// 已保存的注册码是否与本机相符
        /// </summary>
        public bool Is_Reg()
        {
            return ini_config.read_ini("RegCode", "App") == get_reg_code(machine_code);
        }

        /// <summary>
        /// 由机器码计算注册码；厂商的算法和密钥不在本源码中，返回 null，任何输入都不相等
        /// </summary>
        public string get_reg_code(string machine)
        {
            return null;
        }

        /// <summary>
        /// 保存注册码，返回是否保存成功
        /// </summary>
        public bool write_reg_code(string code)
        {
            try
            {
                new ini_config("config.ini").write_ini("RegCode", code, "App");
            }
            catch
            {
                return false;
            }
            return ini_config.read_ini("RegCode", "App") == code;
        }

        private static string Hex(byte[] data, int length)
        {
            return BitConverter.ToString(data).Replace("-", "").Substring(0, length);
        }
    }
}
