/*
 * Renders a local RDLC report to one PNG image per page, shows the pages in a scrolling panel, and
 * reuses those images for printing; PDF export renders the report again. showReport builds the
 * LocalReport and fills pages and deviceInfo, which PrintPages and ExportPdf then read, so
 * showReport has to run before either of them. Params is read while showReport runs, so it must be
 * set before the call, which the four-argument overload does for its caller.
 */
using Microsoft.Reporting.WinForms;
using nortatra.Core.Class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace nortatra.Core.Forms
{
    /// <summary>
    /// Shows a report (Reports\rptName under the program's folder, with the data tables and
    /// Params) page by page, with print and export to PDF.
    /// </summary>
    public class viewReport : Form
    {
        public List<rptParams> Params;
        public LocalReport Report { get; private set; }
        private string deviceInfo;
        /// <summary>
        /// Page images in report order; PrintPages walks this list by index.
        /// </summary>
        private readonly List<Image> pages = new List<Image>();
        private readonly FlowLayoutPanel pnlPages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };

        public viewReport()
        {
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            var bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) => PrintPages());
            bar.Items.Add("Export PDF", null, (s, e) => ExportPdf());
            bar.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(pnlPages);
            Controls.Add(bar);
        }

        public void showReport(IList<DataTable> data, string rptName, string title, List<rptParams> prm)
        {
            Params = prm;
            showReport(data, rptName, title, (PageSettings)null);
        }

        /// <summary>
        /// Renders and shows the report; the page size and margins come from ps (default A4
        /// portrait, no margins), turned sideways for landscape. With directPrint the pages also
        /// go to the printer at once.
        /// </summary>
        public void showReport(IList<DataTable> data, string rptName, string title, PageSettings ps, bool landscape = false, bool directPrint = false)
        {
            Text = title;
            Report = new LocalReport();
            foreach (DataTable table in data)
                Report.DataSources.Add(new ReportDataSource(table.TableName, table));
            Report.ReportPath = Path.Combine(Application.StartupPath, "Reports", rptName);
            Report.DisplayName = title;
            if (Params != null)
                foreach (rptParams p in Params)
                    Report.SetParameters(new ReportParameter(p.paramName, p.paramValue));

            // PaperSize is in hundredths of an inch, so A4 (827 x 1169) gives 8.27 x 11.69 in, the
            // same as the default used when ps is null.
            double width = ps == null ? 8.27 : ps.PaperSize.Width / 100.0, height = ps == null ? 11.69 : ps.PaperSize.Height / 100.0;
            // Either flag swaps the sides, e.g. 8.27 x 11.69 becomes 11.69 x 8.27.
            if (landscape || (ps != null && ps.Landscape)) { double w = width; width = height; height = w; }
            // Margins are in hundredths of an inch too, so a margin of 50 is written below as
            // 0.5in.
            Margins m = ps?.Margins ?? new Margins(0, 0, 0, 0);
            // Formatted with the invariant culture so the inch values keep a decimal point
            // whatever the machine's regional settings are.
            deviceInfo = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "<DeviceInfo><OutputFormat>PNG</OutputFormat><PageWidth>{0}in</PageWidth><PageHeight>{1}in</PageHeight><MarginTop>{2}in</MarginTop><MarginLeft>{3}in</MarginLeft><MarginRight>{4}in</MarginRight><MarginBottom>{5}in</MarginBottom><DpiX>96</DpiX><DpiY>96</DpiY></DeviceInfo>",
                width, height, m.Top / 100.0, m.Left / 100.0, m.Right / 100.0, m.Bottom / 100.0);

            var streams = new List<MemoryStream>();
            Warning[] warnings;
            // The image renderer asks the callback for a new stream for each page, so streams ends
            // with one entry per page, in page order.
            Report.Render("Image", deviceInfo, (name, ext, enc, mime, seek) => { var s = new MemoryStream(); streams.Add(s); return s; }, out warnings);
            foreach (MemoryStream s in streams)
            {
                s.Position = 0;
                Image page;
                // The page is copied into a new Bitmap because an image loaded with
                // Image.FromStream needs its stream for as long as it lives; the copy does not.
                using (Image rendered = Image.FromStream(s))
                    page = new Bitmap(rendered);
                pages.Add(page);
                pnlPages.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
            }
            Show();
            if (directPrint) PrintPages();
        }

        /// <summary>
        /// Sends every page to the default printer, each drawn to fill the printable page.
        /// </summary>
        public void PrintPages()
        {
            // Captured by the PrintPage handler: each call draws the next page, advances, and asks
            // for another page until the last one has been drawn.
            int index = 0;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = Text;
                doc.PrintPage += (s, e) =>
                {
                    // PageBounds is the whole sheet, so each image is stretched to the paper size;
                    // the report margins are already part of the rendered image.
                    e.Graphics.DrawImage(pages[index], e.PageBounds);
                    index++;
                    e.HasMorePages = index < pages.Count;
                };
                // With no pages the handler would read pages[0] out of range, so nothing is sent
                // to the printer.
                if (pages.Count > 0) doc.Print();
            }
        }

        private void ExportPdf()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF files|*.pdf", FileName = Text + ".pdf" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ExportPdf(dlg.FileName);
            }
        }

        /// <summary>
        /// Writes the report as a PDF file.
        /// </summary>
        public void ExportPdf(string path)
        {
            string mime, encoding, ext;
            string[] streams;
            Warning[] warnings;
            // Uses the deviceInfo of the screen render, so the PDF gets the same page size and
            // margins.
            File.WriteAllBytes(path, Report.Render("PDF", deviceInfo, out mime, out encoding, out ext, out streams, out warnings));
        }
    }
}
