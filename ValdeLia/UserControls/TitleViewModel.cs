/*
 * Holds the title bar's bindable state and commands: which of the user, login and buy buttons
 * show, their labels and styles, and the maximise button's style. State is read from the static
 * Transffer flags and recomputed by UserStyleSwitch whenever login, logout or purchase changes it.
 * The constructor subscribes to the shared ActionPublisher, so other parts of the program can ask
 * it to prompt for login or purchase, or to show trial and expiry notices; those prompts are
 * marshalled onto the window's dispatcher before any dialog opens. Login and purchase both go
 * through the same modal LoginForm.
 */
using ValdeLia.Dialogs;
using ValdeLia.Utility;
using System;
using System.Windows;
using System.Windows.Input;

namespace ValdeLia.UserControls
{
    public class TitleViewModel : ViewModelBase
    {
        private Window _win;

        #region 公共属性
        public String WinTitle { get; set; }

        private Style maxStyle;
        public Style MaxStyle
        {
            get { return maxStyle; }
            set
            {
                maxStyle = value; OnPropertyChanged("MaxStyle");
            }
        }
        #endregion

        #region 登录/注册属性
        private Visibility _LoginStatus;
        public Visibility LoginStatus
        {
            get { return _LoginStatus; }
            set { _LoginStatus = value; OnPropertyChanged("LoginStatus"); }
        }

        private Visibility _UserStatus;
        public Visibility UserStatus
        {
            get { return _UserStatus; }
            set { _UserStatus = value; OnPropertyChanged("UserStatus"); }
        }

        private Style _UserStyle;
        public Style UserStyle
        {
            get { return _UserStyle; }
            set { _UserStyle = value; OnPropertyChanged("UserStyle"); }
        }

        private String _UserName;

        public String UserName
        {
            get { return _UserName; }
            set { _UserName = value; OnPropertyChanged("UserName"); }
        }

        private Visibility _UserUpgradeStatus;
        public Visibility UserUpgradeStatus
        {
            get { return _UserUpgradeStatus; }
            set { _UserUpgradeStatus = value; OnPropertyChanged("UserUpgradeStatus"); }
        }

        private String _UserUpgradeHeader;

        public String UserUpgradeHeader
        {
            get { return _UserUpgradeHeader; }
            set { _UserUpgradeHeader = value; OnPropertyChanged("UserUpgradeHeader"); }
        }
        #endregion

        public TitleViewModel()
        {
        }

        /// <summary>
        /// Win must hold the styles winMaxBtn, winRestoreBtn and the user-button styles, since
        /// every FindResource call goes through it.
        /// </summary>
        public TitleViewModel(Window Win)
        {
            _win = Win;
            WinTitle = Transffer.FormTitle;
            MaxStyle = _win.FindResource("winMaxBtn") as Style;
            ActionPublisher.Singleton.LoginOrBuy += User_LoginOrBuy;
            ActionPublisher.Singleton.UserLoginSuc += UserLogin_Success;
            ActionPublisher.Singleton.UserBuySuc += UserBuy_Success;
            ActionPublisher.Singleton.LoginWinTip += UserNeedLoginTip;
            ActionPublisher.Singleton.BuyWinTip += UserNeedBuyTip;
            ActionPublisher.Singleton.OnTrialTip += OnTrialTip;
            ActionPublisher.Singleton.IsVIPExpire += VIPExpire;
            UserStyleSwitch();
            // Called only after VIPExpire has been added, so the expiry check runs once at
            // startup, together with any other handlers already on that delegate.
            ActionPublisher.Singleton.IsVIPExpire();
        }

        #region 窗口拖动/限制大小操作
        public ICommand ChangeWindow
        {
            // A fresh command is built on every read; the string parameter selects the action in
            // ChangeWindowState, and unknown values do nothing.
            get { return new Commands<String>(ChangeWindowState); }
        }

        /// <summary>
        /// 控制窗口按钮操作
        /// </summary>
        private void ChangeWindowState(String parameter)
        {
            switch (parameter)
            {
                case "Min":
                    _win.WindowState = WindowState.Minimized;
                    break;

                case "Change":
                    if (_win.WindowState == WindowState.Normal)
                    {
                        _win.WindowState = WindowState.Maximized;
                        MaxStyle = _win.FindResource("winRestoreBtn") as Style;
                    }
                    else
                    {
                        _win.WindowState = WindowState.Normal;
                        MaxStyle = _win.FindResource("winMaxBtn") as Style;
                    }
                    break;

                case "Close":
                    _win.Close();
                    // Shutdown follows Close so the application ends even if other windows are
                    // still open.
                    Application.Current.Shutdown();
                    break;
            }
        }

        #endregion
        private void OpenWCWeb()
        {
            // The WinForms Form is never shown; it only serves as the owner that CenterParent
            // positions against. ShowDialog blocks until the login form closes.
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            using (LoginForm login = new LoginForm()
            {
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent,
                Owner = form
            })
            {
                login.ShowDialog();
            }
        }
        #region 用户操作
        public ICommand UserAction
        {
            get { return new Commands<String>(UserActions); }
        }

        private void UserActions(String action)
        {
            // Login and UserUpgrade open the same login form; unknown actions are ignored.
            switch (action)
            {
                case "Login":
                    User_LoginOrBuy();
                    break;

                case "LoginOut":
                    User_LoginOut();
                    break;

                case "UserUpgrade":
                    User_LoginOrBuy();
                    break;

                case "UserInfo":
                    UserInfo();
                    break;
            }
        }

        private void User_LoginOrBuy()
        {
            OpenWCWeb();
        }

        private void User_LoginOut()
        {
            // Clears the login state first so that UserStyleSwitch then takes the logged-out
            // branch.
            Transffer.UnLogin();
            UserStyleSwitch();
        }

        /// <summary>
        /// 打开用户信息页
        /// </summary>
        private void UserInfo()
        {
            WinUserInfo win = new WinUserInfo();
            win.ShowDialog();
        }
        #endregion
        #region 登录状态切换
        /// <summary>
        /// 登录状态切换
        /// </summary>
        private void UserStyleSwitch()
        {
            // Three outcomes: with login disabled everything is hidden; logged out, the login and
            // buy buttons show; logged in, the user button shows with a style and upgrade button
            // chosen from Transffer's flags.
            if (Transffer.sm_bDologin)
            {
                if (Transffer.BoolLogin)
                {
                    LoginStatus = Visibility.Collapsed;
                    UserStatus = Visibility.Visible;

                    if (!String.IsNullOrEmpty(Transffer.UserInfo.u_name))
                    {
                        // Without a name the account id is shown instead.
                        UserName = Transffer.UserInfo.u_name.Substring(0, Transffer.UserInfo.u_name.Length);
                    }
                    else
                    {
                        UserName = Transffer.UserInfo.u_id;
                    }

                    // A login_method other than "1" to "4" leaves UserStyle as it was. QQ users
                    // get the same style whether or not sm_bReg is set.
                    switch (Transffer.UserInfo.login_method)
                    {
                        case "1":
                            //微信
                            if (Transffer.sm_bReg)
                            {
                                UserStyle = _win.FindResource("winVIPWxUserBtn") as Style;
                            }
                            else
                            {
                                UserStyle = _win.FindResource("winWxUserBtn") as Style;
                            }
                            break;

                        case "2":
                            //QQ
                            UserStyle = _win.FindResource("winQQUserBtn") as Style;
                            break;

                        case "3":
                            //手机
                            if (Transffer.sm_bReg)
                            {
                                UserStyle = _win.FindResource("winVIPPhoneUserBtn") as Style;
                            }
                            else
                            {
                                UserStyle = _win.FindResource("winPhoneUserBtn") as Style;
                            }
                            break;

                        case "4":
                            //邮箱
                            if (Transffer.sm_bReg)
                            {
                                UserStyle = _win.FindResource("winVIPMailUserBtn") as Style;
                            }
                            else
                            {
                                UserStyle = _win.FindResource("winMailUserBtn") as Style;
                            }
                            break;
                    }

                    // Upgrade button: hidden for free builds and permanent packages. Example:
                    // logged in by phone with sm_bReg set and a non-permanent package gives style
                    // winVIPPhoneUserBtn and the renewal header, with UserUpgradeStatus left at
                    // its previous value.
                    if (Transffer.sm_bFree)
                    {
                        UserUpgradeStatus = Visibility.Collapsed;
                    }
                    else
                    {
                        if (Transffer.sm_bReg)
                        {
                            if (Transffer.UserInfo.package_validity.Equals(Transffer.sm_PermanentVIP))
                            {
                                UserUpgradeStatus = Visibility.Collapsed;
                            }
                            else
                            {
                                UserUpgradeHeader = "会员续费";
                            }
                        }
                        else
                        {
                            UserUpgradeHeader = "购买会员";
                            UserUpgradeStatus = Visibility.Visible;
                        }
                    }
                }
                else
                {
                    UserUpgradeHeader = "购买会员";
                    UserStatus = Visibility.Collapsed;
                    LoginStatus = Visibility.Visible;
                    UserUpgradeStatus = Visibility.Visible;
                }
            }
            else
            {
                UserStatus = Visibility.Collapsed;
                LoginStatus = Visibility.Collapsed;
                UserUpgradeStatus = Visibility.Collapsed;
            }
        }
        #endregion
        #region 事件

        private void UserNeedLoginTip()
        {
            _win.Dispatcher.Invoke(new Action(() =>
            {
                // The check runs inside Invoke, on the UI thread, so a handler raised from any
                // thread can show the modal prompt; nothing happens unless login is required and
                // the user is logged out.
                if (Transffer.sm_bDologin && !Transffer.BoolLogin)
                {
                    if (WinTips.Ask("您还未登录！", "需要登录软件才能进行下一步操作！", "Question", "提示", "免费登录", "取消", true))
                    {
                        OpenWCWeb();
                    }
                }
            }));
        }

        private void UserNeedBuyTip()
        {
            _win.Dispatcher.Invoke(new Action(() =>
            {
                // Only logged-in users who are not members, in a build that is not free, are
                // asked; when Ask returns true the login form opens for purchase.
                if (Transffer.sm_bDologin && !Transffer.sm_bFree && Transffer.BoolLogin && !Transffer.sm_bReg)
                {
                    if (WinTips.Ask("您还未不是会员！", "会员才能进行导出无水印文件！", "Question", "提示", "购买会员", "加水印导出", true))
                    {
                        OpenWCWeb();
                    }
                }
            }));
        }

        private void UserLogin_Success()
        {
            // UserStyleSwitch reads UserInfo fields in its logged-in branch, so nothing is
            // refreshed while UserInfo is null.
            if (Transffer.UserInfo != null)
            {
                UserStyleSwitch();
            }
        }

        private void UserBuy_Success()
        {
            // Only a completed membership ends the trial and refreshes the buttons; otherwise the
            // event changes nothing.
            if (Transffer.sm_bReg)
            {
                //体验时间作废
                Transffer.SetOnTrial("0");
                UserStyleSwitch();
            }
        }

        private void OnTrialTip()
        {
            // Needs a paid build, remaining trial days above zero, unused_machine_code equal to
            // "0" and sm_bReg; unlike the login prompt, this test runs on the raising thread,
            // before Invoke.
            if (!Transffer.sm_bFree && (Transffer.OnTrialDays > 0) && Transffer.UserInfo.unused_machine_code == "0" && Transffer.sm_bReg)
            {
                _win.Dispatcher.Invoke(new Action(() =>
                {
                    // The trial flag is set to "1" before the top-most notice opens.
                    Transffer.SetOnTrial("1");
                    UserTips utis = new UserTips(Transffer.sm_vOnTrial);
                    WpfTopMostHelper wth = new WpfTopMostHelper();
                    wth.ShowDialogTopMost(utis, true);
                }));
            }
        }

        private void VIPExpire()
        {
            // Counterpart of OnTrialTip for non-members: OnTrialDays of 0 or more qualifies, so
            // with 0 days, sm_bReg unset and a paid build, only this notice shows. It uses the
            // same message and leaves the trial flag unchanged.
            if (Transffer.UserInfo != null && !Transffer.sm_bFree && Transffer.OnTrialDays >= 0 && !Transffer.sm_bReg)
            {
                _win.Dispatcher.Invoke(new Action(() =>
                {
                    UserTips utis = new UserTips(Transffer.sm_vOnTrial);
                    WpfTopMostHelper wth = new WpfTopMostHelper();
                    wth.ShowDialogTopMost(utis, true);
                }));
            }
        }
        #endregion
    }
}
