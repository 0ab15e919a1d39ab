/*
 * Gives the status bar a view model (skipped in the designer) that supplies the version text and
 * the commands for the view. Each command property builds a new command object on every read. The
 * link command maps a short key to an address and opens it through the shell, retrying with
 * Internet Explorer if that fails.
 */
using ValdeLia.Dialogs;
using ValdeLia.Utility;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Http;
using System.Windows .Controls ;
using System.Windows.Input;
using System.Windows.Threading;
using static ValdeLia.Utility.Transffer;

namespace ValdeLia.UserControls
{
    /// <summary>
    /// Statusbar.xaml 的交互逻辑
    /// </summary>
    public partial class Statusbar : UserControl
    {
        public Statusbar()
        {
            InitializeComponent();
            if (!DesignerProperties.GetIsInDesignMode(this))  this.DataContext =new StatusbarViewModel();
        }
    }

    public class StatusbarViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts from PROVERSTR, imported statically from Transffer.
        /// </summary>
        string _Version = PROVERSTR;
        public string softVersion
        {
            set
            {
                _Version = value;
                OnPropertyChanged("softVersion");
            }
            get
            {
                return _Version;
            }
        }

        public StatusbarViewModel()
        {
        }
        /// <summary>
        /// The command parameter is the key passed to visitHttpAddress.
        /// </summary>
        public ICommand CustomerService => new Commands<string>(visitHttpAddress);
        public ICommand CheckedUpdata => new Commands(() => {
             WinTips.OkCancel("当前已是最新版！", "","Info", "检查更新");
        });
        public ICommand GetWechat => new Commands(() =>
        {
            WinWeChat win = new WinWeChat();
            win.ShowDialog();
        });

        /// <summary>
        /// 访问网址
        /// </summary>
        /// <param name="httpType"></param>
        void visitHttpAddress(string httpType)
        {

            // Kept for a null or unmatched key, since no case changes it.
            var httpAddress = "https://www.vendor.example/";

            bool isQQ = false;
            switch (httpType)
            {
                case "QQ":
                    httpAddress = $"tencent://message/?uin={KFQQ}";
                    isQQ = true;
                    break;
                case "JC":
                    httpAddress = "https://www.vendor.example/pdfzhuanhuan/jiaocheng";
                    break;
                case "OCR":
                    // An empty OCRURL leaves the home page in place.
                    if (OCRURL.Length > 0) httpAddress = OCRURL;
                    break;
                case "KF":
                    httpAddress = "https://www.vendor.example/pdfzhuanhuan";
                    break;
            }


            try
            {
                System.Diagnostics.Process.Start(httpAddress);
            }
            catch
            {
                // For QQ, a web address for the same KFQQ replaces the protocol link; a second
                // failure is not caught.
                if (isQQ) httpAddress = $"http://wpa.qq.com/msgrd?uin={KFQQ}";
                System.Diagnostics.Process.Start("iexplore.exe", httpAddress);
            }
        }
    }
}
