/*
 * Declares the state of the converter's main window: the controls of its panels, menus and
 * dialogs, flags, a worker thread array, registry key paths and native entry points from user32
 * and kernel32. The guide image is loaded with Image.FromFile as soon as the form object is
 * constructed, so a missing skin file makes construction throw, and GDI+ keeps that file locked
 * while the image is alive. Dispose releases the component container and then hands off to the
 * base window class.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using Aspose.Cells;
using Aspose.Pdf;
using Aspose.Slides;
using Aspose.Pdf.Contents;
using System.Drawing.Imaging;
using Aspose.Pdf.Facades;
using Aspose.Pdf.Devices;
using PDFConvert.bllSkinForm;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        #region 定义

        /// <summary>
        /// None of the control fields has an initializer, so each is null until it is assigned, and
        /// any handler that reads one before then throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitconMain;
        private ucPanelBuffer pnlPdf;
        private ucBufferLabel lblPword;
        private ucBufferLabel lblPexcel;
        private ucBufferLabel lblPhtml;
        private ucBufferLabel lblPppt;
        private ucBufferLabel lblPimg;
        private ucBufferLabel lblPtxt;
        private ucPanelBuffer pnlOther;
        private ucBufferLabel lblOimg;
        private ucBufferLabel lblOword;
        private ucBufferLabel lblOexcel;
        private ucBufferLabel lblOppt;
        private ucPanelBuffer pnlPdfps;
        private ucBufferLabel lblPSdecode;
        private ucBufferLabel lblPSmerge;
        private ucBufferLabel lblPSsplit;
        private ucPanelBuffer pnlEbook;
        private ucBufferLabel lblEpdf;
        private ucBufferLabel lblEword;
        private ucBufferLabel lblEtxt;
        private ucBufferLabel lblEmobi;
        private ucBufferLabel lblEepub;
        private ucPanelBuffer pnlContact;
        private ucBufferLabel lblCqq;
        private ucBufferLabel lblCwebsite;
        private ucBufferLabel lblCtel;
        private System.Windows.Forms.LinkLabel llblCqq;
        private System.Windows.Forms.LinkLabel llblCwebsite;
        private ucBufferLabel lblCtel400;
        private ucPanelBuffer pnlSetupcon;
        private ucBufferLabel lblDirectory;
        private System.Windows.Forms.RadioButton rbtnDirectoryN;
        private System.Windows.Forms.RadioButton rbtnDirectoryO;
        private ucBufferPicture picFolder;
        /// <summary>
        /// Two separate folder dialogs are declared, and each instance keeps its own SelectedPath
        /// between showings, so choosing a folder in one does not change the other.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fbdSetFolder;
        private System.Windows.Forms.TextBox tbFolder;
        /// <summary>
        /// Public, unlike most controls here, so any class holding a reference to the form can read
        /// or change the file list directly.
        /// </summary>
        public ucListViewPlus lviewFile;
        private ucBufferPicture picConvertstep;

        /// <summary>
        /// 文件拾取器
        /// </summary>
        private System.Windows.Forms.OpenFileDialog oFileDialog;

        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiClear;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPageSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicFormat;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicBMP;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicEMF;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicGIF;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicJPG;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicPNG;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicTIF;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicWMF;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.FolderBrowserDialog fgdlgBrowser;
        private System.Windows.Forms.ToolTip toolTip1;
        private ucPanelBuffer pnlCParameter;
        private ucPanelBuffer pnlCDirectory;
        private ucBufferLabel lblPdfMergeTxt;
        /// <summary>
        /// Public, like rbtnView, rbtnEdit, rbtnDocx and rbtnDoc below, so the chosen option can be
        /// read from outside the form.
        /// </summary>
        public System.Windows.Forms.RadioButton rbtnMergeY;
        private System.Windows.Forms.RadioButton rbtnMergeN;
        private ucPanelBuffer pnlImgPdf;
        private ucBufferLabel lblPSgetimg;
        private ucBufferLabel lblPScompress;
        private ucPanelBuffer pnlPdfword;
        private ucBufferLabel lblwordmode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem tsmitemTutorial;
        private System.Windows.Forms.ToolStripMenuItem tsmitemLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmitemUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmitemFeedback;
        private System.Windows.Forms.ToolStripMenuItem tsmitemAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmitemLanEN;
        private System.Windows.Forms.ToolStripMenuItem tsmitemLanCN;
        private System.Windows.Forms.ToolStripMenuItem tsmitemLanTW;
        private System.Windows.Forms.ToolStripMenuItem tsmitemLanJA;
        public ucPanelBuffer pltext;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddWater;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertTo;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertHtml;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertPpt;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertTxt;
        private ucBufferTableLayoutPane TLayoutPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiConvertWord;
        private ucTextBoxBorder uctblPage;
        private ucBufferLabel lblAddFile_2;
        private ucBufferLabel lblAddFolder_2;
        private System.Windows.Forms.ToolTip tlTipPage;
        private ucPanelBuffer pnlAddFolder;
        public ucBufferLabel lblpnlAddFolder;
        public ucBufferPicture picpnlAddFolder;
        private ucPanelBuffer pnlAddFile;
        public ucBufferLabel lblpnlAddFile;
        public ucBufferPicture picpnlAddFile;
        public ucBufferPicture picClearList;
        public ucBufferLabel lblClearListTxt;
        private ucPanelBuffer pnlClearList;
        private ucPanelBuffer ucPanelBuffer1;
        private ucAnimation_StartConvert ucAnimation_StartConvert1;
        private ucPicNavigationBar ucpnbEbook;
        private ucPicNavigationBar ucpnbPdf;
        private ucPicNavigationBar ucpnbPicOther;
        private ucPicNavigationBar ucpnbPdfps;
        private ucBufferLabel uctlStartconvert_01;
        private ucBufferLabel uctlStartconvert_02;
        public System.Windows.Forms.RadioButton rbtnView;
        public System.Windows.Forms.RadioButton rbtnEdit;
        private ucPanelBuffer pnlFilllbl;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Panel pnlFormat;
        private System.Windows.Forms.Panel pnlMode;
        public System.Windows.Forms.RadioButton rbtnDocx;
        public System.Windows.Forms.RadioButton rbtnDoc;
        private ucLabelBimg lblPDFEditor;
        private ucLabelBimg lblOCR;
        private ucPicNavigationBar ucpnbCaj;
        private ucPanelBuffer pnlCAJ;
        private ucBufferLabel lblCword;
        private ucBufferLabel lblCfanyi;
        private ucBufferLabel lblCocr;
        private System.Windows.Forms.Label lbl_menu;

        /// <summary>
        /// 变换后的图片
        /// </summary>
        private System.Drawing.Image ImgGuide = System.Drawing.Image.FromFile(Path.Combine(Application.StartupPath, "Skin", "导航条/文件后缀.png"));

        /// <summary>
        /// Has no initializer, so it reads false until code sets it.
        /// </summary>
        private bool NeedToPop;

        /// <summary>
        /// 文件打开中标记符
        /// </summary>
        private bool isStart = false;

        /// <summary>
        /// 线程组
        /// </summary>
        private Thread[] thread;

        /// <summary>
        ///编辑行索引
        /// </summary>
        private int m_EditIndex = -1;

        /// <summary>
        /// Pdf编辑器节点名称
        /// </summary>
        private const string pathPdfedite = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\GalvitiaPDFEditor";

        /// <summary>
        /// OCR节点名称
        /// </summary>
        private const string pathOcr = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\JSOCR";

        /// <summary>
        /// Releases the mouse capture held by a window in the calling thread; the int result is
        /// nonzero on success.
        /// </summary>
        [DllImport("user32")]
        public static extern int ReleaseCapture();

        /// <summary>
        /// Sends msg with wp and lp to the window hwnd and blocks until that window's procedure
        /// returns, and the return value is that procedure's result. Because wp and lp are declared
        /// as int, only 32-bit values can be passed.
        /// </summary>
        [DllImport("user32")]
        public static extern int SendMessage(IntPtr hwnd, int msg, int wp, int lp);
        /// <summary>
        /// 0x004A is the Win32 WM_COPYDATA message number, which carries a COPYDATASTRUCT so one
        /// process can hand a block of data to a window in another process.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Adds a message to, or removes it from, the User Interface Privilege Isolation filter for
        /// the whole process, so that lower-integrity processes can send that message. SetLastError
        /// lets Marshal.GetLastWin32Error report why a zero return failed.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr ChangeWindowMessageFilter(uint message, uint dwFlag);

        /// <summary>
        /// Reads keyName from section segName of an INI file into buffer, copying at most nSize
        /// characters, and returns the number copied. sDefault is used when the key is absent, so
        /// buffer must have been created with at least nSize capacity.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName);

        /// <summary>
        /// Static, so one reference is shared by every instance of this form, and it stays null
        /// until assigned.
        /// </summary>
        private static Process pExe;
        #endregion

        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, because during
            // finalization they may already have been finalized. The null check covers a form
            // whose container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, whichever branch was taken, so the base window releases its handle and
            // its own resources.
            base.Dispose(disposing);
        }
    }
}
