/*
 * Writes images into a new .docx with the Open XML SDK instead of the shared conversion path.
 * ConvertFile sends one image, and MergeFile sends every row's image in list order, to
 * ImageToWord. ImageToWord names the file from the first row, keeps at most MaxPage images for
 * non-members, and returns the path. Each image is stored as an image part, sized from its pixels
 * and DPI, shrunk to fit the text area, and placed on its own page through a DrawingML inline
 * built from a format string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PDFConvert.bllConvert;
using PDFConvert.Common.Models;
using ValdeLia.Utility;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.Common
{
    /// <summary>
    /// 图片转Word: 每张图片 (合并时为所有图片, 按列表顺序) 一页 A4, 大于版心时等比缩小.
    /// 与图片转PDF (Convert.ImageToPdf) 取同样的图片: 非会员合并时只取前 SystemInfos.MaxPage 张
    /// </summary>
    public class ImageToWordConvert : AbstractConvert
    {
        //版心 (A4 减去 1 英寸边距) 的 EMU, 1 twip = 635 EMU
        const double BoxWidth = (11906 - 2 * 1440) * 635, BoxHeight = (16838 - 2 * 1440) * 635;

        /// <summary>
        /// {0} and {1} are the drawn width and height in EMU, {2} numbers the drawing and its name,
        /// and {3} is the relationship id of the image part.
        /// </summary>
        const string PictureXml = "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\""
            + " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
            + "<wp:inline><wp:extent cx=\"{0}\" cy=\"{1}\"/><wp:docPr id=\"{2}\" name=\"Picture {2}\"/><a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">"
            + "<pic:pic><pic:nvPicPr><pic:cNvPr id=\"0\" name=\"Picture {2}\"/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip r:embed=\"{3}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>"
            + "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{0}\" cy=\"{1}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>";

        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.OfficeToImg; }
        }

        public override void ConvertFile(ItemInfomation item)
        {
            item.FileConvertPath = ImageToWord(item, new List<string> { item.SourceFilePath });
        }

        public override void MergeFile(ItemInfomation[] items)
        {
            string output = ImageToWord(items[0], items.Select(item => item.SourceFilePath).ToList());
            foreach (ItemInfomation item in items)
            {
                item.FileConvertPath = output;
            }
        }

        private string ImageToWord(ItemInfomation item, List<string> files)
        {
            string output = GetOutputPrefix(item) + ".docx";
            files = files.Take(Transffer.sm_bReg ? files.Count : SystemInfos.Singleton.MaxPage).ToList();
            using (WordprocessingDocument word = WordprocessingDocument.Create(output, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = word.AddMainDocumentPart();
                W.Body body = new W.Body();
                for (int i = 0; i < files.Count; i++)
                {
                    // The bytes are read once and given to both the decoder and the image part,
                    // each through its own stream.
                    byte[] bytes = File.ReadAllBytes(files[i]);
                    using (Image img = Image.FromStream(new MemoryStream(bytes)))
                    {
                        // The MIME type comes from the decoder matching the image's raw format; if
                        // none matches, First throws and the file fails.
                        ImagePart part = main.AddImagePart(ImageCodecInfo.GetImageDecoders().First(c => c.FormatID == img.RawFormat.Guid).MimeType);
                        part.FeedData(new MemoryStream(bytes));
                        //按图片的 DPI (没有时为 96) 的大小 (EMU)
                        double cx = img.Width * 914400.0 / (img.HorizontalResolution > 0 ? img.HorizontalResolution : 96);
                        double cy = img.Height * 914400.0 / (img.VerticalResolution > 0 ? img.VerticalResolution : 96);
                        // The image is only ever shrunk, keeping its aspect ratio. A 960×720 image
                        // at 96 DPI is 9,144,000×6,858,000 EMU; the width limit of 5,731,510 gives
                        // a scale of about 0.627, so it is drawn at 5,731,510×4,298,632.
                        double scale = Math.Min(1, Math.Min(BoxWidth / cx, BoxHeight / cy));
                        W.Run run = new W.Run(new W.Drawing(string.Format(PictureXml, (long)(cx * scale), (long)(cy * scale), i + 1, main.GetIdOfPart(part))));
                        // Every image after the first starts with a page break, so each image gets
                        // its own page and no blank first page appears.
                        if (i > 0) run.PrependChild(new W.Break { Type = W.BreakValues.Page });
                        body.Append(new W.Paragraph(run));
                    }
                }
                // A4 size and one-inch margins in twips; BoxWidth and BoxHeight are computed from
                // the same numbers, so change both together.
                body.Append(new W.SectionProperties(new W.PageSize { Width = 11906, Height = 16838 },
                    new W.PageMargin { Top = 1440, Right = 1440, Bottom = 1440, Left = 1440, Header = 720, Footer = 720, Gutter = 0 }));
                main.Document = new W.Document(body);
            }
            return output;
        }
    }
}
