/*
 * Supplies PDFsharp with fonts from the system font folder. Register scans the folder once, orders
 * the TrueType files and installs an instance as the global resolver. FaceFor picks, per code
 * point, the first file whose character map has it, ResolveTypeface takes such a file path as the
 * family name, and GetFont returns the bytes, extracting the first font of a collection. The faces
 * list and the per-file and per-character caches are static, shared and filled lazily under the
 * cmaps lock. Register must run before FaceFor or ResolveTypeface, since both read faces without a
 * null check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace PDFConvert.bllConvert
{
    /// <summary>
    /// System fonts for PDFsharp, whose core build brings none: every TrueType file of the system font folder
    /// (%WINDIR%\Fonts, /usr/share/fonts) is one face named by its path (of a .ttc, its first font);
    /// FaceFor picks per character the first face whose cmap has it, so each script that a font covers is written.
    /// </summary>
    public class FontResolver : IFontResolver
    {
        //常用字体在前: Latin fonts, then Chinese ones
        static readonly string[] preferred = { "arial.ttf", "dejavusans.ttf", "liberationsans-regular.ttf", "msyh.ttc", "simsun.ttc", "wqy-microhei.ttc" };
        /// <summary>
        /// Null until Register runs; after that, the ordered list of font file paths, each path
        /// also serving as a face name.
        /// </summary>
        static List<string> faces;
        /// <summary>
        /// Maps a file path to its set of code points. An empty set marks a file that failed to
        /// parse or lacks a glyf or cmap table.
        /// </summary>
        static readonly Dictionary<string, HashSet<int>> cmaps = new Dictionary<string, HashSet<int>>();
        /// <summary>
        /// Maps a code point to the face FaceFor chose for it, so each character's faces are
        /// searched only once.
        /// </summary>
        static readonly Dictionary<int, string> chosen = new Dictionary<int, string>();

        public static void Register()
        {
            lock (cmaps)
            {
                // A second call returns here and keeps the first scan; the lock stops two threads
                // from scanning at once.
                if (faces != null) return;
                string dir = Environment.OSVersion.Platform == PlatformID.Win32NT
                    ? Path.Combine(Environment.GetEnvironmentVariable("WINDIR") ?? @"C:\Windows", "Fonts") : "/usr/share/fonts";
                // The *.tt? pattern also returns other four-letter extensions, hence the .ttf/.ttc
                // filter. Files in preferred come first, by their index; all other files share
                // index preferred.Length. Within that, names without bold, italic, oblique or mono
                // sort first (false before true), then paths are ordered ignoring case.
                faces = (Directory.Exists(dir) ? Directory.GetFiles(dir, "*.tt?", SearchOption.AllDirectories) : new string[0])
                    .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".ttc", StringComparison.OrdinalIgnoreCase))
                    .OrderBy(f => { int i = Array.IndexOf(preferred, Path.GetFileName(f).ToLower()); return i < 0 ? preferred.Length : i; })
                    .ThenBy(f => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(f), "bold|italic|oblique|mono", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    .ThenBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
                // An existing resolver is kept, so this one serves only when nothing else was set.
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        /// <summary>The face that has this character (a code point); the first face when none has it.</summary>
        public static string FaceFor(int c)
        {
            lock (cmaps)
            {
                string face;
                if (chosen.TryGetValue(c, out face)) return face;
                // The fallback skips files with an empty set. For a character no font covers, the
                // first file with a usable cmap is returned and cached.
                face = faces.FirstOrDefault(f => Cmap(f).Contains(c)) ?? faces.FirstOrDefault(f => Cmap(f).Count > 0);
                if (face == null) throw new FileNotFoundException("No TrueType font found");
                chosen[c] = face;
                return face;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            // familyName is expected to be a path from faces, as FaceFor returns. Any other name
            // is replaced by the face covering 'A', and the bold and italic flags are ignored.
            return new FontResolverInfo(faces.Contains(familyName) ? familyName : FaceFor('A'));
        }

        public byte[] GetFont(string faceName)
        {
            return FontData(faceName);
        }

        //.ttc: the first font rebuilt as a .ttf (PDFsharp reads no collections)
        static byte[] FontData(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            // Anything that does not start with the ttcf tag is returned as read.
            if (b.Length < 16 || b[0] != 't' || b[1] != 't' || b[2] != 'c' || b[3] != 'f') return b;
            // off is the first entry of the collection's offset table (byte 12), the first font's
            // table directory, and n is its table count. Each directory record is 16 bytes: tag,
            // checksum, offset, length. Tables are laid out right after the copied header and
            // records, each padded to 4 bytes: with n = 10 the first starts at 172, and a 5-byte
            // table puts the next at 180.
            int off = BE(b, 12, 4), n = BE(b, off + 4, 2), pos = 12 + 16 * n;
            int[] to = new int[n];
            for (int i = 0; i < n; i++) { to[i] = pos; pos += (BE(b, off + 12 + 16 * i + 12, 4) + 3) & ~3; }
            byte[] r = new byte[pos];
            Array.Copy(b, off, r, 0, 12 + 16 * n);
            for (int i = 0; i < n; i++)
            {
                int e = 12 + 16 * i;
                Array.Copy(b, BE(b, off + e + 8, 4), r, to[i], BE(b, off + e + 12, 4));
                // Writes the new offset big-endian into the copied record, because the old value
                // pointed into the collection file.
                r[e + 8] = (byte)(to[i] >> 24); r[e + 9] = (byte)(to[i] >> 16); r[e + 10] = (byte)(to[i] >> 8); r[e + 11] = (byte)to[i];
            }
            return r;
        }

        //the characters of a font with TrueType outlines (cmap format 4 or 12); empty for any other font
        static HashSet<int> Cmap(string file)
        {
            HashSet<int> set;
            if (cmaps.TryGetValue(file, out set)) return set;
            set = new HashSet<int>();
            try
            {
                byte[] b;
                using (FileStream fs = File.OpenRead(file))
                {
                    b = Read(fs, 0, 16);
                    // Only the header, the table directory and the cmap table are read, not the
                    // whole file.
                    int off = b[0] == 't' && b[1] == 't' && b[2] == 'c' && b[3] == 'f' ? BE(b, 12, 4) : 0, n = BE(Read(fs, off, 12), 4, 2), cmap = -1;
                    b = Read(fs, off, 12 + 16 * n);
                    bool glyf = false;
                    for (int i = 0; i < n; i++)
                    {
                        string tag = System.Text.Encoding.ASCII.GetString(b, 12 + 16 * i, 4);
                        if (tag == "glyf") glyf = true;
                        if (tag == "cmap") cmap = i;
                    }
                    // Fonts without a glyf table, such as those with CFF outlines, get an empty
                    // set, so FaceFor never chooses them.
                    if (!glyf || cmap < 0)
                    {
                        cmaps[file] = set;
                        return set;
                    }
                    b = Read(fs, BE(b, 12 + 16 * cmap + 8, 4), BE(b, 12 + 16 * cmap + 12, 4));
                }
                int best = -1;
                // Encoding records follow the 4-byte cmap header, 8 bytes each, with the subtable
                // offset in their last 4 bytes; platform and encoding are not checked. Any format
                // 12 subtable wins, the last one if there are several; a format 4 is taken only
                // when nothing was chosen before it.
                for (int i = 0; i < BE(b, 2, 2); i++)
                {
                    int sub = BE(b, 8 + 8 * i, 4), fmt = BE(b, sub, 2);
                    if (fmt == 12 || (fmt == 4 && best < 0)) best = sub;
                }
                if (best >= 0 && BE(b, best, 2) == 12)
                {
                    // Format 12 groups are 12 bytes each, starting at best+16: start code, end
                    // code, start glyph. Every code in a group counts, capped below 0x110000.
                    for (int g = 0, ng = BE(b, best + 12, 4); g < ng; g++)
                        for (int c = BE(b, best + 16 + 12 * g, 4), end = BE(b, best + 20 + 12 * g, 4); c <= end && c < 0x110000; c++) set.Add(c);
                }
                else if (best >= 0)
                {
                    // The format 4 arrays follow one another: endCode at best+14, a 2-byte pad,
                    // then startCode, idDelta and idRangeOffset, each with seg 2-byte entries.
                    // With idRangeOffset 0, every code in the segment except 0 counts. Otherwise
                    // the glyph index is read idRangeOffset bytes past the segment's own entry,
                    // and glyph 0 means missing. The c < 0xFFFF bound drops the closing 0xFFFF
                    // segment.
                    int seg = BE(b, best + 6, 2) / 2, ends = best + 14, starts = ends + 2 * seg + 2, deltas = starts + 2 * seg, ranges = deltas + 2 * seg;
                    for (int s = 0; s < seg; s++)
                    {
                        int start = BE(b, starts + 2 * s, 2), end = BE(b, ends + 2 * s, 2), ro = BE(b, ranges + 2 * s, 2);
                        for (int c = start; c <= end && c < 0xFFFF; c++)
                        {
                            int glyph = ro == 0 ? c : BE(b, ranges + 2 * s + ro + 2 * (c - start), 2);
                            if (glyph != 0) set.Add(c);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Also reached after a parse error, so the partial or empty set is cached and a bad
            // file is not read again.
            cmaps[file] = set;
            return set;
        }

        static byte[] Read(FileStream fs, long at, int count)
        {
            byte[] b = new byte[count];
            fs.Position = at;
            for (int done = 0, got; done < count; done += got)
            {
                got = fs.Read(b, done, count - done);
                // A short file throws here, and Cmap turns that into an empty set.
                if (got == 0) throw new EndOfStreamException();
            }
            return b;
        }

        static int BE(byte[] b, int at, int len)
        {
            int v = 0;
            // Builds the unsigned big-endian value of len bytes: 00 01 00 00 gives 65536. With len
            // 4, a top byte of 0x80 or above wraps to a negative int.
            for (int i = 0; i < len; i++) v = (v << 8) | b[at + i];
            return v;
        }
    }
}
