namespace PDFConvert.WinForm
{
    partial class frmMainInfo
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitconMain = new System.Windows.Forms.SplitContainer();
            this.ucpnbPdf = new PDFConvert.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlPdf = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblPword = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPexcel = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPppt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPhtml = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPimg = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPtxt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucpnbPicOther = new PDFConvert.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlOther = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblOimg = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblOword = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblOexcel = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblOppt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucpnbPdfps = new PDFConvert.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlPdfps = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblPSsplit = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPSmerge = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPSdecode = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPScompress = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblPSgetimg = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucpnbEbook = new PDFConvert.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlEbook = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblEpdf = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblEword = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblEtxt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblEmobi = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblEepub = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucpnbCaj = new PDFConvert.WinForm.Ucontrol.ucPicNavigationBar();
            this.pnlCAJ = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblCword = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblCfanyi = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblCocr = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pnlContact = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblCqq = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.llblCqq = new System.Windows.Forms.LinkLabel();
            this.lblCtel = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblCtel400 = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblCwebsite = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.llblCwebsite = new System.Windows.Forms.LinkLabel();
            this.lblPDFEditor = new PDFConvert.WinForm.Ucontrol.ucLabelBimg();
            this.lblOCR = new PDFConvert.WinForm.Ucontrol.ucLabelBimg();
            this.ucPanelBuffer1 = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.TLayoutPanel = new PDFConvert.WinForm.Ucontrol.ucBufferTableLayoutPane();
            this.pnlAddFile = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.picpnlAddFile = new PDFConvert.WinForm.Ucontrol.ucBufferPicture();
            this.lblpnlAddFile = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pnlAddFolder = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.picpnlAddFolder = new PDFConvert.WinForm.Ucontrol.ucBufferPicture();
            this.lblpnlAddFolder = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pnlClearList = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.picClearList = new PDFConvert.WinForm.Ucontrol.ucBufferPicture();
            this.lblClearListTxt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pltext = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.uctblPage = new PDFConvert.WinForm.Ucontrol.ucTextBoxBorder();
            this.picConvertstep = new PDFConvert.WinForm.Ucontrol.ucBufferPicture();
            this.cpbLoading = new PDFConvert.WinForm.Ucontrol.ucProgressBarCircular();
            this.lviewFile = new PDFConvert.WinForm.Ucontrol.ucListViewPlus();
            this.pnlCParameter = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.pnlPdfword = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblwordmode = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.rbtnEdit = new System.Windows.Forms.RadioButton();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.lblFormat = new System.Windows.Forms.Label();
            this.pnlFormat = new System.Windows.Forms.Panel();
            this.rbtnDoc = new System.Windows.Forms.RadioButton();
            this.rbtnDocx = new System.Windows.Forms.RadioButton();
            this.pnlImgPdf = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblPdfMergeTxt = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.rbtnMergeY = new System.Windows.Forms.RadioButton();
            this.rbtnMergeN = new System.Windows.Forms.RadioButton();
            this.pnlSetupcon = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.pnlCDirectory = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.lblDirectory = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.rbtnDirectoryO = new System.Windows.Forms.RadioButton();
            this.rbtnDirectoryN = new System.Windows.Forms.RadioButton();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.picFolder = new PDFConvert.WinForm.Ucontrol.ucBufferPicture();
            this.lblAddFile_2 = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.lblAddFolder_2 = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.uctlStartconvert_01 = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucAnimation_StartConvert1 = new PDFConvert.WinForm.Ucontrol.ucAnimation_StartConvert();
            this.uctlStartconvert_02 = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.pnlFilllbl = new PDFConvert.WinForm.Ucontrol.ucPanelBuffer();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tlTipPage = new System.Windows.Forms.ToolTip(this.components);
            this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPageSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddWater = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertTo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicPNG = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicGIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicTIF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicEMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicWMF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertPpt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvertTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemTutorial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanCN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanTW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanEN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmitemLanJA = new System.Windows.Forms.ToolStripMenuItem();
            this.oFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fbdSetFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.fgdlgBrowser = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitconMain)).BeginInit();
            this.splitconMain.Panel1.SuspendLayout();
            this.splitconMain.Panel2.SuspendLayout();
            this.splitconMain.SuspendLayout();
            this.pnlPdf.SuspendLayout();
            this.pnlOther.SuspendLayout();
            this.pnlPdfps.SuspendLayout();
            this.pnlEbook.SuspendLayout();
            this.pnlCAJ.SuspendLayout();
            this.pnlContact.SuspendLayout();
            this.ucPanelBuffer1.SuspendLayout();
            this.TLayoutPanel.SuspendLayout();
            this.pnlAddFile.SuspendLayout();
            this.pnlAddFolder.SuspendLayout();
            this.pnlClearList.SuspendLayout();
            this.pltext.SuspendLayout();
            this.pnlCParameter.SuspendLayout();
            this.pnlPdfword.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlFormat.SuspendLayout();
            this.pnlImgPdf.SuspendLayout();
            this.pnlSetupcon.SuspendLayout();
            this.pnlCDirectory.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertstep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClearList)).BeginInit();
            this.SuspendLayout();
            // 
            // splitconMain
            // 
            this.splitconMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitconMain.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.splitconMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitconMain.IsSplitterFixed = true;
            this.splitconMain.Location = new System.Drawing.Point(3, 61);
            this.splitconMain.Name = "splitconMain";
            // 
            // splitconMain.Panel1
            // 
            this.splitconMain.Panel1.Controls.Add(this.lblPDFEditor);
            this.splitconMain.Panel1.Controls.Add(this.lblOCR);
            this.splitconMain.Panel1.Controls.Add(this.pnlContact);
            this.splitconMain.Panel1.Controls.Add(this.pnlCAJ);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbCaj);
            this.splitconMain.Panel1.Controls.Add(this.pnlEbook);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbEbook);
            this.splitconMain.Panel1.Controls.Add(this.pnlPdfps);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPdfps);
            this.splitconMain.Panel1.Controls.Add(this.pnlOther);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPicOther);
            this.splitconMain.Panel1.Controls.Add(this.pnlPdf);
            this.splitconMain.Panel1.Controls.Add(this.ucpnbPdf);
            this.splitconMain.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // splitconMain.Panel2
            // 
            this.splitconMain.Panel2.Controls.Add(this.cpbLoading);
            this.splitconMain.Panel2.Controls.Add(this.pltext);
            this.splitconMain.Panel2.Controls.Add(this.picConvertstep);
            this.splitconMain.Panel2.Controls.Add(this.lviewFile);
            this.splitconMain.Panel2.Controls.Add(this.ucPanelBuffer1);
            this.splitconMain.Panel2.Controls.Add(this.pnlCParameter);
            this.splitconMain.Panel2.Controls.Add(this.pnlSetupcon);
            this.splitconMain.Panel2.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.splitconMain.Size = new System.Drawing.Size(990, 576);
            this.splitconMain.SplitterDistance = 200;
            this.splitconMain.SplitterWidth = 1;
            this.splitconMain.TabIndex = 1;
            // 
            // ucpnbPdf
            // 
            this.ucpnbPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucpnbPdf.Location = new System.Drawing.Point(0, 0);
            this.ucpnbPdf.Name = "ucpnbPdf";
            this.ucpnbPdf.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPdf.TabIndex = 2;
            this.ucpnbPdf.rtnImage = global::PDFConvert.WinForm.Properties.Resources.arrow_expand;
            this.ucpnbPdf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlPdf
            // 
            this.pnlPdf.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.pnlPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlPdf.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlPdf.Controls.Add(this.lblPtxt);
            this.pnlPdf.Controls.Add(this.lblPimg);
            this.pnlPdf.Controls.Add(this.lblPhtml);
            this.pnlPdf.Controls.Add(this.lblPppt);
            this.pnlPdf.Controls.Add(this.lblPexcel);
            this.pnlPdf.Controls.Add(this.lblPword);
            this.pnlPdf.Location = new System.Drawing.Point(0, 40);
            this.pnlPdf.Name = "pnlPdf";
            this.pnlPdf.Size = new System.Drawing.Size(200, 222);
            this.pnlPdf.TabIndex = 3;
            // 
            // lblPword
            // 
            this.lblPword.BackColor = System.Drawing.Color.FromArgb(216, 236, 254);
            this.lblPword.ForeColor = System.Drawing.Color.FromArgb(0, 122, 243);
            this.lblPword.Location = new System.Drawing.Point(0, 0);
            this.lblPword.Name = "lblPword";
            this.lblPword.Size = new System.Drawing.Size(200, 36);
            this.lblPword.TabIndex = 4;
            this.lblPword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPexcel
            // 
            this.lblPexcel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPexcel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPexcel.Location = new System.Drawing.Point(0, 37);
            this.lblPexcel.Name = "lblPexcel";
            this.lblPexcel.Size = new System.Drawing.Size(200, 36);
            this.lblPexcel.TabIndex = 5;
            this.lblPexcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPexcel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPexcel.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPexcel.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPppt
            // 
            this.lblPppt.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPppt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPppt.Location = new System.Drawing.Point(0, 74);
            this.lblPppt.Name = "lblPppt";
            this.lblPppt.Size = new System.Drawing.Size(200, 36);
            this.lblPppt.TabIndex = 6;
            this.lblPppt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPppt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPppt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPppt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPhtml
            // 
            this.lblPhtml.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPhtml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPhtml.Location = new System.Drawing.Point(0, 111);
            this.lblPhtml.Name = "lblPhtml";
            this.lblPhtml.Size = new System.Drawing.Size(200, 36);
            this.lblPhtml.TabIndex = 7;
            this.lblPhtml.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhtml.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPhtml.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPhtml.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPimg
            // 
            this.lblPimg.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPimg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPimg.Location = new System.Drawing.Point(0, 148);
            this.lblPimg.Name = "lblPimg";
            this.lblPimg.Size = new System.Drawing.Size(200, 36);
            this.lblPimg.TabIndex = 8;
            this.lblPimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPtxt
            // 
            this.lblPtxt.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPtxt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPtxt.Location = new System.Drawing.Point(0, 185);
            this.lblPtxt.Name = "lblPtxt";
            this.lblPtxt.Size = new System.Drawing.Size(200, 36);
            this.lblPtxt.TabIndex = 9;
            this.lblPtxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPtxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPtxt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPtxt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // ucpnbPicOther
            // 
            this.ucpnbPicOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucpnbPicOther.Location = new System.Drawing.Point(0, 262);
            this.ucpnbPicOther.Name = "ucpnbPicOther";
            this.ucpnbPicOther.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPicOther.TabIndex = 10;
            this.ucpnbPicOther.rtnImage = global::PDFConvert.WinForm.Properties.Resources.arrow_contract;
            this.ucpnbPicOther.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlOther
            // 
            this.pnlOther.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.pnlOther.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlOther.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlOther.Controls.Add(this.lblOppt);
            this.pnlOther.Controls.Add(this.lblOexcel);
            this.pnlOther.Controls.Add(this.lblOword);
            this.pnlOther.Controls.Add(this.lblOimg);
            this.pnlOther.Location = new System.Drawing.Point(0, 302);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Size = new System.Drawing.Size(200, 148);
            this.pnlOther.TabIndex = 11;
            this.pnlOther.Visible = false;
            // 
            // lblOimg
            // 
            this.lblOimg.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblOimg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOimg.Location = new System.Drawing.Point(0, 0);
            this.lblOimg.Name = "lblOimg";
            this.lblOimg.Size = new System.Drawing.Size(200, 36);
            this.lblOimg.TabIndex = 12;
            this.lblOimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOword
            // 
            this.lblOword.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblOword.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOword.Location = new System.Drawing.Point(0, 37);
            this.lblOword.Name = "lblOword";
            this.lblOword.Size = new System.Drawing.Size(200, 36);
            this.lblOword.TabIndex = 13;
            this.lblOword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOexcel
            // 
            this.lblOexcel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblOexcel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOexcel.Location = new System.Drawing.Point(0, 74);
            this.lblOexcel.Name = "lblOexcel";
            this.lblOexcel.Size = new System.Drawing.Size(200, 36);
            this.lblOexcel.TabIndex = 14;
            this.lblOexcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOexcel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOexcel.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOexcel.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblOppt
            // 
            this.lblOppt.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblOppt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOppt.Location = new System.Drawing.Point(0, 111);
            this.lblOppt.Name = "lblOppt";
            this.lblOppt.Size = new System.Drawing.Size(200, 36);
            this.lblOppt.TabIndex = 15;
            this.lblOppt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOppt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblOppt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblOppt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // ucpnbPdfps
            // 
            this.ucpnbPdfps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucpnbPdfps.Location = new System.Drawing.Point(0, 302);
            this.ucpnbPdfps.Name = "ucpnbPdfps";
            this.ucpnbPdfps.Size = new System.Drawing.Size(200, 40);
            this.ucpnbPdfps.TabIndex = 16;
            this.ucpnbPdfps.rtnImage = global::PDFConvert.WinForm.Properties.Resources.arrow_contract;
            this.ucpnbPdfps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlPdfps
            // 
            this.pnlPdfps.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.pnlPdfps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlPdfps.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlPdfps.Controls.Add(this.lblPSgetimg);
            this.pnlPdfps.Controls.Add(this.lblPScompress);
            this.pnlPdfps.Controls.Add(this.lblPSdecode);
            this.pnlPdfps.Controls.Add(this.lblPSmerge);
            this.pnlPdfps.Controls.Add(this.lblPSsplit);
            this.pnlPdfps.Location = new System.Drawing.Point(0, 342);
            this.pnlPdfps.Name = "pnlPdfps";
            this.pnlPdfps.Size = new System.Drawing.Size(200, 185);
            this.pnlPdfps.TabIndex = 17;
            this.pnlPdfps.Visible = false;
            // 
            // lblPSsplit
            // 
            this.lblPSsplit.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPSsplit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPSsplit.Location = new System.Drawing.Point(0, 0);
            this.lblPSsplit.Name = "lblPSsplit";
            this.lblPSsplit.Size = new System.Drawing.Size(200, 36);
            this.lblPSsplit.TabIndex = 18;
            this.lblPSsplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSsplit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSsplit.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSsplit.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSmerge
            // 
            this.lblPSmerge.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPSmerge.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPSmerge.Location = new System.Drawing.Point(0, 37);
            this.lblPSmerge.Name = "lblPSmerge";
            this.lblPSmerge.Size = new System.Drawing.Size(200, 36);
            this.lblPSmerge.TabIndex = 19;
            this.lblPSmerge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSmerge.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSmerge.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSmerge.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSdecode
            // 
            this.lblPSdecode.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPSdecode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPSdecode.Location = new System.Drawing.Point(0, 74);
            this.lblPSdecode.Name = "lblPSdecode";
            this.lblPSdecode.Size = new System.Drawing.Size(200, 36);
            this.lblPSdecode.TabIndex = 20;
            this.lblPSdecode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSdecode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSdecode.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSdecode.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPScompress
            // 
            this.lblPScompress.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPScompress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPScompress.Location = new System.Drawing.Point(0, 111);
            this.lblPScompress.Name = "lblPScompress";
            this.lblPScompress.Size = new System.Drawing.Size(200, 36);
            this.lblPScompress.TabIndex = 21;
            this.lblPScompress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPScompress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPScompress.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPScompress.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblPSgetimg
            // 
            this.lblPSgetimg.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblPSgetimg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPSgetimg.Location = new System.Drawing.Point(0, 148);
            this.lblPSgetimg.Name = "lblPSgetimg";
            this.lblPSgetimg.Size = new System.Drawing.Size(200, 36);
            this.lblPSgetimg.TabIndex = 22;
            this.lblPSgetimg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPSgetimg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblPSgetimg.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblPSgetimg.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // ucpnbEbook
            // 
            this.ucpnbEbook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucpnbEbook.Location = new System.Drawing.Point(0, 342);
            this.ucpnbEbook.Name = "ucpnbEbook";
            this.ucpnbEbook.Size = new System.Drawing.Size(200, 40);
            this.ucpnbEbook.TabIndex = 23;
            this.ucpnbEbook.rtnImage = global::PDFConvert.WinForm.Properties.Resources.arrow_contract;
            this.ucpnbEbook.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlEbook
            // 
            this.pnlEbook.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.pnlEbook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlEbook.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlEbook.Controls.Add(this.lblEepub);
            this.pnlEbook.Controls.Add(this.lblEmobi);
            this.pnlEbook.Controls.Add(this.lblEtxt);
            this.pnlEbook.Controls.Add(this.lblEword);
            this.pnlEbook.Controls.Add(this.lblEpdf);
            this.pnlEbook.Location = new System.Drawing.Point(0, 382);
            this.pnlEbook.Name = "pnlEbook";
            this.pnlEbook.Size = new System.Drawing.Size(200, 185);
            this.pnlEbook.TabIndex = 24;
            this.pnlEbook.Visible = false;
            // 
            // lblEpdf
            // 
            this.lblEpdf.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblEpdf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEpdf.Location = new System.Drawing.Point(0, 0);
            this.lblEpdf.Name = "lblEpdf";
            this.lblEpdf.Size = new System.Drawing.Size(200, 36);
            this.lblEpdf.TabIndex = 25;
            this.lblEpdf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEpdf.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEpdf.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEpdf.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEword
            // 
            this.lblEword.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblEword.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEword.Location = new System.Drawing.Point(0, 37);
            this.lblEword.Name = "lblEword";
            this.lblEword.Size = new System.Drawing.Size(200, 36);
            this.lblEword.TabIndex = 26;
            this.lblEword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEtxt
            // 
            this.lblEtxt.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblEtxt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEtxt.Location = new System.Drawing.Point(0, 74);
            this.lblEtxt.Name = "lblEtxt";
            this.lblEtxt.Size = new System.Drawing.Size(200, 36);
            this.lblEtxt.TabIndex = 27;
            this.lblEtxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEtxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEtxt.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEtxt.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEmobi
            // 
            this.lblEmobi.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblEmobi.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEmobi.Location = new System.Drawing.Point(0, 111);
            this.lblEmobi.Name = "lblEmobi";
            this.lblEmobi.Size = new System.Drawing.Size(200, 36);
            this.lblEmobi.TabIndex = 28;
            this.lblEmobi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEmobi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEmobi.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEmobi.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblEepub
            // 
            this.lblEepub.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblEepub.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEepub.Location = new System.Drawing.Point(0, 148);
            this.lblEepub.Name = "lblEepub";
            this.lblEepub.Size = new System.Drawing.Size(200, 36);
            this.lblEepub.TabIndex = 29;
            this.lblEepub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEepub.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblEepub.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblEepub.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // ucpnbCaj
            // 
            this.ucpnbCaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucpnbCaj.Location = new System.Drawing.Point(0, 382);
            this.ucpnbCaj.Name = "ucpnbCaj";
            this.ucpnbCaj.Size = new System.Drawing.Size(200, 40);
            this.ucpnbCaj.TabIndex = 30;
            this.ucpnbCaj.rtnImage = global::PDFConvert.WinForm.Properties.Resources.arrow_contract;
            this.ucpnbCaj.Visible = false;
            this.ucpnbCaj.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuSwitch_Click);
            // 
            // pnlCAJ
            // 
            this.pnlCAJ.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.pnlCAJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlCAJ.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCAJ.Controls.Add(this.lblCocr);
            this.pnlCAJ.Controls.Add(this.lblCfanyi);
            this.pnlCAJ.Controls.Add(this.lblCword);
            this.pnlCAJ.Location = new System.Drawing.Point(0, 422);
            this.pnlCAJ.Name = "pnlCAJ";
            this.pnlCAJ.Size = new System.Drawing.Size(200, 111);
            this.pnlCAJ.TabIndex = 31;
            this.pnlCAJ.Visible = false;
            // 
            // lblCword
            // 
            this.lblCword.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCword.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCword.Location = new System.Drawing.Point(0, 0);
            this.lblCword.Name = "lblCword";
            this.lblCword.Size = new System.Drawing.Size(200, 36);
            this.lblCword.TabIndex = 32;
            this.lblCword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCword.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCword.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCword.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblCfanyi
            // 
            this.lblCfanyi.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCfanyi.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCfanyi.Location = new System.Drawing.Point(0, 37);
            this.lblCfanyi.Name = "lblCfanyi";
            this.lblCfanyi.Size = new System.Drawing.Size(200, 36);
            this.lblCfanyi.TabIndex = 33;
            this.lblCfanyi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCfanyi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCfanyi.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCfanyi.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // lblCocr
            // 
            this.lblCocr.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblCocr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCocr.Location = new System.Drawing.Point(0, 74);
            this.lblCocr.Name = "lblCocr";
            this.lblCocr.Size = new System.Drawing.Size(200, 36);
            this.lblCocr.TabIndex = 34;
            this.lblCocr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCocr.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuFunc_Click);
            this.lblCocr.MouseEnter += new System.EventHandler(this.MenuFunc_Hover);
            this.lblCocr.MouseLeave += new System.EventHandler(this.MenuFunc_Leave);
            // 
            // pnlContact
            // 
            this.pnlContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlContact.Controls.Add(this.llblCwebsite);
            this.pnlContact.Controls.Add(this.lblCwebsite);
            this.pnlContact.Controls.Add(this.lblCtel400);
            this.pnlContact.Controls.Add(this.lblCtel);
            this.pnlContact.Controls.Add(this.llblCqq);
            this.pnlContact.Controls.Add(this.lblCqq);
            this.pnlContact.Location = new System.Drawing.Point(0, 466);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(200, 110);
            this.pnlContact.TabIndex = 35;
            // 
            // lblCqq
            // 
            this.lblCqq.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblCqq.Location = new System.Drawing.Point(14, 12);
            this.lblCqq.Name = "lblCqq";
            this.lblCqq.Size = new System.Drawing.Size(70, 24);
            this.lblCqq.TabIndex = 36;
            this.lblCqq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llblCqq
            // 
            this.llblCqq.BackColor = System.Drawing.Color.Transparent;
            this.llblCqq.LinkColor = System.Drawing.Color.FromArgb(38, 143, 240);
            this.llblCqq.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblCqq.Location = new System.Drawing.Point(84, 12);
            this.llblCqq.Name = "llblCqq";
            this.llblCqq.Size = new System.Drawing.Size(112, 24);
            this.llblCqq.TabIndex = 37;
            this.llblCqq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llblCqq.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llbCqq_MouseClick);
            // 
            // lblCtel
            // 
            this.lblCtel.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblCtel.Location = new System.Drawing.Point(14, 40);
            this.lblCtel.Name = "lblCtel";
            this.lblCtel.Size = new System.Drawing.Size(70, 24);
            this.lblCtel.TabIndex = 38;
            this.lblCtel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCtel400
            // 
            this.lblCtel400.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblCtel400.Location = new System.Drawing.Point(84, 40);
            this.lblCtel400.Name = "lblCtel400";
            this.lblCtel400.Size = new System.Drawing.Size(112, 24);
            this.lblCtel400.TabIndex = 39;
            this.lblCtel400.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCwebsite
            // 
            this.lblCwebsite.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblCwebsite.Location = new System.Drawing.Point(14, 68);
            this.lblCwebsite.Name = "lblCwebsite";
            this.lblCwebsite.Size = new System.Drawing.Size(70, 24);
            this.lblCwebsite.TabIndex = 40;
            this.lblCwebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llblCwebsite
            // 
            this.llblCwebsite.BackColor = System.Drawing.Color.Transparent;
            this.llblCwebsite.LinkColor = System.Drawing.Color.FromArgb(38, 143, 240);
            this.llblCwebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblCwebsite.Location = new System.Drawing.Point(84, 68);
            this.llblCwebsite.Name = "llblCwebsite";
            this.llblCwebsite.Size = new System.Drawing.Size(112, 24);
            this.llblCwebsite.TabIndex = 41;
            this.llblCwebsite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llblCwebsite.MouseClick += new System.Windows.Forms.MouseEventHandler(this.llblCwebsite_MouseClick);
            // 
            // lblPDFEditor
            // 
            this.lblPDFEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPDFEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPDFEditor.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPDFEditor.Location = new System.Drawing.Point(10, 386);
            this.lblPDFEditor.Name = "lblPDFEditor";
            this.lblPDFEditor.Size = new System.Drawing.Size(180, 36);
            this.lblPDFEditor.TabIndex = 42;
            this.lblPDFEditor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPDFEditor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblPDFEditor_MouseClick);
            this.lblPDFEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPDFEditor_MouseDown);
            this.lblPDFEditor.MouseEnter += new System.EventHandler(this.lblPDFEditor_MouseEnter);
            this.lblPDFEditor.MouseLeave += new System.EventHandler(this.lblPDFEditor_MouseLeave);
            // 
            // lblOCR
            // 
            this.lblOCR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOCR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCR.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOCR.Location = new System.Drawing.Point(10, 426);
            this.lblOCR.Name = "lblOCR";
            this.lblOCR.Size = new System.Drawing.Size(180, 36);
            this.lblOCR.TabIndex = 43;
            this.lblOCR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOCR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOCR_MouseClick);
            this.lblOCR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCR_MouseDown);
            this.lblOCR.MouseEnter += new System.EventHandler(this.lblOCR_MouseEnter);
            this.lblOCR.MouseLeave += new System.EventHandler(this.lblOCR_MouseLeave);
            // 
            // ucPanelBuffer1
            // 
            this.ucPanelBuffer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPanelBuffer1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ucPanelBuffer1.Controls.Add(this.TLayoutPanel);
            this.ucPanelBuffer1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelBuffer1.Name = "ucPanelBuffer1";
            this.ucPanelBuffer1.Size = new System.Drawing.Size(789, 40);
            this.ucPanelBuffer1.TabIndex = 44;
            // 
            // TLayoutPanel
            // 
            this.TLayoutPanel.ColumnCount = 3;
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.TLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.TLayoutPanel.Controls.Add(this.pnlAddFile, 0, 0);
            this.TLayoutPanel.Controls.Add(this.pnlAddFolder, 1, 0);
            this.TLayoutPanel.Controls.Add(this.pnlClearList, 2, 0);
            this.TLayoutPanel.Location = new System.Drawing.Point(10, 0);
            this.TLayoutPanel.Name = "TLayoutPanel";
            this.TLayoutPanel.Size = new System.Drawing.Size(390, 40);
            this.TLayoutPanel.TabIndex = 45;
            this.TLayoutPanel.RowCount = 1;
            this.TLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // pnlAddFile
            // 
            this.pnlAddFile.Controls.Add(this.lblpnlAddFile);
            this.pnlAddFile.Controls.Add(this.picpnlAddFile);
            this.pnlAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAddFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddFile.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddFile.Location = new System.Drawing.Point(0, 0);
            this.pnlAddFile.Name = "pnlAddFile";
            this.pnlAddFile.Size = new System.Drawing.Size(130, 40);
            this.pnlAddFile.TabIndex = 46;
            this.pnlAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.pnlAddFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.pnlAddFile.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.pnlAddFile.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // picpnlAddFile
            // 
            this.picpnlAddFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picpnlAddFile.Location = new System.Drawing.Point(8, 6);
            this.picpnlAddFile.Name = "picpnlAddFile";
            this.picpnlAddFile.Size = new System.Drawing.Size(28, 28);
            this.picpnlAddFile.TabIndex = 47;
            this.picpnlAddFile.TabStop = false;
            this.picpnlAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.picpnlAddFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.picpnlAddFile.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.picpnlAddFile.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // lblpnlAddFile
            // 
            this.lblpnlAddFile.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpnlAddFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblpnlAddFile.Location = new System.Drawing.Point(40, 0);
            this.lblpnlAddFile.Name = "lblpnlAddFile";
            this.lblpnlAddFile.Size = new System.Drawing.Size(90, 40);
            this.lblpnlAddFile.TabIndex = 48;
            this.lblpnlAddFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblpnlAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.lblpnlAddFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.lblpnlAddFile.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.lblpnlAddFile.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // pnlAddFolder
            // 
            this.pnlAddFolder.Controls.Add(this.lblpnlAddFolder);
            this.pnlAddFolder.Controls.Add(this.picpnlAddFolder);
            this.pnlAddFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlAddFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddFolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddFolder.Location = new System.Drawing.Point(0, 0);
            this.pnlAddFolder.Name = "pnlAddFolder";
            this.pnlAddFolder.Size = new System.Drawing.Size(130, 40);
            this.pnlAddFolder.TabIndex = 49;
            this.pnlAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.pnlAddFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.pnlAddFolder.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.pnlAddFolder.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // picpnlAddFolder
            // 
            this.picpnlAddFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picpnlAddFolder.Location = new System.Drawing.Point(8, 6);
            this.picpnlAddFolder.Name = "picpnlAddFolder";
            this.picpnlAddFolder.Size = new System.Drawing.Size(28, 28);
            this.picpnlAddFolder.TabIndex = 50;
            this.picpnlAddFolder.TabStop = false;
            this.picpnlAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.picpnlAddFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.picpnlAddFolder.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.picpnlAddFolder.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // lblpnlAddFolder
            // 
            this.lblpnlAddFolder.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpnlAddFolder.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblpnlAddFolder.Location = new System.Drawing.Point(40, 0);
            this.lblpnlAddFolder.Name = "lblpnlAddFolder";
            this.lblpnlAddFolder.Size = new System.Drawing.Size(90, 40);
            this.lblpnlAddFolder.TabIndex = 51;
            this.lblpnlAddFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblpnlAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.lblpnlAddFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.lblpnlAddFolder.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.lblpnlAddFolder.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // pnlClearList
            // 
            this.pnlClearList.Controls.Add(this.lblClearListTxt);
            this.pnlClearList.Controls.Add(this.picClearList);
            this.pnlClearList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlClearList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClearList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlClearList.Location = new System.Drawing.Point(0, 0);
            this.pnlClearList.Name = "pnlClearList";
            this.pnlClearList.Size = new System.Drawing.Size(130, 40);
            this.pnlClearList.TabIndex = 52;
            this.pnlClearList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClearlist_MouseClick);
            this.pnlClearList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClearList_MouseDown);
            this.pnlClearList.MouseEnter += new System.EventHandler(this.picClearList_MouseEnter);
            this.pnlClearList.MouseLeave += new System.EventHandler(this.picClearList_MouseLeave);
            // 
            // picClearList
            // 
            this.picClearList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picClearList.Location = new System.Drawing.Point(8, 6);
            this.picClearList.Name = "picClearList";
            this.picClearList.Size = new System.Drawing.Size(28, 28);
            this.picClearList.TabIndex = 53;
            this.picClearList.TabStop = false;
            this.picClearList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClearlist_MouseClick);
            this.picClearList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClearList_MouseDown);
            this.picClearList.MouseEnter += new System.EventHandler(this.picClearList_MouseEnter);
            this.picClearList.MouseLeave += new System.EventHandler(this.picClearList_MouseLeave);
            // 
            // lblClearListTxt
            // 
            this.lblClearListTxt.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClearListTxt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblClearListTxt.Location = new System.Drawing.Point(40, 0);
            this.lblClearListTxt.Name = "lblClearListTxt";
            this.lblClearListTxt.Size = new System.Drawing.Size(90, 40);
            this.lblClearListTxt.TabIndex = 54;
            this.lblClearListTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClearListTxt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblClearlist_MouseClick);
            this.lblClearListTxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picClearList_MouseDown);
            this.lblClearListTxt.MouseEnter += new System.EventHandler(this.picClearList_MouseEnter);
            this.lblClearListTxt.MouseLeave += new System.EventHandler(this.picClearList_MouseLeave);
            // 
            // pltext
            // 
            this.pltext.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pltext.Controls.Add(this.uctblPage);
            this.pltext.Location = new System.Drawing.Point(300, 80);
            this.pltext.Name = "pltext";
            this.pltext.Size = new System.Drawing.Size(110, 42);
            this.pltext.TabIndex = 55;
            this.pltext.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.pltext.Visible = false;
            // 
            // uctblPage
            // 
            this.uctblPage.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.uctblPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uctblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctblPage.Location = new System.Drawing.Point(3, 12);
            this.uctblPage.Name = "uctblPage";
            this.uctblPage.Size = new System.Drawing.Size(104, 17);
            this.uctblPage.TabIndex = 56;
            this.uctblPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxPage_KeyDown);
            this.uctblPage.Leave += new System.EventHandler(this.comboBoxPage_Leave);
            this.uctblPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uctblPage_MouseDown);
            this.uctblPage.MouseLeave += new System.EventHandler(this.uctblPage_MouseLeave);
            // 
            // picConvertstep
            // 
            this.picConvertstep.AllowDrop = true;
            this.picConvertstep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picConvertstep.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.picConvertstep.Location = new System.Drawing.Point(0, 40);
            this.picConvertstep.Name = "picConvertstep";
            this.picConvertstep.Size = new System.Drawing.Size(789, 395);
            this.picConvertstep.TabIndex = 57;
            this.picConvertstep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picConvertstep.TabStop = false;
            this.picConvertstep.DragEnter += new System.Windows.Forms.DragEventHandler(this.picConvertstep_DragEnter);
            // 
            // cpbLoading
            // 
            this.cpbLoading.BackColor = System.Drawing.Color.Transparent;
            this.cpbLoading.Location = new System.Drawing.Point(345, 188);
            this.cpbLoading.Name = "cpbLoading";
            this.cpbLoading.Size = new System.Drawing.Size(100, 100);
            this.cpbLoading.TabIndex = 58;
            this.cpbLoading.ProgressColor = System.Drawing.Color.FromArgb(38, 143, 240);
            this.cpbLoading.Visible = false;
            // 
            // lviewFile
            // 
            this.lviewFile.AllowDrop = true;
            this.lviewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lviewFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lviewFile.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lviewFile.Location = new System.Drawing.Point(0, 40);
            this.lviewFile.Name = "lviewFile";
            this.lviewFile.Size = new System.Drawing.Size(789, 395);
            this.lviewFile.TabIndex = 59;
            this.lviewFile.UseCompatibleStateImageBehavior = false;
            this.lviewFile.OnStatusButtonClicked += new PDFConvert.WinForm.Ucontrol.StatusButtonClickedHandler(this.lviewFile_OnStatusButtonClicked);
            this.lviewFile.OnOpenFileButtonClicked += new PDFConvert.WinForm.Ucontrol.ListButtonClickedHandler(this.lviewFile_OnOpenFileButtonClicked);
            this.lviewFile.OnOpenDirectoryButtonClicked += new PDFConvert.WinForm.Ucontrol.ListButtonClickedHandler(this.lviewFile_OnOpenDirectoryButtonClicked);
            this.lviewFile.OnDeleteButtonClicked += new PDFConvert.WinForm.Ucontrol.ListButtonClickedHandler(this.lviewFile_OnDeleteButtonClicked);
            this.lviewFile.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lviewFile_ItemSelectionChanged);
            this.lviewFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.lviewFile_DragDrop);
            this.lviewFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.lviewFile_DragEnter);
            this.lviewFile.DragLeave += new System.EventHandler(this.lviewFile_DragLeave);
            this.lviewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lviewFile_MouseClick);
            this.lviewFile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lviewFile_MouseMove);
            // 
            // pnlCParameter
            // 
            this.pnlCParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCParameter.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlCParameter.Controls.Add(this.pnlPdfword);
            this.pnlCParameter.Controls.Add(this.pnlImgPdf);
            this.pnlCParameter.Location = new System.Drawing.Point(0, 435);
            this.pnlCParameter.Name = "pnlCParameter";
            this.pnlCParameter.Size = new System.Drawing.Size(789, 40);
            this.pnlCParameter.TabIndex = 60;
            // 
            // pnlPdfword
            // 
            this.pnlPdfword.Controls.Add(this.pnlFormat);
            this.pnlPdfword.Controls.Add(this.lblFormat);
            this.pnlPdfword.Controls.Add(this.pnlMode);
            this.pnlPdfword.Controls.Add(this.lblwordmode);
            this.pnlPdfword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPdfword.Location = new System.Drawing.Point(0, 0);
            this.pnlPdfword.Name = "pnlPdfword";
            this.pnlPdfword.Size = new System.Drawing.Size(789, 40);
            this.pnlPdfword.TabIndex = 61;
            // 
            // pnlImgPdf
            // 
            this.pnlImgPdf.Controls.Add(this.rbtnMergeN);
            this.pnlImgPdf.Controls.Add(this.rbtnMergeY);
            this.pnlImgPdf.Controls.Add(this.lblPdfMergeTxt);
            this.pnlImgPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImgPdf.Location = new System.Drawing.Point(0, 0);
            this.pnlImgPdf.Name = "pnlImgPdf";
            this.pnlImgPdf.Size = new System.Drawing.Size(789, 40);
            this.pnlImgPdf.TabIndex = 62;
            this.pnlImgPdf.Visible = false;
            // 
            // lblwordmode
            // 
            this.lblwordmode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblwordmode.Location = new System.Drawing.Point(20, 8);
            this.lblwordmode.Name = "lblwordmode";
            this.lblwordmode.Size = new System.Drawing.Size(90, 24);
            this.lblwordmode.TabIndex = 63;
            this.lblwordmode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMode
            // 
            this.pnlMode.Controls.Add(this.rbtnView);
            this.pnlMode.Controls.Add(this.rbtnEdit);
            this.pnlMode.Location = new System.Drawing.Point(110, 6);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(200, 28);
            this.pnlMode.TabIndex = 64;
            // 
            // rbtnEdit
            // 
            this.rbtnEdit.Checked = true;
            this.rbtnEdit.Location = new System.Drawing.Point(0, 2);
            this.rbtnEdit.Name = "rbtnEdit";
            this.rbtnEdit.Size = new System.Drawing.Size(95, 24);
            this.rbtnEdit.TabIndex = 65;
            this.rbtnEdit.UseVisualStyleBackColor = true;
            this.rbtnEdit.Click += new System.EventHandler(this.rbtnEdit_Click);
            // 
            // rbtnView
            // 
            this.rbtnView.Location = new System.Drawing.Point(100, 2);
            this.rbtnView.Name = "rbtnView";
            this.rbtnView.Size = new System.Drawing.Size(95, 24);
            this.rbtnView.TabIndex = 66;
            this.rbtnView.UseVisualStyleBackColor = true;
            this.rbtnView.Click += new System.EventHandler(this.rbtnView_Click);
            // 
            // lblFormat
            // 
            this.lblFormat.Location = new System.Drawing.Point(340, 8);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(90, 24);
            this.lblFormat.TabIndex = 67;
            this.lblFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFormat
            // 
            this.pnlFormat.Controls.Add(this.rbtnDocx);
            this.pnlFormat.Controls.Add(this.rbtnDoc);
            this.pnlFormat.Location = new System.Drawing.Point(430, 6);
            this.pnlFormat.Name = "pnlFormat";
            this.pnlFormat.Size = new System.Drawing.Size(160, 28);
            this.pnlFormat.TabIndex = 68;
            // 
            // rbtnDoc
            // 
            this.rbtnDoc.Location = new System.Drawing.Point(0, 2);
            this.rbtnDoc.Name = "rbtnDoc";
            this.rbtnDoc.Size = new System.Drawing.Size(75, 24);
            this.rbtnDoc.TabIndex = 69;
            this.rbtnDoc.UseVisualStyleBackColor = true;
            this.rbtnDoc.Click += new System.EventHandler(this.rbtnDoc_Click);
            // 
            // rbtnDocx
            // 
            this.rbtnDocx.Checked = true;
            this.rbtnDocx.Location = new System.Drawing.Point(80, 2);
            this.rbtnDocx.Name = "rbtnDocx";
            this.rbtnDocx.Size = new System.Drawing.Size(75, 24);
            this.rbtnDocx.TabIndex = 70;
            this.rbtnDocx.UseVisualStyleBackColor = true;
            this.rbtnDocx.Click += new System.EventHandler(this.rbtnDocx_Click);
            // 
            // lblPdfMergeTxt
            // 
            this.lblPdfMergeTxt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPdfMergeTxt.Location = new System.Drawing.Point(20, 8);
            this.lblPdfMergeTxt.Name = "lblPdfMergeTxt";
            this.lblPdfMergeTxt.Size = new System.Drawing.Size(150, 24);
            this.lblPdfMergeTxt.TabIndex = 71;
            this.lblPdfMergeTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnMergeY
            // 
            this.rbtnMergeY.Checked = true;
            this.rbtnMergeY.Location = new System.Drawing.Point(170, 8);
            this.rbtnMergeY.Name = "rbtnMergeY";
            this.rbtnMergeY.Size = new System.Drawing.Size(90, 24);
            this.rbtnMergeY.TabIndex = 72;
            this.rbtnMergeY.UseVisualStyleBackColor = true;
            this.rbtnMergeY.Click += new System.EventHandler(this.rbtnMergeY_Click);
            // 
            // rbtnMergeN
            // 
            this.rbtnMergeN.Location = new System.Drawing.Point(270, 8);
            this.rbtnMergeN.Name = "rbtnMergeN";
            this.rbtnMergeN.Size = new System.Drawing.Size(90, 24);
            this.rbtnMergeN.TabIndex = 73;
            this.rbtnMergeN.UseVisualStyleBackColor = true;
            this.rbtnMergeN.Click += new System.EventHandler(this.rbtnMergeN_Click);
            // 
            // pnlSetupcon
            // 
            this.pnlSetupcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSetupcon.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlSetupcon.Controls.Add(this.ucAnimation_StartConvert1);
            this.pnlSetupcon.Controls.Add(this.uctlStartconvert_02);
            this.pnlSetupcon.Controls.Add(this.uctlStartconvert_01);
            this.pnlSetupcon.Controls.Add(this.lblAddFolder_2);
            this.pnlSetupcon.Controls.Add(this.lblAddFile_2);
            this.pnlSetupcon.Controls.Add(this.pnlCDirectory);
            this.pnlSetupcon.Location = new System.Drawing.Point(0, 476);
            this.pnlSetupcon.Name = "pnlSetupcon";
            this.pnlSetupcon.Size = new System.Drawing.Size(789, 100);
            this.pnlSetupcon.TabIndex = 74;
            // 
            // pnlCDirectory
            // 
            this.pnlCDirectory.Controls.Add(this.picFolder);
            this.pnlCDirectory.Controls.Add(this.tbFolder);
            this.pnlCDirectory.Controls.Add(this.rbtnDirectoryN);
            this.pnlCDirectory.Controls.Add(this.rbtnDirectoryO);
            this.pnlCDirectory.Controls.Add(this.lblDirectory);
            this.pnlCDirectory.Location = new System.Drawing.Point(10, 8);
            this.pnlCDirectory.Name = "pnlCDirectory";
            this.pnlCDirectory.Size = new System.Drawing.Size(540, 40);
            this.pnlCDirectory.TabIndex = 75;
            // 
            // lblDirectory
            // 
            this.lblDirectory.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDirectory.Location = new System.Drawing.Point(10, 8);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(90, 24);
            this.lblDirectory.TabIndex = 76;
            this.lblDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnDirectoryO
            // 
            this.rbtnDirectoryO.Checked = true;
            this.rbtnDirectoryO.Location = new System.Drawing.Point(100, 8);
            this.rbtnDirectoryO.Name = "rbtnDirectoryO";
            this.rbtnDirectoryO.Size = new System.Drawing.Size(110, 24);
            this.rbtnDirectoryO.TabIndex = 77;
            this.rbtnDirectoryO.UseVisualStyleBackColor = true;
            this.rbtnDirectoryO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryO_MouseClick);
            this.rbtnDirectoryO.Validating += new System.ComponentModel.CancelEventHandler(this.rbtnDirectoryO_Validating);
            // 
            // rbtnDirectoryN
            // 
            this.rbtnDirectoryN.Location = new System.Drawing.Point(210, 8);
            this.rbtnDirectoryN.Name = "rbtnDirectoryN";
            this.rbtnDirectoryN.Size = new System.Drawing.Size(110, 24);
            this.rbtnDirectoryN.TabIndex = 78;
            this.rbtnDirectoryN.UseVisualStyleBackColor = true;
            this.rbtnDirectoryN.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryN_MouseClick);
            this.rbtnDirectoryN.Validating += new System.ComponentModel.CancelEventHandler(this.rbtnDirectoryN_Validating);
            // 
            // tbFolder
            // 
            this.tbFolder.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.tbFolder.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.tbFolder.Location = new System.Drawing.Point(320, 8);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(180, 24);
            this.tbFolder.TabIndex = 79;
            this.tbFolder.ReadOnly = true;
            this.tbFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbFolder_MouseDown);
            // 
            // picFolder
            // 
            this.picFolder.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.picFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFolder.Location = new System.Drawing.Point(502, 8);
            this.picFolder.Name = "picFolder";
            this.picFolder.Size = new System.Drawing.Size(24, 24);
            this.picFolder.TabIndex = 80;
            this.picFolder.TabStop = false;
            this.picFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbtnDirectoryN_MouseClick);
            // 
            // lblAddFile_2
            // 
            this.lblAddFile_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFile_2.ForeColor = System.Drawing.Color.FromArgb(38, 143, 240);
            this.lblAddFile_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFile_2.Location = new System.Drawing.Point(20, 56);
            this.lblAddFile_2.Name = "lblAddFile_2";
            this.lblAddFile_2.Size = new System.Drawing.Size(76, 30);
            this.lblAddFile_2.TabIndex = 81;
            this.lblAddFile_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddFile_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseClick);
            this.lblAddFile_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFile_MouseDown);
            this.lblAddFile_2.MouseEnter += new System.EventHandler(this.lblAddFile_MouseEnter);
            this.lblAddFile_2.MouseLeave += new System.EventHandler(this.lblAddFile_MouseLeave);
            // 
            // lblAddFolder_2
            // 
            this.lblAddFolder_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddFolder_2.ForeColor = System.Drawing.Color.FromArgb(38, 143, 240);
            this.lblAddFolder_2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddFolder_2.Location = new System.Drawing.Point(110, 56);
            this.lblAddFolder_2.Name = "lblAddFolder_2";
            this.lblAddFolder_2.Size = new System.Drawing.Size(90, 30);
            this.lblAddFolder_2.TabIndex = 82;
            this.lblAddFolder_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddFolder_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAddfolder_MouseClick);
            this.lblAddFolder_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblAddFolder_MouseDown);
            this.lblAddFolder_2.MouseEnter += new System.EventHandler(this.lblAddFolder_MouseEnter);
            this.lblAddFolder_2.MouseLeave += new System.EventHandler(this.lblAddFolder_MouseLeave);
            // 
            // uctlStartconvert_01
            // 
            this.uctlStartconvert_01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uctlStartconvert_01.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.uctlStartconvert_01.Location = new System.Drawing.Point(400, 38);
            this.uctlStartconvert_01.Name = "uctlStartconvert_01";
            this.uctlStartconvert_01.Size = new System.Drawing.Size(180, 24);
            this.uctlStartconvert_01.TabIndex = 83;
            this.uctlStartconvert_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucAnimation_StartConvert1
            // 
            this.ucAnimation_StartConvert1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAnimation_StartConvert1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucAnimation_StartConvert1.Location = new System.Drawing.Point(606, 31);
            this.ucAnimation_StartConvert1.Name = "ucAnimation_StartConvert1";
            this.ucAnimation_StartConvert1.Size = new System.Drawing.Size(38, 38);
            this.ucAnimation_StartConvert1.TabIndex = 84;
            this.ucAnimation_StartConvert1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseClick);
            this.ucAnimation_StartConvert1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseDown);
            this.ucAnimation_StartConvert1.MouseEnter += new System.EventHandler(this.picStartconvert_MouseEnter);
            this.ucAnimation_StartConvert1.MouseLeave += new System.EventHandler(this.picStartconvert_MouseLeave);
            this.ucAnimation_StartConvert1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uctlStartconvert_MouseUp);
            // 
            // uctlStartconvert_02
            // 
            this.uctlStartconvert_02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uctlStartconvert_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uctlStartconvert_02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uctlStartconvert_02.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uctlStartconvert_02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uctlStartconvert_02.Location = new System.Drawing.Point(596, 22);
            this.uctlStartconvert_02.Name = "uctlStartconvert_02";
            this.uctlStartconvert_02.Size = new System.Drawing.Size(176, 56);
            this.uctlStartconvert_02.TabIndex = 85;
            this.uctlStartconvert_02.Padding = new System.Windows.Forms.Padding(10, 0, 14, 0);
            this.uctlStartconvert_02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uctlStartconvert_02.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseClick);
            this.uctlStartconvert_02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picStartconvert_MouseDown);
            this.uctlStartconvert_02.MouseEnter += new System.EventHandler(this.picStartconvert_MouseEnter);
            this.uctlStartconvert_02.MouseLeave += new System.EventHandler(this.uctlStartconvert_MouseLeave);
            this.uctlStartconvert_02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uctlStartconvert_MouseUp);
            // 
            // pnlFilllbl
            // 
            this.pnlFilllbl.BackColor = System.Drawing.Color.FromArgb(216, 236, 254);
            this.pnlFilllbl.Location = new System.Drawing.Point(0, 101);
            this.pnlFilllbl.Name = "pnlFilllbl";
            this.pnlFilllbl.Size = new System.Drawing.Size(3, 36);
            this.pnlFilllbl.TabIndex = 86;
            this.pnlFilllbl.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStart,
            this.tsmiClear,
            this.toolStripMenuItem1,
            this.tsmiPageSet,
            this.tsmiAddWater,
            this.tsmiPicFormat,
            this.tsmiConvertTo});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 142);
            // 
            // tsmiStart
            // 
            this.tsmiStart.Name = "tsmiStart";
            this.tsmiStart.Size = new System.Drawing.Size(160, 22);
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Size = new System.Drawing.Size(160, 22);
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 6);
            // 
            // tsmiPageSet
            // 
            this.tsmiPageSet.Name = "tsmiPageSet";
            this.tsmiPageSet.Size = new System.Drawing.Size(160, 22);
            this.tsmiPageSet.Click += new System.EventHandler(this.tsmiPageSet_Click);
            // 
            // tsmiAddWater
            // 
            this.tsmiAddWater.Name = "tsmiAddWater";
            this.tsmiAddWater.Size = new System.Drawing.Size(160, 22);
            this.tsmiAddWater.Click += new System.EventHandler(this.tsmiAddWater_Click);
            // 
            // tsmiPicFormat
            // 
            this.tsmiPicFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPicJPG,
            this.tsmiPicPNG,
            this.tsmiPicBMP,
            this.tsmiPicGIF,
            this.tsmiPicTIF,
            this.tsmiPicEMF,
            this.tsmiPicWMF});
            this.tsmiPicFormat.Name = "tsmiPicFormat";
            this.tsmiPicFormat.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmiConvertTo
            // 
            this.tsmiConvertTo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiConvertWord,
            this.tsmiConvertExcel,
            this.tsmiConvertPic,
            this.tsmiConvertHtml,
            this.tsmiConvertPpt,
            this.tsmiConvertTxt});
            this.tsmiConvertTo.Name = "tsmiConvertTo";
            this.tsmiConvertTo.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmiPicJPG
            // 
            this.tsmiPicJPG.Name = "tsmiPicJPG";
            this.tsmiPicJPG.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicJPG.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicPNG
            // 
            this.tsmiPicPNG.Name = "tsmiPicPNG";
            this.tsmiPicPNG.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicPNG.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicBMP
            // 
            this.tsmiPicBMP.Name = "tsmiPicBMP";
            this.tsmiPicBMP.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicBMP.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicGIF
            // 
            this.tsmiPicGIF.Name = "tsmiPicGIF";
            this.tsmiPicGIF.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicGIF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicTIF
            // 
            this.tsmiPicTIF.Name = "tsmiPicTIF";
            this.tsmiPicTIF.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicTIF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicEMF
            // 
            this.tsmiPicEMF.Name = "tsmiPicEMF";
            this.tsmiPicEMF.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicEMF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiPicWMF
            // 
            this.tsmiPicWMF.Name = "tsmiPicWMF";
            this.tsmiPicWMF.Size = new System.Drawing.Size(160, 22);
            this.tsmiPicWMF.Click += new System.EventHandler(this.tsmiPicFormat_Click);
            // 
            // tsmiConvertWord
            // 
            this.tsmiConvertWord.Name = "tsmiConvertWord";
            this.tsmiConvertWord.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertWord.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertExcel
            // 
            this.tsmiConvertExcel.Name = "tsmiConvertExcel";
            this.tsmiConvertExcel.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertExcel.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertPic
            // 
            this.tsmiConvertPic.Name = "tsmiConvertPic";
            this.tsmiConvertPic.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertPic.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertHtml
            // 
            this.tsmiConvertHtml.Name = "tsmiConvertHtml";
            this.tsmiConvertHtml.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertHtml.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertPpt
            // 
            this.tsmiConvertPpt.Name = "tsmiConvertPpt";
            this.tsmiConvertPpt.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertPpt.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // tsmiConvertTxt
            // 
            this.tsmiConvertTxt.Name = "tsmiConvertTxt";
            this.tsmiConvertTxt.Size = new System.Drawing.Size(160, 22);
            this.tsmiConvertTxt.Click += new System.EventHandler(this.tsmiConvertFormat_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemTutorial,
            this.tsmitemLanguage,
            this.tsmitemUpdate,
            this.tsmitemFeedback,
            this.tsmitemAbout});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 114);
            this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmitemMenu_Click);
            // 
            // tsmitemTutorial
            // 
            this.tsmitemTutorial.Name = "tsmitemTutorial";
            this.tsmitemTutorial.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemLanguage
            // 
            this.tsmitemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemLanCN,
            this.tsmitemLanTW,
            this.tsmitemLanEN,
            this.tsmitemLanJA});
            this.tsmitemLanguage.Name = "tsmitemLanguage";
            this.tsmitemLanguage.Size = new System.Drawing.Size(160, 22);
            this.tsmitemLanguage.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmitemMenu_Click);
            // 
            // tsmitemUpdate
            // 
            this.tsmitemUpdate.Name = "tsmitemUpdate";
            this.tsmitemUpdate.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemFeedback
            // 
            this.tsmitemFeedback.Name = "tsmitemFeedback";
            this.tsmitemFeedback.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemAbout
            // 
            this.tsmitemAbout.Name = "tsmitemAbout";
            this.tsmitemAbout.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemLanCN
            // 
            this.tsmitemLanCN.Name = "tsmitemLanCN";
            this.tsmitemLanCN.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemLanTW
            // 
            this.tsmitemLanTW.Name = "tsmitemLanTW";
            this.tsmitemLanTW.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemLanEN
            // 
            this.tsmitemLanEN.Name = "tsmitemLanEN";
            this.tsmitemLanEN.Size = new System.Drawing.Size(160, 22);
            // 
            // tsmitemLanJA
            // 
            this.tsmitemLanJA.Name = "tsmitemLanJA";
            this.tsmitemLanJA.Size = new System.Drawing.Size(160, 22);
            // 
            // oFileDialog
            // 
            this.oFileDialog.Multiselect = true;
            // 
            // frmMainInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ClientSize = new System.Drawing.Size(996, 640);
            this.Controls.Add(this.pnlFilllbl);
            this.Controls.Add(this.splitconMain);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "frmMainInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMainInfo";
            this.Activated += new System.EventHandler(this.MainInfo_Activated);
            this.Load += new System.EventHandler(this.frmMainInfo_Load);
            this.Shown += new System.EventHandler(this.frmMainInfo_Shown);
            this.SizeChanged += new System.EventHandler(this.frmMainInfo_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.frmMainInfo_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMainInfo_MouseDown);
            this.MouseLeave += new System.EventHandler(this.frmMainInfo_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMainInfo_MouseMove);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.splitconMain.Panel1.ResumeLayout(false);
            this.splitconMain.Panel2.ResumeLayout(false);
            this.pnlPdf.ResumeLayout(false);
            this.pnlOther.ResumeLayout(false);
            this.pnlPdfps.ResumeLayout(false);
            this.pnlEbook.ResumeLayout(false);
            this.pnlCAJ.ResumeLayout(false);
            this.pnlContact.ResumeLayout(false);
            this.ucPanelBuffer1.ResumeLayout(false);
            this.TLayoutPanel.ResumeLayout(false);
            this.pnlAddFile.ResumeLayout(false);
            this.pnlAddFolder.ResumeLayout(false);
            this.pnlClearList.ResumeLayout(false);
            this.pltext.ResumeLayout(false);
            this.pnlCParameter.ResumeLayout(false);
            this.pnlPdfword.ResumeLayout(false);
            this.pnlMode.ResumeLayout(false);
            this.pnlFormat.ResumeLayout(false);
            this.pnlImgPdf.ResumeLayout(false);
            this.pnlSetupcon.ResumeLayout(false);
            this.pnlCDirectory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitconMain)).EndInit();
            this.splitconMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertstep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlAddFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClearList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 切换功能时复位的进度环
        /// </summary>
        private PDFConvert.WinForm.Ucontrol.ucProgressBarCircular cpbLoading;
    }
}
