/*
 * Maps the main form's function labels to FORMAT values, and maps each FORMAT to the file
 * extensions it accepts. Those extensions drive the open-file dialog filter, the extension checks
 * and the file type name shown for a function. GetExts is the one table behind GetFileFilter,
 * ChekFileExt, IsMatched and GetFunFileExt, so a new input type needs a constant and a case there.
 * The static fields pictureFormat and g_splitsettings hold process-wide settings that any caller
 * can read or change.
 */
using System;
using System.Windows.Forms;

namespace PDFConvert.bllConvert
{
    /// <summary>
    /// 功能常量: 功能格式, 图片格式, 分割设置, 各功能可接受的文件类型
    /// </summary>
    public static class Fconstant
    {
        /// <summary>
        /// 功能格式. 同一功能的新旧名字取同一个值(如合并: FPSMERGE = PDFToWordZip), 两套判断都成立
        /// </summary>
        public enum FORMAT
        {
            /// <summary>
            /// A member without an initializer takes the previous member's value plus one, aliases
            /// included: PDFToWordRtf follows FPDFTOWORD (0) and is 1, so PDFToExcelXls is 2.
            /// Inserting or reordering a member shifts every later value. Because aliases share a
            /// value, a switch cannot list both names of one function, and ToString on such a value
            /// may give either name.
            /// </summary>
            FILE_PDF,
            PDFToWordDocx = FILE_PDF,               //PDF转Word lblPword (启动时的默认功能)
            FPDFTOWORD = PDFToWordDocx,
            PDFToWordRtf,
            PDFToExcelXls,                          //PDF转Excel lblPexcel
            FPDFTOEXCEL = PDFToExcelXls,
            FPDFTOPPT,                              //PDF转PPT lblPppt
            FPDFTOHTML,                             //PDF转HTML lblPhtml
            FPDFTOTXT,                              //PDF转TXT lblPtxt
            PDFToPng,                               //PDF转图片 lblPimg
            FPDFTOIMAGE = PDFToPng,
            PDFToJpg,
            OfficeToImg,                            //图片转PDF lblOimg (可合并)
            FTEXTMERGE = OfficeToImg,
            FWORDTOPDF,                             //Word转PDF lblOword
            FEXCELTOPDF,                            //Excel转PDF lblOexcel
            FPPTTOPDF,                              //PPT转PDF lblOppt
            FPSSPLIT,                               //PDF分割 lblPSsplit
            PDFToWordZip,                           //PDF合并 lblPSmerge
            FPSMERGE = PDFToWordZip,
            FPSDECODE,                              //PDF解密 lblPSdecode
            FPSCOMPRESS,                            //PDF压缩 lblPScompress
            FPSGETIMG,                              //PDF图片获取 lblPSgetimg
            FEBOOKTOPDF,                            //电子书转PDF lblEpdf
            FEBOOKTOWORD,                           //电子书转Word lblEword
            FEBOOKTOTXT,                            //电子书转TXT lblEtxt
            FPDFTOMOBI,                             //PDF转MOBI lblEmobi
            FPDFTOEPUB,                             //PDF转EPUB lblEepub
            FCAJTOWORD,                             //CAJ转Word lblCword
            FOfficeEncry,
            FPDFADDIMAGE,
            FPDFWTERMARK,
            FPDFWTERMARKCHINESE,
            FPDFKQMARK,
            FPDFTOCELLIDX,
            PDFToEn,
            PDFToKr,
            PdfToMarkdown,
            MarkdownToPdf,
            PDFToCHMOnLine,
            PDFToCHMByAPI,
            CHMToPDF
        }

        /// <summary>
        /// PDF转图片的图片格式 (pngFormat 为默认的 PNG)
        /// </summary>
        public enum picFormat
        {
            /// <summary>
            /// pngFormat is 0, so it is also the value of a default picFormat; it is a different
            /// value from PNG (2).
            /// </summary>
            pngFormat,
            JPG,
            PNG,
            BMP,
            GIF,
            TIF,
            EMF,
            WMF
        }

        /// <summary>
        /// 分割方式
        /// </summary>
        public enum tsplitpagemode
        {
            /// <summary>
            /// The only member, with value 0, so a default splitsettings, such as g_splitsettings
            /// before any assignment, already selects it.
            /// </summary>
            tspm_onebyone                           //每页一个文件
        }

        public struct splitsettings
        {
            public tsplitpagemode split_page_mode;
        }

        public static splitsettings g_splitsettings;
        public static picFormat pictureFormat = picFormat.pngFormat;

        private const string EXT_PDF = ".pdf";
        /// <summary>
        /// Each list holds lowercase, dot-prefixed extensions written back to back. ChekFileExt
        /// matches whole entries by adding a trailing dot, and GetFileFilter splits on the dots, so
        /// an entry must not contain a dot of its own.
        /// </summary>
        private const string EXT_IMAGE = ".jpg.jpeg.png.bmp.gif.tif.tiff";
        private const string EXT_WORD = ".doc.docx";
        private const string EXT_EXCEL = ".xls.xlsx";
        private const string EXT_PPT = ".ppt.pptx";
        private const string EXT_EBOOK = ".epub.mobi.azw3.fb2";
        private const string EXT_CAJ = ".caj";

        /// <summary>
        /// 功能按钮对应的格式, 参数栏(0无 1Word方式 2图片合并)与是否需要下载电子书组件
        /// </summary>
        public static void GetFunMenuFormat(string funcName, ref int showFun, ref bool needDownload, ref FORMAT format)
        {
            // Both outputs are reset first, so only the cases that set them produce 1, 2 or true.
            // An unknown funcName leaves format as the caller passed it, while showFun becomes 0
            // and needDownload false.
            needDownload = false;
            showFun = 0;
            switch (funcName)
            {
                case "lblPword": format = FORMAT.FPDFTOWORD; showFun = 1; break;
                case "lblPexcel": format = FORMAT.FPDFTOEXCEL; break;
                case "lblPppt": format = FORMAT.FPDFTOPPT; break;
                case "lblPhtml": format = FORMAT.FPDFTOHTML; break;
                case "lblPimg": format = FORMAT.FPDFTOIMAGE; break;
                case "lblPtxt": format = FORMAT.FPDFTOTXT; break;
                case "lblOimg": format = FORMAT.OfficeToImg; showFun = 2; break;
                case "lblOword": format = FORMAT.FWORDTOPDF; break;
                case "lblOexcel": format = FORMAT.FEXCELTOPDF; break;
                case "lblOppt": format = FORMAT.FPPTTOPDF; break;
                case "lblPSsplit": format = FORMAT.FPSSPLIT; break;
                // FPSMERGE equals PDFToWordZip, so code that tests either name sees the merge
                // function.
                case "lblPSmerge": format = FORMAT.FPSMERGE; break;
                case "lblPSdecode": format = FORMAT.FPSDECODE; break;
                case "lblPScompress": format = FORMAT.FPSCOMPRESS; break;
                case "lblPSgetimg": format = FORMAT.FPSGETIMG; break;
                case "lblEpdf": format = FORMAT.FEBOOKTOPDF; needDownload = true; break;
                case "lblEword": format = FORMAT.FEBOOKTOWORD; needDownload = true; break;
                case "lblEtxt": format = FORMAT.FEBOOKTOTXT; needDownload = true; break;
                case "lblEmobi": format = FORMAT.FPDFTOMOBI; needDownload = true; break;
                case "lblEepub": format = FORMAT.FPDFTOEPUB; needDownload = true; break;
                case "lblCword": format = FORMAT.FCAJTOWORD; break;
            }
        }

        /// <summary>
        /// 功能可接受的扩展名 (小写, 带点, 连写)
        /// </summary>
        private static string GetExts(FORMAT format)
        {
            switch (format)
            {
                case FORMAT.OfficeToImg: return EXT_IMAGE;
                case FORMAT.FWORDTOPDF: return EXT_WORD;
                case FORMAT.FEXCELTOPDF: return EXT_EXCEL;
                case FORMAT.FPPTTOPDF: return EXT_PPT;
                case FORMAT.FEBOOKTOPDF:
                case FORMAT.FEBOOKTOWORD:
                case FORMAT.FEBOOKTOTXT: return EXT_EBOOK;
                case FORMAT.FCAJTOWORD: return EXT_CAJ;
                // Every format without its own case takes PDF input, including PDF to MOBI and PDF
                // to EPUB.
                default: return EXT_PDF;
            }
        }

        /// <summary>
        /// 打开文件对话框的过滤器
        /// </summary>
        public static string GetFileFilter(FORMAT format)
        {
            // Example for FWORDTOPDF: ".doc.docx" splits into doc and docx, the pattern is
            // *.doc;*.docx, and the result is (*.doc;*.docx)|*.doc;*.docx, the description|pattern
            // pair a FileDialog filter expects.
            string[] exts = GetExts(format).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string pattern = "*." + string.Join(";*.", exts);
            return "(" + pattern + ")|" + pattern;
        }

        /// <summary>
        /// 扩展名(大写, 带点)是否属于该功能
        /// </summary>
        public static bool IsMatched(string ext, FORMAT format)
        {
            // Lowercases the extension so that upper-case input such as ".PDF" compares against
            // the lowercase lists.
            return ChekFileExt(ext.ToLower(), format);
        }

        /// <summary>
        /// 扩展名(小写, 带点)是否属于该功能
        /// </summary>
        public static bool ChekFileExt(string ext, FORMAT format)
        {
            if (string.IsNullOrEmpty(ext))
            {
                return false;
            }
            // The trailing dot on both sides makes only whole entries match: ".tif." and ".tiff."
            // are both found in the image list, but ".jpe." is not, although ".jpeg" begins with
            // it.
            return (GetExts(format) + ".").Contains(ext + ".");
        }

        /// <summary>
        /// 功能可接受的文件类型名称 (txt, html 未用)
        /// </summary>
        public static string GetFunFileExt(FORMAT format, string pdf, string image, string word, string excel, string ppt, string ebook, string caj, string txt, string html)
        {
            // A switch on strings compares values, so this works because GetExts returns these
            // same constants. A new list needs a case here, or its type name falls back to pdf.
            switch (GetExts(format))
            {
                case EXT_IMAGE: return image;
                case EXT_WORD: return word;
                case EXT_EXCEL: return excel;
                case EXT_PPT: return ppt;
                case EXT_EBOOK: return ebook;
                case EXT_CAJ: return caj;
                default: return pdf;
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public static void memoryDispose(Form form)
        {
            // Forces a full collection and then blocks until pending finalizers have run, so the
            // calling thread waits for both.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
