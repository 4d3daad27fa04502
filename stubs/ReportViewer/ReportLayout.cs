// Part of the Microsoft.Reporting.WinForms stand-in (LocalReport): reads the page settings from
// the deviceInfo XML and lays a report out into pages of text lines, in points (1/72 in), the
// same for every output format.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal enum ImageOutput { Png, Jpeg, Emf }

    /// <summary>Page size and margins in points, plus the image settings of deviceInfo.</summary>
    internal sealed class PageSetup
    {
        public float Width = 8.27f * 72, Height = 11.69f * 72;
        public float MarginTop = 36, MarginLeft = 36, MarginRight = 36, MarginBottom = 36;
        public string OutputFormat;
        public float DpiX, DpiY;

        /// <summary>Reads PageWidth, PageHeight, Margin*, OutputFormat, DpiX and DpiY; A4 with half-inch margins by default.</summary>
        public static PageSetup Parse(string deviceInfo)
        {
            var setup = new PageSetup();
            if (string.IsNullOrWhiteSpace(deviceInfo))
                return setup;
            var root = XElement.Parse(deviceInfo);
            Func<string, string> value = name => root.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value.Trim();
            setup.Width = Inches(value("PageWidth")) ?? setup.Width;
            setup.Height = Inches(value("PageHeight")) ?? setup.Height;
            setup.MarginTop = Inches(value("MarginTop")) ?? setup.MarginTop;
            setup.MarginLeft = Inches(value("MarginLeft")) ?? setup.MarginLeft;
            setup.MarginRight = Inches(value("MarginRight")) ?? setup.MarginRight;
            setup.MarginBottom = Inches(value("MarginBottom")) ?? setup.MarginBottom;
            setup.OutputFormat = value("OutputFormat");
            setup.DpiX = Number(value("DpiX")) ?? 0;
            setup.DpiY = Number(value("DpiY")) ?? 0;
            return setup;
        }

        /// <summary>"8.27in" (or "8.27") in points; a decimal comma is accepted too.</summary>
        private static float? Inches(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            if (text.EndsWith("in", StringComparison.OrdinalIgnoreCase))
                text = text.Substring(0, text.Length - 2);
            return Number(text) * 72;
        }

        private static float? Number(string text)
        {
            float number;
            if (string.IsNullOrEmpty(text) || !float.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return null;
            return number;
        }
    }

    /// <summary>One line of text; X is its left edge and Baseline its baseline, in points from the page's top left.</summary>
    internal sealed class TextItem
    {
        public float X, Baseline, Size;
        public bool Bold;
        public string Text;
    }

    /// <summary>A horizontal rule (under a table's header row), in points.</summary>
    internal sealed class RuleItem
    {
        public float X, Y, Width, Thickness;
    }

    internal sealed class PageLayout
    {
        public readonly List<TextItem> Texts = new List<TextItem>();
        public readonly List<RuleItem> Rules = new List<RuleItem>();
    }

    internal static class ReportLayout
    {
        private const float TitleSize = 14, ParameterSize = 9, TableSize = 8, LineSpacing = 1.25f, CellPadding = 6;

        public static List<PageLayout> Build(string title, IList<ReportParameter> parameters, IList<ReportDataSource> dataSources, PageSetup setup)
        {
            var pages = new List<PageLayout> { new PageLayout() };
            float left = setup.MarginLeft, top = setup.MarginTop;
            float width = Math.Max(setup.Width - setup.MarginLeft - setup.MarginRight, 36);
            float bottom = Math.Max(setup.Height - setup.MarginBottom, top + 36);
            float y = top;

            // Starts a new page when a block of the given height no longer fits (never on an empty page).
            Func<float, bool> ensure = height =>
            {
                if (y + height <= bottom || y == top)
                    return false;
                pages.Add(new PageLayout());
                y = top;
                return true;
            };
            Action<string, float, bool, float, float> text = (s, size, bold, x, maxWidth) =>
                pages[pages.Count - 1].Texts.Add(new TextItem { X = x, Baseline = y + size, Size = size, Bold = bold, Text = TextMetrics.Fit(s, size, bold, maxWidth) });

            if (!string.IsNullOrEmpty(title))
            {
                text(title, TitleSize, true, left, width);
                y += TitleSize * LineSpacing + 4;
            }
            foreach (var parameter in parameters)
            {
                ensure(ParameterSize * LineSpacing);
                text(parameter.Name + ": " + parameter.Value, ParameterSize, false, left, width);
                y += ParameterSize * LineSpacing;
            }
            if (parameters.Count > 0)
                y += 6;

            float line = TableSize * LineSpacing;
            foreach (var source in dataSources)
            {
                var table = source.Value;
                if (table == null || table.Columns.Count == 0)
                    continue;
                var columns = table.Columns.Cast<DataColumn>().ToList();
                var rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();

                // Each column is as wide as its widest cell; all are narrowed alike when they don't fit.
                var widths = columns.Select(c => TextMetrics.Width(c.ColumnName, TableSize, true) + CellPadding).ToArray();
                foreach (var row in rows)
                    for (int c = 0; c < columns.Count; c++)
                        widths[c] = Math.Max(widths[c], TextMetrics.Width(Cell(row[c]), TableSize, false) + CellPadding);
                float total = widths.Sum();
                if (total > width)
                    for (int c = 0; c < widths.Length; c++)
                        widths[c] *= width / total;

                Action header = () =>
                {
                    float x = left;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        text(columns[c].ColumnName, TableSize, true, x, widths[c] - CellPadding);
                        x += widths[c];
                    }
                    y += line;
                    pages[pages.Count - 1].Rules.Add(new RuleItem { X = left, Y = y + 0.75f, Width = Math.Min(total, width), Thickness = 0.5f });
                };

                ensure(2 * line);
                header();
                foreach (var row in rows)
                {
                    if (ensure(line))
                        header();
                    float x = left;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        text(Cell(row[c]), TableSize, false, x, widths[c] - CellPadding);
                        x += widths[c];
                    }
                    y += line;
                }
                y += line;
            }
            return pages;
        }

        private static string Cell(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }

    /// <summary>Text widths after the metrics of Helvetica, the PDF output's font.</summary>
    internal static class TextMetrics
    {
        // Advance widths of Helvetica for ' ' to '~', in 1/1000 em; other characters count as 556.
        private static readonly short[] Helvetica =
        {
            278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
            556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
            1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
            333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
            556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584
        };

        public static float Width(string text, float size, bool bold)
        {
            float width = 0;
            foreach (char ch in text)
                width += CharWidth(ch, size, bold);
            return width;
        }

        /// <summary>The text on one line (line breaks and tabs become spaces), cut short to fit maxWidth.</summary>
        public static string Fit(string text, float size, bool bold, float maxWidth)
        {
            text = (text ?? "").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
            float width = 0;
            for (int i = 0; i < text.Length; i++)
            {
                width += CharWidth(text[i], size, bold);
                if (width > maxWidth)
                    return text.Substring(0, i);
            }
            return text;
        }

        private static float CharWidth(char ch, float size, bool bold)
        {
            int units = ch >= ' ' && ch <= '~' ? Helvetica[ch - ' '] : 556;
            return units * size / 1000 * (bold ? 1.08f : 1f);
        }
    }
}
