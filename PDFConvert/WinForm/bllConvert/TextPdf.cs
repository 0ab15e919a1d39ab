/*
 * Lays out plain text on PdfSharp pages. Paragraph and Row both cut text into lines with Wrap,
 * which adds up per-character widths from CharWidth, and then hand each line to Draw, which splits
 * it into runs of one face (FontResolver.FaceFor) and draws each run with a cached XFont. Y is a
 * shared cursor across calls: it holds the top of the next line in points from the page top.
 * NewPage resets Y and runs lazily before the first output, so no page exists until something is
 * written. Dispose releases both graphics contexts.
 */
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PDFConvert.bllConvert
{
    /// <summary>
    /// Writes plain text into a PdfDocument: paragraphs wrapped to the width and table rows as columns, each character
    /// in a system font that has it (FontResolver); a full page goes on to a new one unless Flow is false.
    /// </summary>
    public class TextPdf : IDisposable
    {
        /// <summary>
        /// Blank space in points on every side; Width starts as the page width minus two margins,
        /// e.g. 612 - 100 = 512.
        /// </summary>
        public const double Margin = 50;
        /// <summary>
        /// Callers may change Left and Width between calls to indent or narrow text; Y only grows
        /// until NewPage sets it back to Margin.
        /// </summary>
        public double Left = Margin, Width, Y;
        /// <summary>
        /// When false, no page is added after the first one, and text keeps going below the bottom
        /// margin.
        /// </summary>
        public bool Flow = true;
        readonly PdfDocument doc;
        readonly double pageWidth, pageHeight;
        /// <summary>
        /// gfx draws on the current page and is null until the first NewPage; measure is created by
        /// the first CharWidth and kept for all later measuring.
        /// </summary>
        XGraphics gfx, measure;
        /// <summary>
        /// Cache keyed by face and size, so each pair builds one XFont.
        /// </summary>
        readonly Dictionary<string, XFont> fonts = new Dictionary<string, XFont>();
        /// <summary>
        /// Widths at size 1 keyed only by code point, which is enough because the face also depends
        /// only on the code point.
        /// </summary>
        readonly Dictionary<int, double> widths = new Dictionary<int, double>();

        public TextPdf(PdfDocument doc, double pageWidth, double pageHeight)
        {
            // Runs in the constructor, so it happens before Font builds any XFont.
            FontResolver.Register();
            this.doc = doc;
            this.pageWidth = pageWidth;
            this.pageHeight = pageHeight;
            Width = pageWidth - 2 * Margin;
        }

        public void NewPage()
        {
            // The previous page's graphics are released before the next page takes over gfx.
            if (gfx != null) gfx.Dispose();
            PdfPage page = doc.AddPage();
            page.Width = XUnit.FromPoint(pageWidth);
            page.Height = XUnit.FromPoint(pageHeight);
            gfx = XGraphics.FromPdfPage(page);
            Y = Margin;
        }

        public void Paragraph(string text, double size)
        {
            foreach (string line in Wrap(text, size, Width))
            {
                // Each line is 1.4 × size high. A new page starts when the line would cross the
                // bottom margin, but only if the page already holds something (Y > Margin), so an
                // oversized line is not pushed on forever. For size 10 on a 792-high page, Y = 730
                // gives 744 > 742, so a page is added.
                if (gfx == null || (Flow && Y + size * 1.4 > pageHeight - Margin && Y > Margin)) NewPage();
                Y += size * 1.4;
                // The baseline sits 0.3 × size above the bottom of the line box, e.g. Y = 64 at
                // size 10 draws at 61.
                Draw(line, Left, Y - size * 0.3, size);
            }
        }

        //a table row: equal columns, each cell wrapped in its column
        public void Row(IList<string> cells, double size)
        {
            if (cells.Count == 0) return;
            // Columns share Width equally; each cell is wrapped 4 points narrower than its column,
            // leaving a gap before the next column.
            double col = Width / cells.Count;
            List<List<string>> lines = new List<List<string>>();
            int height = 1;
            foreach (string cell in cells)
            {
                lines.Add(Wrap(cell, size, col - 4));
                height = Math.Max(height, lines[lines.Count - 1].Count);
            }
            // The whole row is tested against the tallest cell, so a row is never split across
            // pages.
            if (gfx == null || (Flow && Y + height * size * 1.4 > pageHeight - Margin && Y > Margin)) NewPage();
            for (int i = 0; i < cells.Count; i++)
                for (int l = 0; l < lines[i].Count; l++)
                    Draw(lines[i][l], Left + i * col, Y + (l + 1) * size * 1.4 - size * 0.3, size);
            Y += height * size * 1.4;
        }

        public void Dispose()
        {
            if (gfx != null) gfx.Dispose();
            if (measure != null) measure.Dispose();
            gfx = measure = null;
        }

        //the text's lines: breaks at \n, at the last space that fits, else at the last character that fits
        List<string> Wrap(string text, double size, double max)
        {
            List<string> lines = new List<string>();
            // Null counts as empty. CRLF and lone CR become \n. An empty paragraph still yields
            // one empty line, so it advances Y by one line height.
            foreach (string para in (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                // start is where the current line begins; space is the last space in it, and
                // wSpace is the width up to and including that space.
                int start = 0, space = -1;
                double w = 0, wSpace = 0;
                // Steps by code point, so a surrogate pair is measured once.
                for (int i = 0; i < para.Length; i += char.IsSurrogatePair(para, i) ? 2 : 1)
                {
                    double cw = CharWidth(char.ConvertToUtf32(para, i)) * size;
                    // The i > start test keeps at least one character on each line, even one wider
                    // than max.
                    if (w + cw > max && i > start)
                    {
                        // Trace with 6-point characters and max 24 on "ab cd": d would make 30, so
                        // "ab" is cut at the space. The space is dropped, and w becomes 24 - 18 =
                        // 6, the width of "c".
                        if (space > start) { lines.Add(para.Substring(start, space - start)); start = space + 1; w -= wSpace; }
                        else { lines.Add(para.Substring(start, i - start)); start = i; w = 0; }
                        space = -1;
                    }
                    if (para[i] == ' ') { space = i; wSpace = w + cw; }
                    w += cw;
                }
                // The remainder is always added, even when it is empty.
                lines.Add(para.Substring(start));
            }
            return lines;
        }

        //draws a line as runs of one face each
        void Draw(string line, double x, double baseline, double size)
        {
            int i = 0;
            while (i < line.Length)
            {
                string face = FontResolver.FaceFor(char.ConvertToUtf32(line, i));
                int j = i;
                double w = 0;
                // Extends the run while the next code point maps to the same face.
                while (j < line.Length && FontResolver.FaceFor(char.ConvertToUtf32(line, j)) == face)
                {
                    w += CharWidth(char.ConvertToUtf32(line, j)) * size;
                    j += char.IsSurrogatePair(line, j) ? 2 : 1;
                }
                // x moves by the summed CharWidth values, not by a fresh measurement, so drawn
                // positions match the widths Wrap used.
                gfx.DrawString(line.Substring(i, j - i), Font(face, size), XBrushes.Black, x, baseline);
                x += w;
                i = j;
            }
        }

        //width of a character at size 1
        double CharWidth(int c)
        {
            double w;
            if (!widths.TryGetValue(c, out w))
            {
                if (measure == null) measure = XGraphics.CreateMeasureContext(new XSize(pageWidth, pageHeight), XGraphicsUnit.Point, XPageDirection.Downwards);
                // The character is measured once at size 100 and divided by 100, giving a width
                // that callers scale by multiplying with size.
                w = measure.MeasureString(char.ConvertFromUtf32(c), Font(FontResolver.FaceFor(c), 100)).Width / 100;
                widths[c] = w;
            }
            return w;
        }

        XFont Font(string face, double size)
        {
            XFont font;
            // e.g. face F at size 10.5 gives the key "F|10.5".
            string key = face + "|" + size;
            if (!fonts.TryGetValue(key, out font))
            {
                // Unicode encoding lets any character the face has be written into the PDF.
                font = new XFont(face, size, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                fonts[key] = font;
            }
            return font;
        }
    }
}
