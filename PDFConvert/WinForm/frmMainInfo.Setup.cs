/*
 * Sets up the main window's title-bar buttons and the text of its controls. Field initializers
 * load the button images and set default settings. The constructor sets the paint styles, captures
 * the UI synchronization context and picks images, fonts and layout for the chosen language. The
 * Load handler then fills the captions from one array of language strings, matched by position.
 * The top 60-pixel band holds buttons placed by hand, so SizeChanged, MouseLeave and MouseDown
 * share acButton, the pReg/pBuy/pMenu positions with their w/h sizes, and winSize, and they redraw
 * the band by invalidating it. MouseDown ignores clicks until loadComplete is set, then tests the
 * register, buy, menu, minimize, maximize and close areas in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using Microsoft.Win32;
using PDFConvert.bllBase;
using PDFConvert.bllSkinForm;
using PDFConvert.bllConvert;
using PDFConvert.WinForm.Ucontrol;
using System.Security.Permissions;
using System.Management;
using PDFConvert.WinForm.Properties;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as the PDF file format; it only changes where other code assigns it.
        /// </summary>
        private Fconstant.FORMAT format = Fconstant.FORMAT.FILE_PDF;
        //行菜单"转换为"给各行的格式 (ItemInfomation.ConvertFormat)
        private static readonly Dictionary<string, Fconstant.FORMAT> rowConvertFormats = new Dictionary<string, Fconstant.FORMAT> {
            { "File2WORD", Fconstant.FORMAT.FPDFTOWORD }, { "File2EXCEL", Fconstant.FORMAT.FPDFTOEXCEL }, { "File2IMG", Fconstant.FORMAT.FPDFTOIMAGE },
            { "File2HTML", Fconstant.FORMAT.FPDFTOHTML }, { "File2PPT", Fconstant.FORMAT.FPDFTOPPT }, { "File2TXT", Fconstant.FORMAT.FPDFTOTXT } };
        SynchronizationContext syncContext = null;
        public Dictionary<string, bool> diclst = new Dictionary<string, bool>();
        /// <summary>
        /// Reads and writes config.ini; the Load handler stores the window title in it.
        /// </summary>
        ini_config iniName = new ini_config("config.ini");
        public bool isClose = false;
        public Queue<ListViewItem> fileQueue = new Queue<ListViewItem>();      // 待操作的项
        string outFolderSelect = "";               // 对话框选择输出路径
        string outFolder = "";                     // 输出路径
        /// <summary>
        /// The default is the name of the lblPword label, so the current function is named after
        /// the label that selects it.
        /// </summary>
        string FuncName = "lblPword";              // 当前功能
        string str_pnlmenu = "pnlPdf";             // 功能面板对象名
        int cpuNumber = 1;                         // CPU核数
        int cpuLogicalNumber = 1;                  // CPU逻辑数
        int int_eX = 0;                            // 鼠标X坐标
        int int_eY = 0;                            // 鼠标Y坐标
        int showFun = 1;                           // 要跳转的功能面板
        public Dictionary<string, int> dicThreadManagement = new Dictionary<string, int>();
        bool Poped = false;                        // ComTo 是否展开
        bool selectItem = false;                   // lviewFile_MouseDown 单选择
        /// <summary>
        /// Five anchor points, all at x 0. The first sits at y 61; the other four start at y 323
        /// and are 40 pixels apart (323, 363, 403, 443).
        /// </summary>
        System.Drawing.Point[] pointMenu = new System.Drawing.Point[]
                {
                    new Point(0,  61),
                    new Point(0, 323),
                    new Point(0, 363),
                    new Point(0, 403),
                    new Point(0, 443)
                };  // 菜单点
        System.Drawing.Point PointFun = new System.Drawing.Point(0, 101);                  // 功能点
        System.Drawing.Image imgTopLeft = Properties.Resources.topLeft;
        System.Drawing.Image imgTopRight = Properties.Resources.topRight;
        System.Drawing.Image frmClose = Properties.Resources.window_close;
        System.Drawing.Image frmClose_h = Properties.Resources.window_close_h;
        System.Drawing.Image frmMax = Properties.Resources.widow_max;
        System.Drawing.Image frmMax_h = Properties.Resources.widow_max_h;
        System.Drawing.Image frmRestore = Properties.Resources.widow_Restore;
        System.Drawing.Image frmRestore_h = Properties.Resources.widow_Restore_h;
        System.Drawing.Image frmMin = Properties.Resources.widow_min;
        System.Drawing.Image frmMin_h = Properties.Resources.widow_min_h;
        /// <summary>
        /// A field initializer cannot use instance members, so spathicon must be static.
        /// Image.FromFile throws while the form is being built if any of these six files is
        /// missing, and each file stays locked while its image is alive.
        /// </summary>
        System.Drawing.Image frmMenu = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-caidan-01.png");
        System.Drawing.Image frmBuy = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-goumai-01.png");
        System.Drawing.Image frmReg = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-zhuce-01.png");
        System.Drawing.Image frmMenu_h = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-caidan-02.png");
        System.Drawing.Image frmBuy_h = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-goumai-02.png");
        System.Drawing.Image frmReg_h = Image.FromFile(@"" + spathicon + @"frmMaininfo/btn-zhuce-03.png");
        /// <summary>
        /// These three captions stay empty until the Load handler fills them from positions 85 to
        /// 87 of the language array.
        /// </summary>
        string txtReg = string.Empty;
        string txtBuy = string.Empty;
        string txtMenu = string.Empty;
        /// <summary>
        /// Top-left corners of the register, buy and menu buttons. Until other code moves them, all
        /// three hit-test rectangles in MouseDown start at 0,0.
        /// </summary>
        PointF pReg = new PointF(0f, 0f);
        PointF pBuy = new PointF(0f, 0f);
        PointF pMenu = new PointF(0f, 0f);
        /// <summary>
        /// Default button size of 72 by 28 pixels. The constructor replaces these sizes from the
        /// language files for every language except zh-cn.
        /// </summary>
        int wReg = 72;
        int hReg = 28;
        int wBuy = 72;
        int hBuy = 28;
        int wMenu = 72;
        int hMenu = 28;
        /// <summary>
        /// Title-bar button state. It is reset to 0 when the pointer leaves the form or when
        /// MouseDown handles a title-bar button.
        /// </summary>
        int acButton = 0;
        /// <summary>
        /// Padding put in front of each function label's text in Load. The default is six spaces,
        /// and Japanese uses three, so " Split" would get six leading spaces in Chinese but three
        /// in Japanese.
        /// </summary>
        string strSpace = "      ";


        bool loadComplete = false;
        bool loadStart = false;
        /// <summary>
        /// Last size seen by SizeChanged. The 600 by 600 start means the first resize to any other
        /// size always goes through the layout checks.
        /// </summary>
        Size winSize = new Size(600, 600);
        string osVersion = "WinXP";                            // 系统版本
        /// <summary>
        /// These values match the Win32 WM_DROPFILES message number and the MSGFLT_ADD flag used
        /// when adding a message to a window's message filter.
        /// </summary>
        uint WM_DROPFILES = 0x233;
        uint MSGFLT_ADD = 1;
        string strmenuName = "";                  // 当前执行项
        string strmenuName_Fun = "";              // 上一个功能项
        bool hasWhile = false;
        int dirSelect = 0;                        //文件夹选取标志
        string wordMode = "1";
        string mergeMode = "1";
        string wordFormat = "2";
        #region 表单搭建
        public frmMainInfo()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the form paint
            // itself through one double-buffered pass. ResizeRedraw repaints the whole client area
            // on every resize, which keeps the buttons anchored to the right edge in the right
            // place.
            this.SetStyle(ControlStyles.UserPaint |
                            ControlStyles.ResizeRedraw |
                            ControlStyles.Selectable |
                            ControlStyles.SupportsTransparentBackColor |
                            ControlStyles.AllPaintingInWmPaint |
                            ControlStyles.OptimizedDoubleBuffer, true);
            // This runs after InitializeComponent. Creating the first WinForms control on a thread
            // installs the WinForms synchronization context there, so reading it earlier could
            // give null.
            syncContext = SynchronizationContext.Current; // 获得当前线程同步对象，这个对象可以让子线程访问主线程的空间
            CheckForIllegalCrossThreadCalls = false;
            this.picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles01.png");
            this.picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder01.png");
            this.lblAddFile_2.Image = Image.FromFile(spathicon + "icon-wenjian.png");
            this.lblAddFolder_2.Image = Image.FromFile(spathicon + "icon-wenjianjia.png");
            // Every language item first gets the plain spot icon; the switch below then marks only
            // the active language in blue and bold.
            this.tsmitemLanCN.Image = Properties.Resources.icon_spot;
            this.tsmitemLanEN.Image = Properties.Resources.icon_spot;
            this.tsmitemLanJA.Image = Properties.Resources.icon_spot;
            this.tsmitemLanTW.Image = Properties.Resources.icon_spot;
            switch (iniLanguage)
            {
                // Any language code not listed, including a different letter case such as "ZH-CN",
                // falls into default and gets the simplified-Chinese guide image and highlight.
                case "zh-cn":
                default:
                    this.tsmitemLanCN.Image = Properties.Resources.icon_spot_blue;
                    this.tsmitemLanCN.Font = new System.Drawing.Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo/bg_convertstep_zh-CN.png");
                    break;
                // English and Japanese hide the four contact labels; the two Chinese variants keep
                // them.
                case "en": this.tsmitemLanEN.Image = Properties.Resources.icon_spot_blue;
                    this.tsmitemLanEN.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo/bg_convertstep_en.png");
                    this.lblCqq.Visible = false;
                    this.llblCqq.Visible = false;
                    this.lblCtel.Visible = false;
                    this.lblCtel400.Visible = false;
                    break;
                case "ja": this.tsmitemLanJA.Image = Properties.Resources.icon_spot_blue;
                    this.tsmitemLanJA.Font = new System.Drawing.Font("MS Mincho", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo/bg_convertstep_Ja.png");
                    this.lblCqq.Visible = false;
                    this.llblCqq.Visible = false;
                    this.lblCtel.Visible = false;
                    this.lblCtel400.Visible = false;
                    // Japanese gets three spaces instead of six in front of the function labels
                    // built in Load.
                    strSpace = "   ";
                    break;
                case "zh-tw": this.tsmitemLanTW.Image = Properties.Resources.icon_spot_blue;
                    this.tsmitemLanTW.Font = new System.Drawing.Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
                    ImgGuide = Image.FromFile(spathicon + "frmMaininfo/bg_convertstep_zh-TW.png");
                    break;
            }
            this.ucAnimation_StartConvert1.BringToFront();
            this.ucAnimation_StartConvert1.filePath = spathicon + "frmMaininfo/AnimationCircular/zhuanhuan";
            this.ucAnimation_StartConvert1.Visible = true;
            this.uctlStartconvert_01.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlStartconvert_01.Text");
            this.uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01.png");
            this.uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01_add.png");
            this.uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
            this.uctlStartconvert_02.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlStartconvert_02.Text");


            // Layout data is read from a folder named after the language code under the start-up
            // directory, for example StartupPath\en\ for English.
            xmlHandle in_lg = new xmlHandle(iniLanguage, Application.StartupPath + "\\" + iniLanguage + "\\");
            // zh-cn keeps the designer layout. Every other language has its positions, sizes and
            // texts replaced from the language files.
            if (iniLanguage != "zh-cn")
            {
                // This temporary Button carries the animation control's name into
                // comPropertyButton. Its Location, Size and Font are then copied onto the real
                // animation control.
                Button but_tmp = new Button();
                but_tmp.Name = "ucAnimation_StartConvert1";

                in_lg.comPropertyButton(Name, but_tmp);
                ucAnimation_StartConvert1.Location = but_tmp.Location;
                ucAnimation_StartConvert1.Size = but_tmp.Size;
                ucAnimation_StartConvert1.Font = but_tmp.Font;

                in_lg.comPropertyLabel(Name, lblpnlAddFile);
                in_lg.comPropertyLabel(Name, lblpnlAddFolder);
                in_lg.comPropertyLabel(Name, lblClearListTxt);
                in_lg.comPropertyLabel(Name, lblAddFile_2);
                in_lg.comPropertyLabel(Name, lblAddFolder_2);
                in_lg.comPropertyLabel(Name, uctlStartconvert_01);
                in_lg.comPropertyLabel(Name, uctlStartconvert_02);

                //菜单功能
                in_lg.comPropertyLabel(Name, lblPDFEditor);
                in_lg.comPropertyLabel(Name, lblOCR);

                in_lg.comPropertyLabel(Name, lblDirectory);
                in_lg.comPropertyLabel(Name, lblwordmode);
                in_lg.comPropertyLabel(Name, lblFormat);
                in_lg.comPropertyLabel(Name, lblPdfMergeTxt);


                // The navigation bars and function labels are passed as arrays, so the helpers
                // handle each group in a single call.
                ucPicNavigationBar[] pnb_arr = new ucPicNavigationBar[] { ucpnbPdf, ucpnbPicOther, ucpnbPdfps, ucpnbEbook, ucpnbCaj };
                in_lg.comPropertyucPicNavigationBar(Name, pnb_arr);
                ucBufferLabel[] tmenu_arr = new ucBufferLabel[] {
                    lblPword, lblEepub, lblEmobi, lblEpdf, lblPexcel, lblPppt, lblPhtml,lblPtxt, 
                    lblPimg, lblOimg , lblOword, lblOexcel, lblOppt,
                    lblPSsplit, lblPSmerge, lblPSdecode, lblPScompress, lblPSgetimg,
                    lblCword, lblEword, lblEtxt, lblCfanyi, lblCocr
                };
                in_lg.comPropertyTmenu(Name, tmenu_arr);

                in_lg.comPropertyListView(Name, lviewFile);
                in_lg.comPropertyRadioButton(Name, rbtnDirectoryO);
                in_lg.comPropertyRadioButton(Name, rbtnDirectoryN);
                in_lg.comPropertyTextBox(Name, tbFolder);
                in_lg.comPropertyCLinkLabel(Name, llblCwebsite);
                in_lg.comPropertyCLinkLabel(Name, llblCqq);
                in_lg.comPropertyCLabel(Name, lblCqq);
                in_lg.comPropertyCLabel(Name, lblCtel);
                in_lg.comPropertyCLabel(Name, lblCwebsite);
                in_lg.comPropertyCLabelR(Name, lblCtel400);

                in_lg.comPropertyMenuStrip(Name, contextMenuStrip1);
                in_lg.comPropertyMenuStrip(Name, contextMenuStrip2);

                in_lg.comPropertyPanel(Name, pnlMode);
                in_lg.comPropertyRadioButton(Name, rbtnEdit);
                in_lg.comPropertyRadioButton(Name, rbtnView);
                in_lg.comPropertyPanel(Name, pnlFormat);
                in_lg.comPropertyRadioButton(Name, rbtnDoc);
                in_lg.comPropertyRadioButton(Name, rbtnDocx);
                in_lg.comPropertyRadioButton(Name, rbtnMergeY);
                in_lg.comPropertyRadioButton(Name, rbtnMergeN);

                // This overrides the 72 by 28 default sizes used to hit-test the register, buy and
                // menu areas in MouseDown.
                in_lg.GetWidthHeight(Name, "uctlSoftReg", out wReg, out hReg);
                in_lg.GetWidthHeight(Name, "uctlSoftBuy", out wBuy, out hBuy);
                in_lg.GetWidthHeight(Name, "uctlSoftMenu", out wMenu, out hMenu);
            }
            GetOSVersion();
            // This runs after localization, so these three controls stay hidden whatever the
            // language files set for them.
            this.lblPDFEditor.Visible = false;
            this.ucpnbCaj.Visible = false;
            this.lblOCR.Visible = false;

            // The contact texts are set last and do not depend on the language.
            this.llblCqq.Text = "100000000";
            this.lblCtel400.Text = "400-000-0000";
            this.llblCwebsite.Text = "www.converter.example";

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void frmMainInfo_Load(object sender, EventArgs e)
        {
            lviewFile.GridLines = false;
            // The list's clear button image comes from the same icon folder as the other images,
            // so a missing file throws here while the form loads.
            this.picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
            this.Text = Program.mainTitleShort;
            // Saves the title that was just set into config.ini.
            iniName.write_ini("MainInfoText", this.Text, "App");
            // Default split mode: one output file per page. Default picture format: PNG.
            Fconstant.g_splitsettings.split_page_mode = Fconstant.tsplitpagemode.tspm_onebyone;      //分割每页为一个文件
            Fconstant.pictureFormat = Fconstant.picFormat.pngFormat;

            string frm_name = this.Name;

            backGroundShowHide();

            // The order of this array is the contract: Language_Load returns its strings in the
            // same positions, and the assignments below read them by fixed index from 0 to 89.
            // Inserting a key shifts every later index.
            string[] lg_name_arr = new string[]{
                "lblAddFile",
                "lblAddFolder",
                "lblClearList",
                "lblDirectory",
                "rbtnDirectoryO" , "rbtnDirectoryN",
                "lblPdfMergeTxt",
                "rbtnMergeY", "rbtnMergeN",
                "lblwordmode",
                "rbtnFast", "rbtnCompatible",
                "lblFormat",
                "rbtnDoc" , "rbtnDocx",
                "lblCqq",
                "lblCtel",
                "lblCwebsite",
                "tsmitemTutorial",
                "tsmitemLanguage",
                "tsmitemUpdate",
                "tsmitemFeedback",
                "tsmitemAbout",
                "tsmitemLanTW",
                "tsmitemLanCN",
                "tsmitemLanEN",
                "tsmitemLanJA",
                "lstFile.RecNo",
                "lstFile.FileName",
                "lstFile.PageCount",
                "lstFile.SelectPages",
                "lstFile.Status",
                "lstFile.Open",
                "lstFile.folder",
                "lstFile.del",
                "lstFile.StateReady",
                "lstFile.StateDoing",
                "lstFile.StateDone",
                "tsmiStart.Text",
                "tsmiClear.Text",
                "tsmiPageSet.Text1",
                "tsmiAddWater.Text",
                "tsmiPicFormat.Text",
                "tsmiConvertTo.Text",
                "tsmiPicJPG.Text",
                "tsmiPicPNG.Text",
                "tsmiPicBMP.Text",
                "tsmiPicGIF.Text",
                "tsmiPicTIF.Text",
                "tsmiPicEMF.Text",
                "tsmiPicWMF.Text",
                "tsmiConvertWord.Text",
                "tsmiConvertExcel.Text",
                "tsmiConvertPic.Text",
                "tsmiConvertHtml.Text",
                "tsmiConvertPpt.Text",
                "tsmiConvertTxt.Text",
                "ucpnbPdf" ,"ucpnbPicOther","ucpnbPdfps","ucpnbEbook","ucpnbCaj",
                "lblPDFEditor","lblOCR",
                //功能名 lblXxx
                "lblPword","lblEepub","lblEmobi","lblEpdf",
                "lblPexcel","lblPppt","lblPhtml","lblPtxt",
                "lblPimg",
                "lblOimg",
                "lblOword","lblOexcel","lblOppt",
                "lblPSsplit","lblPSmerge","lblPSdecode","lblPScompress","lblPSgetimg",
                "lblCword","lblEword","lblEtxt",
                "uctlSoftReg.Text" ,"uctlSoftBuy.Text","uctlSoftMenu.Text",
                "lblCfanyi", "lblCocr"
            };

            // For example, index 64 is the text for "lblPword" and 88 is the text for "lblCfanyi".
            // This is why lblCfanyi and lblCocr read 88 and 89 after the three captions at 85 to
            // 87.
            string[] lg_name_t = GetINI.Language_Load(iniLanguage, frm_name, lg_name_arr);
            this.lblpnlAddFile.Text = lg_name_t[0];
            this.lblAddFile_2.Text = lg_name_t[0];
            this.lblpnlAddFolder.Text = lg_name_t[1];
            this.lblAddFolder_2.Text = lg_name_t[1];
            this.lblClearListTxt.Text = lg_name_t[2];
            this.lblDirectory.Text = lg_name_t[3];
            this.rbtnDirectoryO.Text = lg_name_t[4];
            this.rbtnDirectoryN.Text = lg_name_t[5];
            this.lblPdfMergeTxt.Text = lg_name_t[6];
            this.rbtnMergeY.Text = lg_name_t[7];
            this.rbtnMergeN.Text = lg_name_t[8];
            this.lblwordmode.Text = lg_name_t[9];
            // Keys 10 and 11 are "rbtnFast" and "rbtnCompatible"; their texts are shown on
            // rbtnEdit and rbtnView.
            this.rbtnEdit.Text = lg_name_t[10];
            this.rbtnView.Text = lg_name_t[11];
            this.lblFormat.Text = lg_name_t[12];
            this.rbtnDoc.Text = lg_name_t[13];
            this.rbtnDocx.Text = lg_name_t[14];
            // The Docx option is checked by default each time the form loads.
            this.rbtnDocx.Checked = true;
            this.lblCqq.Text = lg_name_t[15];
            this.lblCtel.Text = lg_name_t[16];
            this.lblCwebsite.Text = lg_name_t[17];
            this.tsmitemTutorial.Text = lg_name_t[18];
            this.tsmitemLanguage.Text = lg_name_t[19];
            this.tsmitemUpdate.Text = lg_name_t[20];
            this.tsmitemFeedback.Text = lg_name_t[21];
            this.tsmitemAbout.Text = lg_name_t[22];
            this.tsmitemLanTW.Text = lg_name_t[23];
            this.tsmitemLanCN.Text = lg_name_t[24];
            this.tsmitemLanEN.Text = lg_name_t[25];
            this.tsmitemLanJA.Text = lg_name_t[26];

            // These set the list's own column and state captions (index, file name, pages, status
            // and so on), not the texts of individual rows.
            this.lviewFile.IndexText = lg_name_t[27];
            this.lviewFile.FileNameText = lg_name_t[28];
            this.lviewFile.PageCountText = lg_name_t[29];
            this.lviewFile.SelectPageText = lg_name_t[30];
            this.lviewFile.StatusText = lg_name_t[31];
            this.lviewFile.OpenText = lg_name_t[32];
            this.lviewFile.FolderText = lg_name_t[33];
            this.lviewFile.DelText = lg_name_t[34];
            this.lviewFile.StateReady = lg_name_t[35];
            this.lviewFile.StateDoing = lg_name_t[36];
            this.lviewFile.StateDone = lg_name_t[37];

            this.tsmiStart.Text = lg_name_t[38];
            this.tsmiClear.Text = lg_name_t[39];
            this.tsmiPageSet.Text = lg_name_t[40];
            this.tsmiAddWater.Text = lg_name_t[41];
            this.tsmiPicFormat.Text = lg_name_t[42];
            this.tsmiConvertTo.Text = lg_name_t[43];
            this.tsmiPicJPG.Text = lg_name_t[44];
            this.tsmiPicPNG.Text = lg_name_t[45];
            this.tsmiPicBMP.Text = lg_name_t[46];
            this.tsmiPicGIF.Text = lg_name_t[47];
            this.tsmiPicTIF.Text = lg_name_t[48];
            this.tsmiPicEMF.Text = lg_name_t[49];
            this.tsmiPicWMF.Text = lg_name_t[50];
            this.tsmiConvertWord.Text = lg_name_t[51];
            this.tsmiConvertExcel.Text = lg_name_t[52];
            this.tsmiConvertPic.Text = lg_name_t[53];
            this.tsmiConvertHtml.Text = lg_name_t[54];
            this.tsmiConvertPpt.Text = lg_name_t[55];
            this.tsmiConvertTxt.Text = lg_name_t[56];
            Fconstant.g_splitsettings.split_page_mode = Fconstant.tsplitpagemode.tspm_onebyone;      //分割每页为一个文件
            Fconstant.pictureFormat = Fconstant.picFormat.pngFormat;
            ucpnbPdf.LabContext = lg_name_t[57];
            ucpnbPicOther.LabContext = lg_name_t[58];
            ucpnbPdfps.LabContext = lg_name_t[59];
            ucpnbEbook.LabContext = lg_name_t[60];
            ucpnbCaj.LabContext = lg_name_t[61];

            lblPDFEditor.Text = lg_name_t[62];
            lblOCR.Text = lg_name_t[63];

            // Each function label gets the strSpace padding in front, so its text is indented the
            // same amount.
            this.lblPword.Text = strSpace + lg_name_t[64];
            this.lblEepub.Text = strSpace + lg_name_t[65];
            this.lblEmobi.Text = strSpace + lg_name_t[66];
            this.lblEpdf.Text = strSpace + lg_name_t[67];
            this.lblPexcel.Text = strSpace + lg_name_t[68];
            this.lblPppt.Text = strSpace + lg_name_t[69];
            this.lblPhtml.Text = strSpace + lg_name_t[70];
            this.lblPtxt.Text = strSpace + lg_name_t[71];
            this.lblPimg.Text = strSpace + lg_name_t[72];
            this.lblOimg.Text = strSpace + lg_name_t[73];
            this.lblOword.Text = strSpace + lg_name_t[74];
            this.lblOexcel.Text = strSpace + lg_name_t[75];
            this.lblOppt.Text = strSpace + lg_name_t[76];
            this.lblPSsplit.Text = strSpace + lg_name_t[77];
            this.lblPSmerge.Text = strSpace + lg_name_t[78];
            this.lblPSdecode.Text = strSpace + lg_name_t[79];
            this.lblPScompress.Text = strSpace + lg_name_t[80];
            this.lblPSgetimg.Text = strSpace + lg_name_t[81];
            this.lblCword.Text = strSpace + lg_name_t[82];
            this.lblEword.Text = strSpace + lg_name_t[83];
            this.lblEtxt.Text = strSpace + lg_name_t[84];
            this.lblCfanyi.Text = strSpace + lg_name_t[88];
            this.lblCocr.Text = strSpace + lg_name_t[89];
            // These captions go into fields, not controls, because the register, buy and menu
            // buttons are drawn in the title band rather than being controls.
            txtReg = lg_name_t[85];
            txtBuy = lg_name_t[86];
            txtMenu = lg_name_t[87];

            this.lblPDFEditor.ForeColor = Color.FromArgb(38, 143, 240);
            this.lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_bj_01.jpg");
            this.lblOCR.ForeColor = Color.FromArgb(184, 110, 22);
            this.lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_ocr_01.jpg");

            // ImgGuide was chosen by language in the constructor.
            this.picConvertstep.Image = ImgGuide;

            // This comparison ignores case. It matches the constructor, where non-zh-cn languages
            // replace the list layout, so the column widths are recalculated once here.
            if (iniLanguage.ToLower() != "zh-cn")
            {
                SetListView_Width();
            }
        }
        /// <summary>
        /// 窗口大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainInfo_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing also raises SizeChanged, so that case is skipped. Comparing with winSize
            // skips events where the size did not really change.
            if (this.WindowState != FormWindowState.Minimized && (winSize.Width != this.Width || winSize.Height != this.Height))
            {
                winSize.Width = this.Width;
                winSize.Height = this.Height;
                // For example, a width of 880 hides both labels with the _2 suffix and 900 shows
                // them. A height of 527 shows the contact panel and 526 hides it.
                if (this.Width < 900)
                    this.lblAddFolder_2.Visible = this.lblAddFile_2.Visible = false;
                else
                    this.lblAddFolder_2.Visible = this.lblAddFile_2.Visible = true;
                if (this.Height > 526)
                    this.pnlContact.Visible = true;
                else
                    this.pnlContact.Visible = false;
                // Column widths are recalculated on every real resize; the constructor and Load
                // call the same method.
                Thread wd = new Thread(new ThreadStart(SetListView_Width));
                wd.IsBackground = true;
                wd.Start();
                
            }
        }
        /// <summary>
        /// 鼠标离开窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainInfo_MouseLeave(object sender, EventArgs e)
        {
            // Clears the button state and repaints only the top 60 pixels, where the title-bar
            // buttons are drawn.
            acButton = 0; 
            this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
        }
        /// <summary>
        /// 窗口 菜单 购买 注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks are ignored until loadComplete is set, because the button positions and sizes
            // are not final before then.
            if (loadComplete)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Rectangle rectMenu = Rectangle.FromLTRB((int)pMenu.X, (int)pMenu.Y, (int)pMenu.X + wMenu, (int)pMenu.Y + hMenu);
                    // The window buttons are placed from the right edge, each as wide and high as
                    // its image. For example, with a width of 1000, minimize starts at x 885,
                    // maximize at 925 and close at 965.
                    Rectangle minFormR = Rectangle.FromLTRB(this.Width - 115, 0, this.Width - 115 + frmMin.Width, frmMin.Height);
                    Rectangle maxFormR = Rectangle.FromLTRB(this.Width - 75, 0, this.Width - 75 + frmMax.Width, frmMax.Height);
                    Rectangle closeFormR = Rectangle.FromLTRB(this.Width - 35, 0, this.Width - 35 + frmClose.Width, frmClose.Height);

                    Rectangle rlblReg = Rectangle.FromLTRB((int)pReg.X, (int)pReg.Y, (int)pReg.X + wReg, (int)pReg.Y + hReg);

                    Rectangle rlblBuy = Rectangle.FromLTRB((int)pBuy.X, (int)pBuy.Y, (int)pBuy.X + wBuy, (int)pBuy.Y + hBuy);

                    // The areas are tested in this order and the first hit wins. Register and buy
                    // only respond while the app is unregistered; otherwise clicks there fall
                    // through to the later tests.
                    if (rlblReg.Contains(e.Location) && !Program.appIsReg)
                    {
                        acButton = 0;
                        frmRegDlg regDlg = new frmRegDlg();
                        regDlg.StartPosition = FormStartPosition.CenterParent;
                        regDlg.ShowDialog(this);
                        // Closing the dialog with OK does not prove registration, so the state is
                        // checked again with Is_Reg before Program.appIsReg is set.
                        if (regDlg.DialogResult == DialogResult.OK)
                        {
                            this.Text = Program.mainTitleShort;
                            if (new reg().Is_Reg() == true)
                            {
                                Program.appIsReg = true;
                                // A successful registration repaints the whole 60-pixel band so
                                // that both the register and buy buttons redraw; a failure
                                // repaints only the register area.
                                this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
                            }
                            else
                            {
                                Program.appIsReg = false;
                                this.Invalidate(rlblReg);
                            }
                        }
                        else
                        {
                            this.Invalidate(rlblReg);
                        }
                        return;
                    }
                    else if (rlblBuy.Contains(e.Location) && !Program.appIsReg)
                    {
                        acButton = 0;
                        this.Invalidate(rlblBuy);
                        visitHttpAddress("buy");
                        return;
                    }
                    else if (rectMenu.Contains(e.Location))
                    {
                        acButton = 0;
                        this.Invalidate(rectMenu);
                        // The menu opens at the menu button's left edge, 30 pixels above the top
                        // of the main split container, in that container's coordinates.
                        contextMenuStrip2.Show(this.splitconMain, rectMenu.Left, -30);
                        return;
                    }
                    else if (minFormR.Contains(e.Location))//点击了最小化按钮
                    {
                        acButton = 0;
                        this.Invalidate(minFormR);
                        this.WindowState = FormWindowState.Minimized;
                        return;
                    }
                    else if (maxFormR.Contains(e.Location))
                    {
                        acButton = 0;
                        this.Invalidate(maxFormR);
                        // This toggles the window: maximize when it is not maximized, otherwise
                        // restore to normal.
                        if (this.WindowState != FormWindowState.Maximized)
                            this.WindowState = FormWindowState.Maximized;
                        else
                            this.WindowState = FormWindowState.Normal;
                        return;
                    }
                    else if (closeFormR.Contains(e.Location))    //点击了关闭按钮
                    {
                        // Unlike the other buttons, close leaves acButton and the invalidated area
                        // as they are and goes straight to WinformClose.
                        WinformClose();
                        return;
                    }
                }
            }
        }
        #endregion

    }
}
