/*
 * Main window that picks the conversion type and hosts the page doing the work. Four expanders act
 * as an accordion. Selecting an item in one of their lists parses the item's Tag into a
 * ConvertFormat, fetches that page from FileConvertChannel and shows it in the frame. The add,
 * clear and start buttons forward to that page, and the output mode is stored in SystemInfos as
 * "0" or "1". The channel's start and end events lock and unlock the controls while a conversion
 * runs, and its dialog events show or hide a dark overlay.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using ValdeLia.Utility;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    /// <summary>
    /// WinMain.xaml 的交互逻辑
    /// </summary>
    public partial class WinMain : Window
    {
        /// <summary>
        /// Stays false until Loaded, so expansions made by InitUI do not trigger the accordion
        /// logic.
        /// </summary>
        private bool m_IsLoaded;
        /// <summary>
        /// Set by the first selection, which Loaded forces by selecting lstPdf2Word, so the toolbar
        /// buttons have a page to forward to.
        /// </summary>
        private PageFileList m_CurrentPage;
        /// <summary>
        /// Re-selected when the user tries to switch type during a conversion, so the list shows
        /// the page that is still active.
        /// </summary>
        private ListBoxItem m_LastSelectItem;

        public WinMain()
        {
            // These are temporary bounds; Loaded replaces them with values based on the work area.
            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            this.MaxWidth = SystemParameters.MaximizedPrimaryScreenWidth;
            InitializeComponent();
            this.Loaded += WinMain_Loaded;
            this.Closed += WinMain_Closed;
            // The handlers below use Dispatcher.Invoke, so these events may be raised off the UI
            // thread.
            FileConvertChannel.Singleton.DialogClosed += Singleton_DialogClosed;
            FileConvertChannel.Singleton.DialogOpened += Singleton_DialogOpened;
            FileConvertChannel.Singleton.StartConverted += Singleton_StartConverted;
            FileConvertChannel.Singleton.EndConverted += Singleton_EndConverted;
            InitUI();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            // Values are copied from Transffer into SystemInfos before it becomes the DataContext,
            // so bindings see them on first load.
            SystemInfos.Singleton.BoolLogin = Transffer.BoolLogin;
            SystemInfos.Singleton.IsReg = Transffer.sm_bReg;
            SystemInfos.Singleton.sm_vFrom = Transffer.sm_vFrom;
            SystemInfos.Singleton.sm_vMacId = Transffer.sm_vMacId;
            SystemInfos.Singleton.sm_vRegId = Transffer.sm_vRegId;
            SystemInfos.Singleton.LogURL = Transffer.LogURL;
            SystemInfos.Singleton.TempDirName = Transffer.TempDirName;
            this.DataContext = SystemInfos.Singleton;
            this.txtPath.Text = SystemInfos.Singleton.OutDir;
            // "0" checks the original-folder button and any other value checks the custom one. The
            // Checked handlers then write the same value back.
            if (SystemInfos.Singleton.OutMode == "0")
            {
                this.btnOld.IsChecked = true;
            }
            else
            {
                this.btnNew.IsChecked = true;
            }
            // ModSeq picks the expander to open; for example, ModSeq 3 finds "expander3". If no
            // name matches, all stay collapsed. The Expanded handler returns early here because
            // m_IsLoaded is still false.
            var expander = this.FindName("expander" + SystemInfos.Singleton.ModSeq) as Expander;
            if (expander != null)
            {
                expander.IsExpanded = true;
            }
        }

        #region 窗体事件
        private void WinMain_Closed(object sender, EventArgs e)
        {
            // Settings are saved on close, so the output folder, mode and menu choice persist to
            // the next start.
            SystemInfos.Singleton.SaveConfig();
            FileConvertChannel.Singleton.IsAppExit = true;
        }

        private void Singleton_DialogOpened(object sender, EventArgs e)
        {
            // markLayer spans both grid columns, so it dims the whole window while a dialog is
            // open.
            this.markLayer.Visibility = Visibility.Visible;
        }

        private void Singleton_DialogClosed(object sender, EventArgs e)
        {
            this.markLayer.Visibility = Visibility.Collapsed;
        }

        private void WinMain_Loaded(object sender, RoutedEventArgs e)
        {
            var workArea = SystemParameters.WorkArea;
            // Allows 10 extra pixels over the work area; for example, a 1920×1040 work area gives
            // a limit of 1930×1050.
            this.MaxWidth = workArea.Width + 10;
            this.MaxHeight = workArea.Height + 10;
            // Selecting the first item of the expander opened by ModSeq (PDF2Word when none)
            // raises ListBox_SelectionChanged, which loads its page before m_IsLoaded is set.
            ((this.FindName("expander" + SystemInfos.Singleton.ModSeq) as Expander)?.Content as ListBox ?? this.lstPDF2Other).SelectedIndex = 0;
            m_IsLoaded = true;
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 选择输出目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowser_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            // The Windows Forms dialog needs an IWin32Window owner, so the WPF window's HWND is
            // wrapped in OldWindow.
            System.Windows.Forms.IWin32Window owner = new OldWindow((PresentationSource.FromVisual(this) as HwndSource).Handle);
            if (dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                string message = "";
                // If the folder fails the check, the message filled in here is shown and the
                // previous path and mode stay unchanged.
                if (!FileConvertChannel.IsDirHaveRight(dialog.SelectedPath, ref message))
                {
                    FileConvertChannel.ShowMessage(message, "Error", false);
                    return;
                }
                this.txtPath.Text = dialog.SelectedPath;
                SystemInfos.Singleton.OutDir = this.txtPath.Text;
                // Picking a folder also switches the output mode to custom ("1").
                this.btnNew.IsChecked = true;
                SystemInfos.Singleton.OutMode = "1";
            }
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartConvert_Click(object sender, RoutedEventArgs e)
        {
            // Start, add and clear all act on whichever page the last accepted selection loaded.
            m_CurrentPage.StartConvert();
        }

        private void btnOld_Checked(object sender, RoutedEventArgs e)
        {
            SystemInfos.Singleton.OutMode = "0";
        }

        private void btnNew_Checked(object sender, RoutedEventArgs e)
        {
            SystemInfos.Singleton.OutMode = "1";
        }

        private void btnAddFile_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentPage.btnAddFile_Click(sender, e);
        }

        private void btnAddFolder_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentPage.btnAddFolder_Click(sender, e);
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentPage.btnClear_Click(sender, e);
        }

        private void PDF_ImagesButton_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/pdfbianji");
        }

        private void OCR_ImagesButton_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/ocr");
        }
        #endregion

        #region 菜单切换
        /// <summary>
        /// Accordion behaviour: opening one expander closes the other three and selects its first
        /// item. That selection raises SelectionChanged, which loads that item's page.
        /// </summary>
        private void expander_Expanded(object sender, RoutedEventArgs e)
        {
            if (!m_IsLoaded)
            {
                return;
            }
            var expander = sender as Expander;
            SystemInfos.Singleton.ModSeq = expander.Name.Substring("expander".Length);
            if (expander.Name == "expander1")
            {
                this.expander2.IsExpanded = false;
                this.expander3.IsExpanded = false;
                this.expander4.IsExpanded = false;
                this.lstPDF2Other.SelectedIndex = 0;
            }
            else if (expander.Name == "expander2")
            {
                this.expander1.IsExpanded = false;
                this.expander3.IsExpanded = false;
                this.expander4.IsExpanded = false;
                this.lstOther2PDF.SelectedIndex = 0;
            }
            else if (expander.Name == "expander3")
            {
                this.expander1.IsExpanded = false;
                this.expander2.IsExpanded = false;
                this.expander4.IsExpanded = false;
                this.lstPDFOther.SelectedIndex = 0;
            }
            else if (expander.Name == "expander4")
            {
                this.expander1.IsExpanded = false;
                this.expander2.IsExpanded = false;
                this.expander3.IsExpanded = false;
                this.lstOther2File.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps one selected item across all four lists. Clearing the other lists re-enters this
        /// handler with no selected item, and the null check ends those calls. While a conversion
        /// runs (start button disabled), the page is not switched and the previous item is selected
        /// again. The Tag must be the exact name of a ConvertFormat, such as "PDF2Word", or
        /// Enum.Parse throws.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listBox = sender as ListBox;
            var item = listBox.SelectedItem as ListBoxItem;
            if (item == null)
            {
                return;
            }
            if (listBox == this.lstPDF2Other)
            {
                this.lstOther2PDF.SelectedIndex = -1;
                this.lstPDFOther.SelectedIndex = -1;
                this.lstOther2File.SelectedIndex = -1;
            }
            else if (listBox == this.lstOther2PDF)
            {
                this.lstPDFOther.SelectedIndex = -1;
                this.lstPDF2Other.SelectedIndex = -1;
                this.lstOther2File.SelectedIndex = -1;
            }
            else if (listBox == this.lstPDFOther)
            {
                this.lstPDF2Other.SelectedIndex = -1;
                this.lstOther2PDF.SelectedIndex = -1;
                this.lstOther2File.SelectedIndex = -1;
            }
            else
            {
                this.lstPDF2Other.SelectedIndex = -1;
                this.lstOther2PDF.SelectedIndex = -1;
                this.lstPDFOther.SelectedIndex = -1;
            }
            if (this.btnStartConvert.IsEnabled)
            {
                var format = (ConvertFormat)Enum.Parse(typeof(ConvertFormat), item.Tag.ToString());
                m_CurrentPage = FileConvertChannel.Singleton.GetPage(format);
                m_LastSelectItem = item;
                this.frmPage.Navigate(m_CurrentPage);
                return;
            }
            if (m_LastSelectItem != null)
            {
                m_LastSelectItem.IsSelected = true;
            }
        }
        #endregion

        #region 转换状态
        /// <summary>
        /// Controls come back only when the channel reports IsFinished, so an end event for part of
        /// a batch does not unlock the window.
        /// </summary>
        private void Singleton_EndConverted(object sender, EventArgs e)
        {
            if (FileConvertChannel.Singleton.IsFinished)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    SetExpanderEnabled(true);
                }));
            }
        }

        private void Singleton_StartConverted(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                SetExpanderEnabled(false);
            }));
        }

        /// <summary>
        /// Only collapsed expanders are toggled, so the open one keeps its list usable. Switching
        /// inside that list is blocked by the start-button check in ListBox_SelectionChanged.
        /// </summary>
        private void SetExpanderEnabled(bool isEnabled)
        {
            if (!this.expander1.IsExpanded)
            {
                this.expander1.IsEnabled = isEnabled;
            }
            if (!this.expander2.IsExpanded)
            {
                this.expander2.IsEnabled = isEnabled;
            }
            if (!this.expander3.IsExpanded)
            {
                this.expander3.IsEnabled = isEnabled;
            }
            if (!this.expander4.IsExpanded)
            {
                this.expander4.IsEnabled = isEnabled;
            }
            this.btnOld.IsEnabled = isEnabled;
            this.btnNew.IsEnabled = isEnabled;
            this.btnBrowser.IsEnabled = isEnabled;
            this.btnStartConvert.IsEnabled = isEnabled;
        }
        #endregion
    }
}
