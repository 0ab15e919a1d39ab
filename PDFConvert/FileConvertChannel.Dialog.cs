/*
 * The WPF side of the channel: the main window that owns the dialogs, one page kept per conversion
 * type, the dialog events that dim the main window, and the message and failure dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    public partial class FileConvertChannel
    {
        /// <summary>
        /// One page per format: a page subscribes StartConverted for its whole life and keeps its list.
        /// </summary>
        private Dictionary<ConvertFormat, PageFileList> m_Pages = new Dictionary<ConvertFormat, PageFileList>();

        /// <summary>
        /// 主窗口, 对话框的所有者
        /// </summary>
        public Window MainWindow { get; set; }

        public event EventHandler DialogOpened;

        public event EventHandler DialogClosed;

        public void OnDialogOpened()
        {
            DialogOpened?.Invoke(this, EventArgs.Empty);
        }

        public void OnDialogClosed()
        {
            DialogClosed?.Invoke(this, EventArgs.Empty);
        }

        public PageFileList GetPage(ConvertFormat format)
        {
            PageFileList page;
            if (!m_Pages.TryGetValue(format, out page))
            {
                page = new PageFileList(format);
                m_Pages.Add(format, page);
            }
            return page;
        }

        /// <summary>
        /// 提示框; type ("Error", "Info", "Question") 只说明用途. 按确定返回 true
        /// </summary>
        public static bool ShowMessage(string message, string type, bool isShowCancelButton = false)
        {
            return new WinMessageBox().ShowMessage(message, isShowCancelButton);
        }

        partial void ShowFailed(List<ItemInfomation> failedList)
        {
            MainWindow.Dispatcher.Invoke(new Action(() =>
            {
                new WinConvertShowResult().ShowMessage(failedList);
            }));
        }
    }
}
