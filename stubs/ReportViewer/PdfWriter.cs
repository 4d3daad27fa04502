// Part of the Microsoft.Reporting.WinForms stand-in (LocalReport): writes laid-out pages as a
// small PDF 1.4 file, text in the standard Helvetica fonts (not embedded), with an xref table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PdfWriter
    {
        // Characters that WinAnsiEncoding has at 0x80-0x9F.
        private static readonly Dictionary<char, int> WinAnsiExtra = new Dictionary<char, int>
        {
            { '\u20AC', 0x80 }, { '\u2026', 0x85 }, { '\u2018', 0x91 }, { '\u2019', 0x92 }, { '\u201C', 0x93 },
            { '\u201D', 0x94 }, { '\u2022', 0x95 }, { '\u2013', 0x96 }, { '\u2014', 0x97 }, { '\u2122', 0x99 }
        };

        public static byte[] Write(List<PageLayout> pages, PageSetup setup)
        {
            // Objects: 1 catalog, 2 page tree, 3 and 4 fonts, then each page and its content stream.
            var objects = new List<byte[]>();
            var kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
                kids.Append(5 + 2 * i).Append(" 0 R ");
            objects.Add(Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"));
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(Ascii("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + N(setup.Width) + " " + N(setup.Height) + "]"
                    + " /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>"));
                var content = Content(pages[i], setup.Height);
                objects.Add(Ascii("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"));
            }

            var output = new MemoryStream();
            Action<string> write = s => { var b = Ascii(s); output.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                write((i + 1) + " 0 obj\n");
                output.Write(objects[i], 0, objects[i].Length);
                write("\nendobj\n");
            }
            long xref = output.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return output.ToArray();
        }

        /// <summary>The page's drawing operators; PDF's y axis runs up from the bottom edge.</summary>
        private static string Content(PageLayout page, float height)
        {
            var s = new StringBuilder();
            foreach (var rule in page.Rules)
                s.Append(N(rule.X)).Append(' ').Append(N(height - rule.Y - rule.Thickness / 2)).Append(' ')
                 .Append(N(rule.Width)).Append(' ').Append(N(rule.Thickness)).Append(" re f\n");
            s.Append("BT\n");
            foreach (var item in page.Texts)
            {
                if (item.Text.Length == 0)
                    continue;
                s.Append(item.Bold ? "/F2 " : "/F1 ").Append(N(item.Size)).Append(" Tf 1 0 0 1 ")
                 .Append(N(item.X)).Append(' ').Append(N(height - item.Baseline)).Append(" Tm (")
                 .Append(Escape(item.Text)).Append(") Tj\n");
            }
            s.Append("ET");
            return s.ToString();
        }

        /// <summary>A PDF string body in WinAnsiEncoding: ( ) \ escaped, bytes above 126 as octal, others as '?'.</summary>
        private static string Escape(string text)
        {
            var s = new StringBuilder();
            foreach (char ch in text)
            {
                int code;
                if (ch == '(' || ch == ')' || ch == '\\')
                    s.Append('\\').Append(ch);
                else if (ch >= ' ' && ch <= '~')
                    s.Append(ch);
                else if (ch >= 0xA0 && ch <= 0xFF)
                    s.Append('\\').Append(Convert.ToString(ch, 8));
                else if (WinAnsiExtra.TryGetValue(ch, out code))
                    s.Append('\\').Append(Convert.ToString(code, 8));
                else
                    s.Append('?');
            }
            return s.ToString();
        }

        private static string N(float value)
        {
            return Math.Round(value, 2).ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static byte[] Ascii(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }
    }
}
