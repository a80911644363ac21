// Stand-in for the FastReport report renderer, written for this project (Integrador CT-e).
// PDFExport writes the report's text lines as a plain PDF 1.4 file: A4 pages in Helvetica
// (WinAnsiEncoding), content streams Flate-compressed when Compressed is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
        private const int LinesPerPage = 68;

        public bool Compressed { get; set; } = true;
        public string Title { get; set; } = "";
        public string Author { get; set; } = "";
        public string Creator { get; set; } = "";
        public string Producer { get; set; } = "";
        public bool CenterWindow { get; set; }
        // Export is synchronous and shows no progress window: these two change nothing here.
        public bool ShowProgress { get; set; }
        public bool Background { get; set; }

        /// <summary>
        /// FastReport's own PDFExport draws the prepared pages as designed, with their objects,
        /// pictures and embedded fonts. This stub ignores any layout, sets 68 lines of 9-point text
        /// on each page, and writes characters past Latin-1 as '?'.
        /// </summary>
        internal void Export(IList<string> lines, string fileName)
        {
            int pages = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Write(pdf, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");

            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pages; p++)
                kids.Append(5 + 2 * p).Append(" 0 R ");
            Object(pdf, offsets, "<< /Type /Catalog /Pages 2 0 R" + (CenterWindow ? " /ViewerPreferences << /CenterWindow true >>" : "") + " >>");
            Object(pdf, offsets, "<< /Type /Pages /Kids [ " + kids + "] /Count " + pages + " >>");
            Object(pdf, offsets, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            Object(pdf, offsets, "<< /Title " + Text(Title) + " /Author " + Text(Author) + " /Creator " + Text(Creator) +
                                 " /Producer " + Text(Producer) + " /CreationDate (D:" + DateTime.Now.ToString("yyyyMMddHHmmss") + ") >>");
            for (int p = 0; p < pages; p++)
            {
                Object(pdf, offsets, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (6 + 2 * p) + " 0 R >>");
                StringBuilder content = new StringBuilder("BT\n/F1 9 Tf\n11 TL\n40 800 Td\n");
                for (int i = p * LinesPerPage; i < Math.Min(lines.Count, (p + 1) * LinesPerPage); i++)
                    content.Append(Text(lines[i])).Append(" Tj T*\n");
                content.Append("ET\n");
                byte[] data = Latin1(content.ToString());
                if (Compressed)
                    data = Zlib(data);
                offsets.Add(pdf.Position);
                Write(pdf, offsets.Count + " 0 obj\n<< /Length " + data.Length + (Compressed ? " /Filter /FlateDecode" : "") + " >>\nstream\n");
                pdf.Write(data, 0, data.Length);
                Write(pdf, "\nendstream\nendobj\n");
            }

            long xref = pdf.Position;
            StringBuilder tail = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                tail.Append(offset.ToString("D10")).Append(" 00000 n \n");
            tail.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R /Info 4 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Write(pdf, tail.ToString());
            File.WriteAllBytes(fileName, pdf.ToArray());
        }

        private static void Object(MemoryStream pdf, List<long> offsets, string body)
        {
            offsets.Add(pdf.Position);
            Write(pdf, offsets.Count + " 0 obj\n" + body + "\nendobj\n");
        }

        private static void Write(MemoryStream pdf, string s)
        {
            byte[] b = Latin1(s);
            pdf.Write(b, 0, b.Length);
        }

        // Characters past Latin-1 become '?'; Latin-1 is WinAnsi from 0xA0 on.
        private static byte[] Latin1(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
                b[i] = s[i] < 256 ? (byte)s[i] : (byte)'?';
            return b;
        }

        // A PDF literal string: ( ) \ escaped, control characters as spaces, others above 126 in octal.
        private static string Text(string s)
        {
            StringBuilder t = new StringBuilder("(");
            foreach (char c in s ?? "")
            {
                if (c == '(' || c == ')' || c == '\\')
                    t.Append('\\').Append(c);
                else if (c < 32)
                    t.Append(' ');
                else if (c < 127)
                    t.Append(c);
                else
                    t.Append('\\').Append(Convert.ToString(c < 256 ? c : '?', 8).PadLeft(3, '0'));
            }
            return t.Append(')').ToString();
        }

        // zlib stream (RFC 1950) for /FlateDecode: header, raw deflate, Adler-32.
        private static byte[] Zlib(byte[] data)
        {
            using (MemoryStream z = new MemoryStream())
            {
                z.WriteByte(0x78);
                z.WriteByte(0x9C);
                using (DeflateStream deflate = new DeflateStream(z, CompressionMode.Compress, true))
                    deflate.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (byte x in data)
                {
                    a = (a + x) % 65521;
                    b = (b + a) % 65521;
                }
                z.WriteByte((byte)(b >> 8));
                z.WriteByte((byte)b);
                z.WriteByte((byte)(a >> 8));
                z.WriteByte((byte)a);
                return z.ToArray();
            }
        }
    }
}
