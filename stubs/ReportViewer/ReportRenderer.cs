// Part of the Microsoft.Reporting.WinForms stand-in (LocalReport): draws one laid-out page as a
// PNG or JPEG image (System.Drawing), or as an EMF metafile. The EMF holds the text as filled
// glyph outlines (path records), because Mono's libgdiplus does not play back bitmap records
// (STRETCHDIBITS) when it draws a Metafile; it does play paths.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Draws a page built by the stub's own layout (text lines and header rules only), whereas the
    /// ReportViewer runtime draws the items of the report design itself. RenderPage sends PNG and
    /// JPEG to RenderBitmap, which scales points to pixels at DpiX and DpiY (96 when unset, with
    /// DpiY following DpiX). It sends EMF to Emf, which builds its records by hand through
    /// EmfRecords at up to 20 device units per point. Both paths use FontCache for the font sizes
    /// and for the measured ascent that turns each item's baseline into the top edge the text is
    /// drawn from.
    /// </summary>
    internal static class ReportRenderer
    {
        private const string FontName = "Helvetica";

        public static byte[] RenderPage(PageLayout page, PageSetup setup, ImageOutput output)
        {
            return output == ImageOutput.Emf ? Emf(page, setup) : RenderBitmap(page, setup, output == ImageOutput.Png ? ImageFormat.Png : ImageFormat.Jpeg);
        }

        private static byte[] RenderBitmap(PageLayout page, PageSetup setup, ImageFormat format)
        {
            float dpiX = setup.DpiX > 0 ? setup.DpiX : 96, dpiY = setup.DpiY > 0 ? setup.DpiY : dpiX;
            int width = Math.Max(1, (int)Math.Ceiling(setup.Width / 72 * dpiX));
            int height = Math.Max(1, (int)Math.Ceiling(setup.Height / 72 * dpiY));
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                bitmap.SetResolution(dpiX, dpiY);
                using (var g = Graphics.FromImage(bitmap))
                {
                    // Drawn in pixels: libgdiplus misplaces drawing when PageUnit is Point.
                    float sx = dpiX / 72, sy = dpiY / 72;
                    g.Clear(Color.White);
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    foreach (var rule in page.Rules)
                        g.FillRectangle(Brushes.Black, rule.X * sx, (rule.Y - rule.Thickness / 2) * sy, rule.Width * sx, Math.Max(1, rule.Thickness * sy));
                    using (var fonts = new FontCache(sy))
                        foreach (var item in page.Texts)
                        {
                            float ascent;
                            var font = fonts.Get(item, out ascent);
                            g.DrawString(item.Text, font, Brushes.Black, item.X * sx, (item.Baseline - ascent) * sy, StringFormat.GenericTypographic);
                        }
                }
                using (var stream = new MemoryStream())
                {
                    bitmap.Save(stream, format);
                    return stream.ToArray();
                }
            }
        }

        /// <summary>Fonts for text items, sized in pixels (or EMF units) at the given count per point.</summary>
        private sealed class FontCache : IDisposable
        {
            private readonly float perPoint;
            private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
            private readonly Dictionary<string, float> ascents = new Dictionary<string, float>();

            public FontCache(float perPoint)
            {
                this.perPoint = perPoint;
            }

            /// <summary>
            /// The font, and its ascent in points: how far below the top edge given to DrawString
            /// or AddString the baseline falls. Measured from an "H", because libgdiplus places
            /// glyphs higher than GetCellAscent says.
            /// </summary>
            public Font Get(TextItem item, out float ascent)
            {
                var style = item.Bold ? FontStyle.Bold : FontStyle.Regular;
                string key = item.Size + style.ToString();
                Font font;
                if (!fonts.TryGetValue(key, out font))
                {
                    fonts[key] = font = new Font(FontName, item.Size * perPoint, style, GraphicsUnit.Pixel);
                    using (var path = new GraphicsPath())
                    {
                        path.AddString("H", font.FontFamily, (int)style, 1000, PointF.Empty, StringFormat.GenericTypographic);
                        float em = path.PointCount > 0 ? path.GetBounds().Bottom / 1000
                            : (float)font.FontFamily.GetCellAscent(style) / font.FontFamily.GetEmHeight(style);
                        ascents[key] = em;
                    }
                }
                ascent = ascents[key] * item.Size;
                return font;
            }

            public void Dispose()
            {
                foreach (var font in fonts.Values)
                    font.Dispose();
            }
        }

        // EMF record types used.
        private const int EMR_HEADER = 1, EMR_EOF = 14, EMR_SETPOLYFILLMODE = 19, EMR_MOVETOEX = 27, EMR_SELECTOBJECT = 37,
            EMR_CREATEBRUSHINDIRECT = 39, EMR_BEGINPATH = 59, EMR_ENDPATH = 60, EMR_CLOSEFIGURE = 61, EMR_FILLPATH = 62,
            EMR_LINETO = 54, EMR_POLYBEZIERTO16 = 88;
        private const int WINDING = 2, NULL_PEN = unchecked((int)0x80000008);

        /// <summary>
        /// The page as an EMF: a header, a black brush and no pen, one filled path per text line
        /// and per rule, and the end record. One device unit is 1/1440 inch (less on pages too
        /// large for EMF's 16-bit coordinates).
        /// </summary>
        private static byte[] Emf(PageLayout page, PageSetup setup)
        {
            float perPoint = Math.Min(20f, 32000f / Math.Max(setup.Width, setup.Height));
            int width = Math.Max(1, (int)Math.Round(setup.Width * perPoint));
            int height = Math.Max(1, (int)Math.Round(setup.Height * perPoint));

            var records = new EmfRecords();
            records.Add(EMR_SETPOLYFILLMODE, w => w.Write(WINDING));
            records.Add(EMR_CREATEBRUSHINDIRECT, w => { w.Write(1); w.Write(0); w.Write(0); w.Write(0); });  // handle 1: solid black
            records.Add(EMR_SELECTOBJECT, w => w.Write(1));
            records.Add(EMR_SELECTOBJECT, w => w.Write(NULL_PEN));

            foreach (var rule in page.Rules)
                using (var path = new GraphicsPath())
                {
                    path.AddRectangle(new RectangleF(rule.X * perPoint, (rule.Y - rule.Thickness / 2) * perPoint, rule.Width * perPoint, rule.Thickness * perPoint));
                    records.AddPath(path);
                }
            using (var fonts = new FontCache(perPoint))
                foreach (var item in page.Texts)
                {
                    if (item.Text.Length == 0)
                        continue;
                    float ascent;
                    var font = fonts.Get(item, out ascent);
                    using (var path = new GraphicsPath())
                    {
                        path.AddString(item.Text, font.FontFamily, (int)font.Style, item.Size * perPoint,
                            new PointF(item.X * perPoint, (item.Baseline - ascent) * perPoint), StringFormat.GenericTypographic);
                        records.AddPath(path);
                    }
                }

            // Header: the 88-byte form (libgdiplus draws nothing when given the 108-byte one).
            var body = records.ToArray();
            const int headerSize = 88, eofSize = 20;
            int widthMm = (int)Math.Round(setup.Width / 72 * 25.4), heightMm = (int)Math.Round(setup.Height / 72 * 25.4);
            var output = new MemoryStream();
            var writer = new BinaryWriter(output);
            writer.Write(EMR_HEADER);
            writer.Write(headerSize);
            writer.Write(0); writer.Write(0); writer.Write(width - 1); writer.Write(height - 1);                 // rclBounds, device units
            writer.Write(0); writer.Write(0);
            writer.Write((int)Math.Round(setup.Width / 72 * 2540)); writer.Write((int)Math.Round(setup.Height / 72 * 2540)); // rclFrame, 0.01 mm
            writer.Write(0x464D4520);                                                                          // " EMF"
            writer.Write(0x10000);
            writer.Write(headerSize + body.Length + eofSize);                                                  // nBytes
            writer.Write(records.Count + 2);                                                                   // nRecords
            writer.Write((short)2);                                                                            // nHandles
            writer.Write((short)0);
            writer.Write(0); writer.Write(0); writer.Write(0);                                                 // no description, no palette
            writer.Write(width); writer.Write(height);                                                         // szlDevice
            writer.Write(widthMm); writer.Write(heightMm);                                                     // szlMillimeters
            writer.Write(body);
            writer.Write(EMR_EOF); writer.Write(eofSize); writer.Write(0); writer.Write(16); writer.Write(eofSize);
            writer.Flush();
            return output.ToArray();
        }

        /// <summary>EMF records after the header; each record is its type, its size, then its body.</summary>
        private sealed class EmfRecords
        {
            private readonly MemoryStream stream = new MemoryStream();
            private readonly BinaryWriter writer;

            public EmfRecords()
            {
                writer = new BinaryWriter(stream);
            }

            public int Count { get; private set; }

            public void Add(int type, Action<BinaryWriter> body)
            {
                long start = stream.Position;
                writer.Write(type);
                writer.Write(0);
                body(writer);
                long end = stream.Position;
                stream.Position = start + 4;
                writer.Write((int)(end - start));
                stream.Position = end;
                Count++;
            }

            /// <summary>The path's figures between BEGINPATH and ENDPATH, then FILLPATH.</summary>
            public void AddPath(GraphicsPath path)
            {
                if (path.PointCount == 0)
                    return;
                var points = path.PathPoints;
                var types = path.PathTypes;
                var bounds = path.GetBounds();
                Add(EMR_BEGINPATH, w => { });
                int i = 0;
                while (i < points.Length)
                {
                    int kind = types[i] & (int)PathPointType.PathTypeMask;
                    if (kind == (int)PathPointType.Start)
                    {
                        var p = points[i];
                        Add(EMR_MOVETOEX, w => { w.Write((int)Math.Round(p.X)); w.Write((int)Math.Round(p.Y)); });
                        i++;
                        continue;
                    }
                    // A run of points of one kind, up to the end of the figure. Lines are one
                    // LINETO each (libgdiplus skips POLYLINETO16), curves one POLYBEZIERTO16.
                    int first = i;
                    while (i < points.Length && (types[i] & (int)PathPointType.PathTypeMask) == kind)
                    {
                        i++;
                        if ((types[i - 1] & (int)PathPointType.CloseSubpath) != 0)
                            break;
                    }
                    int count = i - first;
                    if (kind == (int)PathPointType.Bezier)
                        Add(EMR_POLYBEZIERTO16, w =>
                        {
                            WriteBounds(w, bounds);
                            w.Write(count);
                            for (int k = first; k < first + count; k++)
                            {
                                w.Write(Short(points[k].X));
                                w.Write(Short(points[k].Y));
                            }
                        });
                    else
                        for (int k = first; k < first + count; k++)
                        {
                            var p = points[k];
                            Add(EMR_LINETO, w => { w.Write((int)Math.Round(p.X)); w.Write((int)Math.Round(p.Y)); });
                        }
                    if ((types[i - 1] & (int)PathPointType.CloseSubpath) != 0)
                        Add(EMR_CLOSEFIGURE, w => { });
                }
                Add(EMR_ENDPATH, w => { });
                Add(EMR_FILLPATH, w => WriteBounds(w, bounds));
            }

            private static void WriteBounds(BinaryWriter w, RectangleF bounds)
            {
                w.Write((int)Math.Floor(bounds.Left));
                w.Write((int)Math.Floor(bounds.Top));
                w.Write((int)Math.Ceiling(bounds.Right));
                w.Write((int)Math.Ceiling(bounds.Bottom));
            }

            private static short Short(float value)
            {
                return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(value)));
            }

            public byte[] ToArray()
            {
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
