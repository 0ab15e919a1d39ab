/*
 * Manages the list of files waiting to be converted on this page. Files come in through the open
 * dialog, a folder picker or drag and drop. Each one is checked against the converter's extensions
 * and against the paths already added, and its page count is read on a background task whose list
 * changes are applied back on the UI thread. StartConvert and the per-row image click hand waiting
 * items to FileConvertChannel.Singleton, choosing image merge, PDF merge or plain conversion from
 * the page's format, while the channel's start and end events disable and re-enable the option
 * panels. m_ConvertList and m_FileNameList are always changed together, because the second is what
 * rejects duplicate paths.
 */
using ValdeLia.Dialogs;
using Microsoft.Win32;
using PDFConvert.Common;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DataFormats = System.Windows.DataFormats;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;

namespace PDFConvert
{
    /// <summary>
    /// PageFileList.xaml 的交互逻辑
    /// </summary>
    public partial class PageFileList : Page
    {
        /// <summary>
        /// Set once at construction; it decides which option panel appears, which extensions are
        /// accepted and which FileConvertChannel call StartConvert makes.
        /// </summary>
        private ConvertFormat m_ConvertFormat;

        /// <summary>
        /// Converter for m_ConvertFormat, used for the dialog filter, extension checks, page
        /// counting and page-range parsing.
        /// </summary>
        AbstractConvert m_Convert;

        /// <summary>
        /// Rows bound to dataFileList; every change to it renumbers FileIndex through
        /// m_ConvertList_CollectionChanged.
        /// </summary>
        private ObservableCollection<ItemInfomation> m_ConvertList = new ObservableCollection<ItemInfomation>();

        /// <summary>
        /// Source paths of every row in m_ConvertList, used by AddFiles to reject a path already
        /// present; every removal from the list removes the path here too.
        /// </summary>
        private List<string> m_FileNameList = new List<string>();

        public PageFileList(ConvertFormat format)
        {
            InitializeComponent();

            m_ConvertFormat = format;
            m_Convert = ConvertFactory.CreateConvert(format);

            dataFileList.ItemsSource = m_ConvertList;

            // StartConverted stays subscribed for the page's whole life, while EndConverted is
            // added on Loaded and removed on Unloaded, so an unloaded page gets no end notice and
            // no membership prompt.
            this.Unloaded += PageFileList_Unloaded;

            FileConvertChannel.Singleton.StartConverted += Singleton_StartConverted;
            m_ConvertList.CollectionChanged += m_ConvertList_CollectionChanged;

            this.Loaded += PageFileList_Loaded;
        }

        /// <summary>
        /// 清除页面已经在完成状态的文件列表
        /// </summary>
        public void ClearFileList()
        {
            // Walks backward so that removing a row does not shift an unvisited row into the
            // current index; only Failed and Success rows are removed, and waiting or running ones
            // stay.
            for (int i = m_ConvertList.Count - 1; i >= 0; i--)
            {
                var item = m_ConvertList[i];
                if (item.Status == StatusType.Failed || item.Status == StatusType.Success)
                {
                    m_ConvertList.Remove(item);
                    m_FileNameList.Remove(item.SourceFilePath);
                }
            }
        }

        void PageFileList_Loaded(object sender, RoutedEventArgs e)
        {
            FileConvertChannel.Singleton.EndConverted += Singleton_EndConverted;

            InitUI();
        }

        void PageFileList_Unloaded(object sender, RoutedEventArgs e)
        {
            FileConvertChannel.Singleton.EndConverted -= Singleton_EndConverted;
        }
        /// <summary>
        /// 设置转换按钮状态及默认转换选项
        /// </summary>
        private void InitUI()
        {
            stkImgToPDF.IsEnabled = true;
            stkPDFToDoc.IsEnabled = true;

            // SystemInfos stores options as strings: NotePat "0" checks rbDocx, DocLev "1" checks
            // rbSpeed, and Amal "0" selects rbUnMerge while any other value selects rbMerge; the
            // checkbox and radio handlers below write the same values back.
            if (SystemInfos.Singleton.NotePat == "0")
            {
                rbDocx.IsChecked = true;
            }
            else
            {
                rbDocx.IsChecked = false;
            }

            if (SystemInfos.Singleton.DocLev == "1")
            {
                rbSpeed.IsChecked = true;
            }
            else
            {
                rbSpeed.IsChecked = false;
            }

            if (SystemInfos.Singleton.Amal == "0")
            {
                rbUnMerge.IsChecked = true;
            }
            else
            {
                rbMerge.IsChecked = true;
            }

            txtDesc.Title = "请添加需要转换的文件，支持" + m_Convert.GetFileFormat(m_ConvertFormat) + "格式";
        }
        /// <summary>
        /// 转换中，开始按钮禁用，否则会造成多次点击造成列表过多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Singleton_StartConverted(object sender, EventArgs e)
        {
            // Marshals onto the UI thread before touching the panels.
            this.Dispatcher.Invoke(new Action(() =>
            {
                stkImgToPDF.IsEnabled = false;
                stkPDFToDoc.IsEnabled = false;
            }));
        }
        /// <summary>
        /// 转换结束，开始按钮启用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Singleton_EndConverted(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                stkImgToPDF.IsEnabled = true;
                stkPDFToDoc.IsEnabled = true;

                // sender carries a bool: true only re-enables the panels, while false also offers
                // membership to an unregistered user.
                if ((bool)sender)
                {
                }
                else
                {
                    // 并非会员
                    if (!ValdeLia.Utility.Transffer.sm_bReg) // 非会员
                    {
                        if (WinTips.Ask("您还不是会员！", "仅能免费转换文件前5页内容\r\n" +
                            "升级会员可无限制转换\r\n是否购买会员？", "Question", "提示", "确定", "取消", true))
                        {
                            // 打开联网页面购买
                            ValdeLia.Utility.ActionPublisher.Singleton.OnLoginOrBuy();
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 当转换列表更改时转换按钮是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ConvertList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Both panels are hidden first, and then at most one is shown for a non-empty list:
            // PDF2File shows stkPDFToDoc, ImagesToPDF shows stkImgToPDF, and other formats show
            // neither. An empty list hides the grid and shows btnNavigateUI.
            stkImgToPDF.Visibility = System.Windows.Visibility.Collapsed;
            stkPDFToDoc.Visibility = System.Windows.Visibility.Collapsed;

            if (m_ConvertList.Count > 0)
            {
                dataFileList.Visibility = System.Windows.Visibility.Visible;
                btnNavigateUI.Visibility = System.Windows.Visibility.Collapsed;
                if (m_ConvertFormat == ConvertFormat.PDF2File)
                {
                    stkPDFToDoc.Visibility = System.Windows.Visibility.Visible;
                }
                else if (m_ConvertFormat == ConvertFormat.ImagesToPDF)
                {//图片转换界面转换按钮up
                    stkImgToPDF.Visibility = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                dataFileList.Visibility = System.Windows.Visibility.Collapsed;
                btnNavigateUI.Visibility = System.Windows.Visibility.Visible;
            }

            // Renumbers 1-based after every change; for example, removing the second of three rows
            // turns the third row's FileIndex from 3 to 2.
            for (int i = 0; i < m_ConvertList.Count; i++)
            {
                m_ConvertList[i].FileIndex = i + 1;
            }
        }

        /// <summary>
        /// When the user is not logged in, raises the login prompt, refreshes SystemInfos.IsReg
        /// from Transffer.sm_bReg and returns false so the caller stops.
        /// </summary>
        private bool IsLogin()
        {
            if (!ValdeLia.Utility.Transffer.BoolLogin)
            {
                ValdeLia.Utility.ActionPublisher.Singleton.OnLoginWinTip();
                SystemInfos.Singleton.IsReg = ValdeLia.Utility.Transffer.sm_bReg;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks, in order, that the list is not empty, the user is logged in, no waiting row is
        /// still reading its page count, at least one waiting row is left, and, with OutMode "1",
        /// that no two waiting files share a base name. Only Waiting rows are sent.
        /// </summary>
        public void StartConvert()
        {
            if (m_ConvertList.Count <= 0)
            {
                FileConvertChannel.ShowMessage("请先添加要转换的文件", "Error");
                return;
            }
            if (!IsLogin())
            {
                return;
            }

            List<ItemInfomation> itemList = new List<ItemInfomation>();
            List<ItemInfomation> readingList = new List<ItemInfomation>();
            Dictionary<string, int> nameCounts = new Dictionary<string, int>();
            for (int i = 0; i < m_ConvertList.Count; i++)
            {
                ItemInfomation itemInfo = m_ConvertList[i];
                if (itemInfo.Status != StatusType.Waiting)
                {
                    continue;
                }
                // Any waiting row whose page text still reads "读取中" blocks the whole start, not
                // just that row.
                if (itemInfo.TotalPagesStr == "读取中")
                {
                    readingList.Add(itemInfo);
                }
                else
                {
                    itemList.Add(itemInfo);
                    // Names are counted without folder or extension, so C:\a\report.pdf and
                    // D:\b\report.png both count toward "report" and, with OutMode "1", stop the
                    // conversion.
                    string baseName = Path.GetFileNameWithoutExtension(itemInfo.SourceFilePath);
                    if (nameCounts.ContainsKey(baseName))
                    {
                        nameCounts[baseName] += 1;
                    }
                    else
                    {
                        nameCounts.Add(baseName, 1);
                    }
                }
            }

            if (readingList.Count > 0)
            {
                FileConvertChannel.ShowMessage("当前文件页面正在读取中，请读取结束后再进行转换操作。", "Error");
                return;
            }

            if (itemList.Count <= 0)
            {
                FileConvertChannel.ShowMessage("当前文件已全部完成操作，请重新添加文件!", "Error");
                return;
            }

            if (SystemInfos.Singleton.OutMode == "1")
            {
                foreach (int count in nameCounts.Values)
                {
                    if (count > 1)
                    {
                        FileConvertChannel.ShowMessage("当前转换列表中有相同的文件名称，请检查!", "Error");
                        return;
                    }
                }
            }

            // ImagesToPDF with rbMerge checked sends all waiting images as one merge, and MergePdf
            // always merges; every other case, including unmerged images, goes through AddConvert.
            if (m_ConvertFormat == ConvertFormat.ImagesToPDF && rbMerge.IsChecked == true)
            {
                FileConvertChannel.Singleton.MergeImageToPDF(itemList.ToArray(), true);
            }
            else if (m_ConvertFormat == ConvertFormat.MergePdf)
            {
                FileConvertChannel.Singleton.PDFMerge(itemList.ToArray());
            }
            else
            {
                FileConvertChannel.Singleton.AddConvert(itemList.ToArray());
            }
        }

        public string GetFileFilter()
        {
            return m_Convert.GetFileExt(m_ConvertFormat);
        }

        public void btnAddFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog();
        }

        private void OpenFileDialog()
        {
            // No files are added while FileConvertChannel reports a conversion still running.
            if (!FileConvertChannel.Singleton.IsFinished)
                return;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = m_Convert.GetFileExt(m_ConvertFormat);
            if (dialog.ShowDialog() == true)
            {
                AddFiles(dialog.FileNames);
            }
        }

        /// <summary>
        /// Each path must pass the converter's extension check and must not already be in
        /// m_FileNameList. A duplicate shows the info message, once per duplicate, and is skipped;
        /// a wrong extension shows an error naming the file.
        /// </summary>
        private void AddFiles(string[] filePaths)
        {
            foreach (string filePath in filePaths)
            {
                string ext = Path.GetExtension(filePath);
                string file = Path.GetFileName(filePath);
                if (m_Convert.ChekFileExt(ext, m_ConvertFormat))
                {
                    if (m_FileNameList.Contains(filePath))
                    {
                        FileConvertChannel.ShowMessage("您添加的部分文件已存在或文件格式不符合当前页，系统将会自动过滤这些文件！", "Info");
                        continue;
                    }

                    ItemInfomation item = new ItemInfomation();
                    item.SourceFilePath = filePath;
                    item.Status = StatusType.Waiting;
                    item.PageRangSave = "全部";
                    item.Converter = m_Convert;

                    m_ConvertList.Add(item);
                    m_FileNameList.Add(item.SourceFilePath);

                    // The row is added before its page count is known; LoadDocumentPages runs on a
                    // pool thread and may remove the row again afterwards.
                    Task.Factory.StartNew(() => LoadDocumentPages(item));
                }
                else
                {
                    // 提示文件格式不一致
                    FileConvertChannel.ShowMessage(file + "文件格式不正确", "Error");
                }
            }
        }
        /// <summary>
        /// 文件读取异常处理改变该函数
        /// </summary>
        /// <param name="item"></param>
        private void LoadDocumentPages(ItemInfomation item)
        {
            // Runs off the UI thread: the page fields are set here directly, while list changes
            // and dialogs go through Dispatcher.Invoke.
            try
            {
                item.TotalPages = m_Convert.GetPageCount(item);
                item.TotalPagesStr = item.TotalPages.ToString();
                item.MaxConvertPages = item.TotalPages;
            }
            catch (Exception ex)
            {
                // A thrown error shows its message and drops both the row and its path; the
                // finally block still runs afterwards and checks TotalPages.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    FileConvertChannel.ShowMessage(ex.Message, "Error");
                    m_ConvertList.Remove(item);
                    m_FileNameList.Remove(item.SourceFilePath);
                }));
            }
            finally
            {
                // Runs whether or not GetPageCount threw. A TotalPages of -1 opens WinPassword for
                // the item and drops the row unless the dialog is confirmed; -2 shows item.Error
                // and drops the row; any other value keeps it.
                this.Dispatcher.Invoke(new Action(() =>
                 {
                     if (item.TotalPages == -1)
                     {//必须是-1！！！在发生异常的情况下
                         WinPassword dialog = new WinPassword(m_Convert, item);
                         if (dialog.ShowDialog() != true)
                         {
                             m_ConvertList.Remove(item);
                             m_FileNameList.Remove(item.SourceFilePath);
                         }
                     }
                     else if (item.TotalPages == -2)
                     {//只有一种异常条件，除了item.TotalPages==-1以外的
                         FileConvertChannel.ShowMessage("文档读取失败，" + item.Error.Message, "Error");
                         m_ConvertList.Remove(item);
                         m_FileNameList.Remove(item.SourceFilePath);
                     }
                 }));
            }
        }

        public void btnAddFolder_Click(object sender, RoutedEventArgs e)
        {
            if (!FileConvertChannel.Singleton.IsFinished)
                return;

            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            // The Windows Forms dialog needs an IWin32Window owner, which is built here from the
            // page's HwndSource handle.
            System.Windows.Forms.IWin32Window window = new OldWindow(((PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource).Handle));
            if (dialog.ShowDialog(window) == System.Windows.Forms.DialogResult.OK)
            {
                string path = dialog.SelectedPath;
                try
                {
                    // Errors from enumerating the folder are shown as a message instead of
                    // propagating.
                    List<string> fileList = FileConvertChannel.GetAllFiles(path);
                    AddFiles(fileList.ToArray());
                }
                catch (Exception ex)
                {
                    FileConvertChannel.ShowMessage(ex.Message, "Error");
                }
            }
        }

        public void btnClear_Click(object sender, RoutedEventArgs e)
        {
            if (!FileConvertChannel.Singleton.IsFinished)
                return;

            if (m_ConvertList.Count <= 0) return;

            // After confirmation, both lists are cleared together whatever the rows' status.
            if (FileConvertChannel.ShowMessage("确定要清空列表中的所有文件吗?", "Question", true))
            {
                m_ConvertList.Clear();
                m_FileNameList.Clear();
            }
        }

        /// <summary>
        /// 移除列表中选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            ItemInfomation itemInfo = dataFileList.SelectedItem as ItemInfomation;
            if (itemInfo != null)
            {
                itemInfo.Status = StatusType.Removed;
                m_ConvertList.Remove(itemInfo);
                m_FileNameList.Remove(itemInfo.SourceFilePath);
                // When removal empties the list, the run is ended by calling OnEndConvert with
                // true.
                if (m_ConvertList.Count <= 0)
                {
                    FileConvertChannel.Singleton.OnEndConvert(true);
                }
            }
        }

        /// <summary>
        /// 打开文件所在目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFolder_Click(object sender, RoutedEventArgs e)
        {
            ItemInfomation itemInfo = dataFileList.SelectedItem as ItemInfomation;
            if (itemInfo != null)
            {
                OpenFile(itemInfo, false);
            }
        }

        /// <summary>
        /// 打开当前文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            ItemInfomation itemInfo = dataFileList.SelectedItem as ItemInfomation;
            if (itemInfo != null)
            {
                OpenFile(itemInfo, true);
            }
        }

        /// <summary>
        /// Prefers the converted output and falls back to the source path when FileConvertPath is
        /// empty. Opening a file also falls back to the source when the output is missing. Opening
        /// the folder turns an existing file path into its directory, for example D:\out\a.docx
        /// becomes D:\out, and passes a missing path on unchanged. Any failure from Process.Start
        /// shows a single message.
        /// </summary>
        private void OpenFile(ItemInfomation itemInfo, bool isOpenFile)
        {
            string filePath = itemInfo.FileConvertPath;
            if (string.IsNullOrEmpty(filePath))
            {
                filePath = itemInfo.SourceFilePath;
            }

            if (isOpenFile)
            {
                if (!File.Exists(filePath))
                {
                    filePath = itemInfo.SourceFilePath;
                }
            }
            else if (File.Exists(filePath))
            {
                filePath = Path.GetDirectoryName(filePath);
            }
            try
            {
                Process.Start(filePath);
            }
            catch (Exception)
            {
                FileConvertChannel.ShowMessage("预览文件时请确保本机上安装相应阅读软件", "Error");
            }
        }

        /// <summary>
        /// 是否加入转换任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Acts as a per-row start/pause toggle: Waiting starts work, Paused becomes Converting
            // and Converting becomes Paused, while other statuses are ignored. Rows still reading
            // their page count are refused.
            if (!IsLogin())
            {
                return;
            }

            ItemInfomation itemInfo = ((FrameworkElement)sender).DataContext as ItemInfomation;

            if (itemInfo.TotalPagesStr == "读取中")
            {
                FileConvertChannel.ShowMessage("当前文档正在读取中，不可操作", "Error");
                return;
            }

            if (itemInfo.Status == StatusType.Waiting)
            {
                // In the two merge formats the click starts every waiting row, not just the
                // clicked one; the exception is ImagesToPDF with merge off, which converts only
                // the clicked image.
                if (m_ConvertFormat == ConvertFormat.ImagesToPDF || m_ConvertFormat == ConvertFormat.MergePdf)
                {
                    List<ItemInfomation> itemList = new List<ItemInfomation>();
                    foreach (ItemInfomation info in m_ConvertList)
                    {
                        if (info.Status == StatusType.Waiting)
                        {
                            itemList.Add(info);
                        }
                    }

                    if (m_ConvertFormat == ConvertFormat.ImagesToPDF)
                    {
                        if (rbMerge.IsChecked == true)
                        {
                            FileConvertChannel.Singleton.MergeImageToPDF(itemList.ToArray(), true);
                        }
                        else
                        {
                            FileConvertChannel.Singleton.MergeImageToPDF(new ItemInfomation[] { itemInfo }, false);
                        }
                    }
                    else
                    {
                        FileConvertChannel.Singleton.PDFMerge(itemList.ToArray());
                    }
                }
                else
                {
                    // Plain conversions mark the row Converting before queuing it.
                    itemInfo.Status = StatusType.Converting;
                    FileConvertChannel.Singleton.AddConvert(itemInfo);
                }
            }
            else if (itemInfo.Status == StatusType.Paused)
            {
                itemInfo.Status = StatusType.Converting;
            }
            else if (itemInfo.Status == StatusType.Converting)
            {
                itemInfo.Status = StatusType.Paused;
            }
        }

        private void ConvertPattern_Checked(object sender, RoutedEventArgs e)
        {
            // Checked means Speed and stores DocLev "1", unchecked means Quality and "0", matching
            // InitUI; finished rows keep the pattern they ran with.
            ConvertPattern pattern =
                (sender as CheckBox).IsChecked.Value ? ConvertPattern.Speed : ConvertPattern.Quality;
            SystemInfos.Singleton.DocLev = pattern == ConvertPattern.Quality ? "0" : "1";
            foreach (ItemInfomation itemInfo in m_ConvertList)
            {
                if (itemInfo.Status != StatusType.Success && itemInfo.Status != StatusType.Failed)
                {
                    itemInfo.Pattern = pattern;
                }
            }
        }

        private void FileExtension_Checked(object sender, RoutedEventArgs e)
        {
            // Checked stores NotePat "0", which InitUI reads back as rbDocx checked.
            SystemInfos.Singleton.NotePat = (sender as CheckBox).IsChecked.Value ? "0" : "1";
        }

        private void Grid_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                List<string> files = new List<string>();

                foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    // Every dropped path, file or folder, is expanded by GetAllFiles, and the
                    // combined list then goes through the same checks in AddFiles.
                    files.AddRange(FileConvertChannel.GetAllFiles(path));
                }
                AddFiles(files.ToArray());
            }
        }

        private void Grid_DragEnter(object sender, DragEventArgs e)
        {
            e.Effects =
              e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            //这个语句把光标修改成"+"，告诉用户数据可以拖放到这儿。

        }

        private void dataFileList_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click that lands inside a row opens the selected file; clicks on the
            // header or empty area are ignored.
            if (GetDataGridHitTest(e) is DataGridRow)
            {
                ItemInfomation itemInfo = dataFileList.SelectedItem as ItemInfomation;

                if (itemInfo != null)
                {
                    OpenFile(itemInfo, true);
                }
            }
        }

        private void rbMerge_Checked(object sender, RoutedEventArgs e)
        {
            SystemInfos.Singleton.Amal = "1";
        }

        private void rbUnMerge_Checked(object sender, RoutedEventArgs e)
        {
            SystemInfos.Singleton.Amal = "0";
        }

        /// <summary>
        /// Climbs the visual tree from the element under the pointer until it reaches a
        /// DataGridRow, and returns null when the point is outside any row.
        /// </summary>
        private object GetDataGridHitTest(MouseButtonEventArgs e)
        {
            //获取鼠标位置（相对于整个控件）
            var pointClick = e.GetPosition(dataFileList);
            //根据鼠标位置获取鼠标所指的内容
            var obj = dataFileList.InputHitTest(pointClick) as DependencyObject;
            //向上寻找DataGridRow（到达顶端则中断）
            while (obj != null)
            {
                if (obj is DataGridRow) break;
                obj = VisualTreeHelper.GetParent(obj);
            }
            return obj;
        }

        private void dataFileList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A press outside any row clears the selection, so the row handlers, which read
            // SelectedItem, then find nothing selected.
            if (!(GetDataGridHitTest(e) is DataGridRow))
            {
                dataFileList.Focus();
                dataFileList.SelectedIndex = -1;
            }
        }

        private void MarkTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Validates a row's page range when its text box loses focus; the box's Tag holds the row,
        /// and only Waiting rows are checked.
        /// </summary>
        private void MarkTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            SystemInfos.Singleton.IsReg = ValdeLia.Utility.Transffer.sm_bReg;
            ItemInfomation info = (sender as TextBox).Tag as ItemInfomation;
            if (info.Status != StatusType.Waiting)
            {
                return;
            }
            m_Convert.InitPageList(info, false);//初始化页码
            if (info.Pagelist.Count > 0)
            {
                // For unregistered users, only the last parsed page is compared with MaxPage; for
                // example, with MaxPage 5 a range ending at 8 shows the warning and resets the
                // range to "全部".
                int num = info.Pagelist[info.Pagelist.Count - 1];//最后一个页码
                if (SystemInfos.Singleton.IsReg == false)
                {
                    if (num > SystemInfos.Singleton.MaxPage)
                    {

                        WinTips.Ok("输入的页码超出范围", "输入的页码已经超出可以转换的最大页数" + SystemInfos.Singleton.MaxPage +
                            "请检查输入的页码范围", "Error", "提示");//插入非会员限制
                        info.PageRangSave = "全部";
                        return;
                    }
                }

            }
            else
            {
                // A range that yields no pages falls back to "全部".
                info.PageRangSave = "全部";
            }
        }

        private void btnNavigateUI_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog();
        }

        /// <summary>
        /// Moves the dragged row by removing it at PrevRowIndex and inserting it at TargetIndex,
        /// which is applied to the shortened list: in [A,B,C], moving index 0 to 2 gives [B,C,A].
        /// Each step fires CollectionChanged, so FileIndex is renumbered.
        /// </summary>
        private void dataFileList_DropEnd(object sender, System.EventArgs e)
        {
            ItemInfomation item = m_ConvertList[dataFileList.PrevRowIndex];

            m_ConvertList.RemoveAt(dataFileList.PrevRowIndex);
            m_ConvertList.Insert(dataFileList.TargetIndex, item);
        }
    }
}
