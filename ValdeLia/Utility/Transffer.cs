/*
 * Program and account state shared by the title bar, the status bar and the pages. Init sets the
 * program's own values (title, version, machine id); LoadInfo reads the signed-in account and the
 * trial flag from User.ini beside the exe, which Login, UnLogin and SetOnTrial write. Membership
 * (sm_bReg) comes only from the vendor's account service, which this program does not reach, so it
 * stays false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValdeLia.Utility
{
    /// <summary>
    /// 登录账户的信息
    /// </summary>
    public class UserInfos
    {
        public string u_name = "";
        public string u_id = "";
        /// <summary>
        /// 会员生效日期, "0" 为从未开通
        /// </summary>
        public string start_date = "0";
        /// <summary>
        /// 会员有效期, "0" 或 "" 为无套餐
        /// </summary>
        public string package_validity = "0";
        /// <summary>
        /// 登录方式: "1" 微信, "2" QQ, "3" 手机, "4" 邮箱
        /// </summary>
        public string login_method = "";
        public string unused_machine_code = "0";
    }

    public static class Transffer
    {
        public static readonly string InfoPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "User.ini");

        public static string FormTitle = "PDF转换器";
        /// <summary>
        /// 版本 (与 WinForms 程序相同)
        /// </summary>
        public static string PROVERSTR = "V3.0.0.0";
        public static string KFQQ = "";
        public static string OCRURL = "";
        public static string LogURL = "";
        public static string TempDirName = "";
        public static string sm_vFrom = "";
        public static string sm_vMacId = "";
        public static string sm_vRegId = "";
        /// <summary>
        /// 永久会员的有效期文字
        /// </summary>
        public static string sm_PermanentVIP = "永久";
        public static string sm_vOnTrial = "";
        /// <summary>
        /// 剩余体验天数; -1 为没有体验
        /// </summary>
        public static int OnTrialDays = -1;

        /// <summary>
        /// 需要登录才能转换
        /// </summary>
        public static bool sm_bDologin = true;
        /// <summary>
        /// 免费版 (无购买)
        /// </summary>
        public static bool sm_bFree = false;
        /// <summary>
        /// 会员
        /// </summary>
        public static bool sm_bReg = false;
        public static bool BoolLogin = false;
        public static UserInfos UserInfo;

        /// <summary>
        /// 程序自身的信息
        /// </summary>
        public static void Init()
        {
            sm_vMacId = Environment.MachineName;
            TempDirName = Path.Combine(Path.GetTempPath(), "PDFConvert");
        }

        /// <summary>
        /// 读入上次登录的账户
        /// </summary>
        public static void LoadInfo()
        {
            Dictionary<string, string> values = ReadInfo();
            string value;
            if (values.TryGetValue("u_id", out value) && value != "")
            {
                UserInfo = new UserInfos
                {
                    u_name = Get(values, "u_name"),
                    u_id = value,
                    login_method = Get(values, "login_method")
                };
                BoolLogin = true;
            }
        }

        /// <summary>
        /// 登录成功: 记下账户
        /// </summary>
        public static void Login(UserInfos info)
        {
            UserInfo = info;
            BoolLogin = true;
            WriteInfo("u_name", info.u_name);
            WriteInfo("u_id", info.u_id);
            WriteInfo("login_method", info.login_method);
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public static void UnLogin()
        {
            UserInfo = null;
            BoolLogin = false;
            sm_bReg = false;
            WriteInfo("u_name", "");
            WriteInfo("u_id", "");
            WriteInfo("login_method", "");
        }

        /// <summary>
        /// 体验标记: "1" 体验中, "0" 体验作废
        /// </summary>
        public static void SetOnTrial(string onTrial)
        {
            WriteInfo("OnTrial", onTrial);
        }

        private static string Get(Dictionary<string, string> values, string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        private static Dictionary<string, string> ReadInfo()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(InfoPath))
            {
                foreach (string line in File.ReadAllLines(InfoPath))
                {
                    int index = line.IndexOf('=');
                    if (index > 0)
                    {
                        values[line.Substring(0, index)] = line.Substring(index + 1);
                    }
                }
            }
            return values;
        }

        private static void WriteInfo(string key, string value)
        {
            Dictionary<string, string> values = ReadInfo();
            values[key] = value;
            File.WriteAllLines(InfoPath, new string[] { "[User]" }.Concat(values.Select(pair => pair.Key + "=" + pair.Value)));
        }
    }
}
