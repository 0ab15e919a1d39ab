/*
 * Wraps a WPF window handle as the owner that Windows Forms dialogs (FolderBrowserDialog) take.
 */
using System;

namespace PDFConvert
{
    public class OldWindow : System.Windows.Forms.IWin32Window
    {
        private IntPtr m_Handle;

        public OldWindow(IntPtr handle)
        {
            m_Handle = handle;
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}
