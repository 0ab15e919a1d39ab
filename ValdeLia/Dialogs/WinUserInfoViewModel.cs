/*
 * Builds the text and visibility values for the user-information dialog from the values in
 * UserInfo, once, in the constructor. Each property stores its value and then raises
 * OnPropertyChanged with its own name, so bound controls refresh. UserInfo is not read again after
 * construction, so a new instance is needed to show changed account data.
 */
using ValdeLia.Utility;
using static ValdeLia.Utility.Transffer;
using System;
using System.Windows;

namespace ValdeLia.Dialogs
{
    /// <summary>
    /// “用户信息”页面 数据关联对象
    /// </summary>
    public class WinUserInfoViewModel : ViewModelBase
    {
        #region 带通知属性
        private string _UserName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                // The notification is raised on every set, even when the value is unchanged,
                // because no equality check is made.
                OnPropertyChanged(nameof(UserName));
            }
        }
        private string _UserID;
        /// <summary>
        /// 用户识别码
        /// </summary>
        public string UserID
        {
            get { return _UserID; }
            set
            {
                _UserID = value;
                OnPropertyChanged(nameof(UserID));
            }
        }
        private string _Start_Date;
        /// <summary>
        /// 账户生效日期
        /// </summary>
        public string Start_Date
        {
            get { return _Start_Date; }
            set
            {
                _Start_Date = value;
                OnPropertyChanged(nameof(Start_Date));
            }
        }
        /// <summary>
        /// Visibility.Visible is the enum's default value, so this field starts as Visible, and the
        /// constructor only ever collapses it.
        /// </summary>
        private Visibility _Start_DateVisi;
        /// <summary>
        /// 账户生效日期是否可见
        /// </summary>
        public Visibility Start_DateVisi
        {
            get { return _Start_DateVisi; }
            set
            {
                _Start_DateVisi = value;
                OnPropertyChanged(nameof(Start_DateVisi));
            }
        }
        private string _Validity_Date;
        /// <summary>
        /// 套餐有效日期
        /// </summary>
        public string Validity_Date
        {
            get { return _Validity_Date; }
            set
            {
                _Validity_Date = value;
                OnPropertyChanged(nameof(Validity_Date));
            }
        }
        private Visibility _Validity_DateVisi;
        /// <summary>
        /// 套餐有效日期是否可见
        /// </summary>
        public Visibility Validity_DateVisi
        {
            get { return _Validity_DateVisi; }
            set
            {
                _Validity_DateVisi = value;
                OnPropertyChanged(nameof(Validity_DateVisi));
            }
        }
        private string _UserUpgrade;
        /// <summary>
        /// 用户升级
        /// </summary>
        public string UserUpgrade
        {
            get { return _UserUpgrade; }
            set
            {
                _UserUpgrade = value;
                OnPropertyChanged(nameof(UserUpgrade));
            }
        }
        private Visibility _UserUpgradeVisi;
        /// <summary>
        /// 用户升级链接是否可见
        /// </summary>
        public Visibility UserUpgradeVisi
        {
            get { return _UserUpgradeVisi; }
            set
            {
                _UserUpgradeVisi = value;
                OnPropertyChanged(nameof(UserUpgradeVisi));
            }
        }
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        public WinUserInfoViewModel()
        {
            UserName = UserInfo.u_name;
            UserID = UserInfo.u_id;
            // The label prefix is added here, so Start_Date holds display text rather than a bare
            // date.
            Start_Date = "生效日期：" + UserInfo.start_date;
            // These two are set explicitly before the branch, and the branch may then collapse the
            // upgrade link.
            Validity_DateVisi = Visibility.Visible;
            UserUpgradeVisi = Visibility.Visible;
            // Any value other than "0" or the empty string counts as an active package. For
            // example, "0" takes the else branch: the start date is hidden, the upgrade text
            // becomes "开通会员" and the validity reads "无可用套餐".
            if (UserInfo.package_validity != "0" && UserInfo.package_validity != "")
            {
                Validity_Date = "有效期至：" + UserInfo.package_validity;
                UserUpgrade = "会员续费";
                // For the sm_PermanentVIP value, the validity text still shows, but the renewal
                // link is collapsed.
                if (UserInfo.package_validity.Equals(sm_PermanentVIP))
                {
                    UserUpgradeVisi = Visibility.Collapsed;
                }
            }
            else
            {
                Start_DateVisi = Visibility.Collapsed;
                UserUpgrade = "开通会员";
                Validity_Date = "无可用套餐";
            }

        }
    }
}
