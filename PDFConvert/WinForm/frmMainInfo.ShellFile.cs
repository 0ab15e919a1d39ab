/*
 * Takes a single file path handed to the main form, adds it to the conversion list and asks
 * whether to start converting it. A path already in diclst is refused with a warning. A PDF or
 * Word file is also refused while conversions are still running, unless FuncName and str_pnlmenu
 * select that file type's function. After the item is added to lviewFile and recorded in diclst,
 * the background, the three conversion buttons and the page-count thread are refreshed. A Yes
 * answer for PDF or Word starts the new row through the same handler a row's status button uses.
 */
using System;
using System.Windows.Forms;
using PDFConvert.bllSkinForm;
using System.Runtime.InteropServices;
using PDFConvert.bllBase;
using PDFConvert.WinForm.Ucontrol;
using PDFConvert.bllConvert;
using Aspose.Pdf;
using Aspose.Slides;
using Aspose.Cells;
using Aspose.Words;
using System.Management;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        #region 文件拖入

        private void win_AddRightMenu_AddFile(string inFileName)
        {
            try
            {
                // diclst is keyed by the path string, so offering the same path again only shows a
                // warning (MSG_02 with the path put in place of $S) and stops.
                if (diclst.ContainsKey(inFileName))
                {
                    string Thiscaption = "";
                    string msg = "";

                    Thiscaption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                    msg = GetINI.strReplace(msg, "$S", inFileName);

                    System.Windows.Forms.MessageBox.Show(msg,
                        Thiscaption,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // returnFileName splits the path: true gives the name part and false the extension
                // without its dot, so the messages rebuild it as name + "." + extension and the
                // tests below compare against "pdf", "doc" and "docx".
                string filename = returnFileName(inFileName, true);
                string extension = returnFileName(inFileName, false);

                // A PDF passes while work is still running only when FuncName is lblPword and the
                // open panel is pnlPdf. With any other selection, unfinished items block it with
                // MSG_27.
                if (extension.ToLower().Equals("pdf"))
                {
                    if (FuncName.Equals("lblPword") && str_pnlmenu.Equals("pnlPdf")) { }
                    else
                    {
                        if (!lviewFile.IsAllFinished)
                        {
                            string caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_27");
                            System.Windows.Forms.MessageBox.Show(msg + "\r\n\r\n" + filename + "." + extension,
                                caption,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);

                            return;
                        }
                    }
                }

                // Same gate for Word files, keyed to lblOword under pnlOther. The extension is
                // lower-cased first, so "DOCX" matches too.
                if (extension.ToLower().Equals("doc") || extension.ToLower().Equals("docx"))
                {
                    if (FuncName.Equals("lblOword") && str_pnlmenu.Equals("pnlOther")) { }
                    else
                    {
                        if (!lviewFile.IsAllFinished)
                        {

                            string caption = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_27");
                            System.Windows.Forms.MessageBox.Show(msg + "\r\n\r\n" + filename + "." + extension,
                                caption,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);

                            return;
                        }
                    }
                }

                ItemInfomation infomation = new ItemInfomation(inFileName);
                infomation.pageRangeSave = "";

                this.lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");

                // Taken before AddFile so that, with the item appended at the end, it is the new
                // row's index when passed to the status-button handler below.
                int newIndex = this.lviewFile.Items.Count;
                this.lviewFile.AddFile(infomation);

                // diclst is only updated after AddFile returns, so an exception from AddFile
                // (swallowed by the outer catch) leaves no entry and the path can be offered
                // again.
                diclst.Add(inFileName, false);
                this.backGroundShowHide();

                // The conversion buttons are enabled only when nothing in the list is still
                // running.
                if (this.lviewFile.IsAllFinished)
                    SetThreeButtonValidate(true);
                else
                    SetThreeButtonValidate(false);

                this.threadGetPageCount();

                string Thiscaption2 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                string msg2 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_26");

                // The default button is No, so pressing Enter just leaves the file queued.
                DialogResult diaRes = System.Windows.Forms.MessageBox.Show(msg2 + "\r\n\r\n" + filename + "." + extension,
                                Program.mainTitle,
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);

                // Only PDF and Word files are started on Yes; for any other extension the answer
                // has no effect.
                if (extension.ToLower().Equals("pdf"))
                {
                    if (diaRes == DialogResult.Yes)
                    {
                        lviewFile_OnStatusButtonClicked(newIndex, StatusType.Ready, "");
                    }
                }
                else if (extension.ToLower().Equals("doc") || extension.ToLower().Equals("docx"))
                {
                    if (diaRes == DialogResult.Yes)
                    {
                        lviewFile_OnStatusButtonClicked(newIndex, StatusType.Ready, "");
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region 属性变量

        private static String iniLanguage = Program.iniLanguage;
        /// <summary>
        /// Icon folder under the application directory, with a trailing slash so file names can be
        /// appended directly.
        /// </summary>
        private static string spathicon = Application.StartupPath + @"/images/";
        #endregion

        #region 页面控件变量

        /// <summary>
        /// Matches the Win32 WM_COPYDATA payload: dwData is a caller-defined value, cbData the byte
        /// count and lpData marshalled as a null-terminated ANSI string.
        /// </summary>
        public struct COPYDATASTRUCT //传递结构体   
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        #endregion

        private delegate void BeginInvokeDelegate();
    }
}
