/*
 * Renders local report definitions and either prints them or writes them to temporary files. For
 * printing, Run fills a LocalReport with data tables and parameters. Export then renders it page
 * by page through CreateStream into temp-file streams kept in m_streams, and Print drives a
 * PrintDocument whose PrintPage handler draws one stream per page, advancing m_currentPageIndex.
 * An output format of JPG instead renders a PNG, saves it as JPEG and prints that image scaled to
 * the page width. The four-argument Run only renders to one temp file and returns its path.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Globalization;

namespace nortatra.Core.Class
{
    public class PrintReport : IDisposable
    {
        /// <summary>
        /// Index of the next page stream PrintPage will draw; Run resets it to 0 before each print.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// One open stream per rendered page, in render order; null until the first Export and
        /// again after Dispose.
        /// </summary>
        private IList<Stream> m_streams;
        /// <summary>
        /// Name/value pairs applied to the report in both Run overloads; null means no parameters
        /// are set.
        /// </summary>
        public List<rptParams> Params;
        /// <summary>
        /// Static, so it is shared by every instance; when non-empty it replaces the
        /// default-printer lookup in GetDefaultPrinter.
        /// </summary>
        public static string TargetPrinter;

        /// <summary>
        /// Callback the report engine calls once per rendered page. Each page goes to a temp file
        /// named from the engine's name and extension, and FileMode.Create overwrites an older file
        /// with that name. The stream is added to m_streams so PrintPage can reach it by page index
        /// and Dispose can close it.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            var location = Path.Combine(Path.GetTempPath(), name + "." + fileNameExtension);
            Stream stream = new FileStream(location, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }

        private void Export(LocalReport report, deviceinfo dinfo)
        {
            // Invariant culture keeps decimals as dots, so a width of 8.27 becomes "8.27in" and
            // not "8,27in" under cultures that use a comma.
            string deviceInfo = string.Format(CultureInfo.InvariantCulture, "<DeviceInfo>  <OutputFormat>{0}</OutputFormat>  <PageWidth>{1}in</PageWidth>  <PageHeight>{2}in</PageHeight>  <MarginTop>{3}in</MarginTop>  <MarginLeft>{4}in</MarginLeft>  <MarginRight>{5}in</MarginRight>  <MarginBottom>{6}in</MarginBottom></DeviceInfo>", dinfo.OutputFormat, dinfo.PageWidth, dinfo.PageHeight, dinfo.MarginTop, dinfo.MarginLeft, dinfo.MarginRight, dinfo.MarginBottom);
            
            // A fresh list per export, so pages from an earlier render are never printed again;
            // the old streams are closed first, so their temp files can be written anew.
            Dispose();
            m_streams = new List<Stream>();
            Warning[] warnings;
            // Each page stream is created through CreateStream while rendering, so m_streams fills
            // in page order.
            report.Render(dinfo.reportType, deviceInfo, CreateStream, out warnings);            
            // Rendering leaves each stream positioned at its end, so each is rewound before the
            // Metafile constructor reads it in PrintPage.
            foreach (Stream stream in m_streams) stream.Position = 0;
        }
        /// <summary>
        /// Renders the whole report as a single PDF byte array sized 8.27 by 11.69 inches with no
        /// margins, writes it to the temp folder as DisplayName.Pdf, and returns that path, or an
        /// empty string if any step throws.
        /// </summary>
        private string ExportToPDF(LocalReport report)
        {
            try
            {

                string mimeType, encoding, filenameExtension;
                string[] streamIds;
                Warning[] warnings;

                string deviceInfo = @"<DeviceInfo>
                  <OutputFormat>EMF</OutputFormat>
                  <PageWidth>8.27in</PageWidth>
                  <PageHeight>11.69in</PageHeight>
                  <MarginTop>0in</MarginTop>
                  <MarginLeft>0in</MarginLeft>
                  <MarginRight>0in</MarginRight>
                  <MarginBottom>0in</MarginBottom>
                </DeviceInfo>";

                byte[] pdfData = report.Render(
                    "PDF", deviceInfo, out mimeType, out encoding,
                    out filenameExtension, out streamIds, out warnings);

                string filePath = Path.Combine(Path.GetTempPath(), report.DisplayName + ".Pdf");

                File.WriteAllBytes(filePath, pdfData);

                return filePath;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Renders the report as a 300 dpi PNG, decodes it into a Bitmap and re-encodes it as
        /// DisplayName.jpg in the temp folder. Nothing here catches exceptions, so a failure
        /// reaches the caller of Run.
        /// </summary>
        public string ExportReportToJpeg(LocalReport report)
        {
            string mimeType, encoding, filenameExtension;
            string[] streamIds;
            Warning[] warnings;

            byte[] imageBytes = report.Render(
                "Image",
                "<DeviceInfo><OutputFormat>PNG</OutputFormat><DpiX>300</DpiX><DpiY>300</DpiY></DeviceInfo>",
                out mimeType,
                out encoding,
                out filenameExtension,
                out streamIds,
                out warnings);

            string filePath = Path.Combine(Path.GetTempPath(), report.DisplayName + ".jpg");

            using (var ms = new MemoryStream(imageBytes))
            using (var bmp = new System.Drawing.Bitmap(ms))
            {
                bmp.Save(filePath, ImageFormat.Jpeg);
            }

            return filePath;
        }

        /// <summary>
        /// Renders in one call to the format named by reportType and writes the bytes to the temp
        /// folder. Extension is appended as given, so it must carry the dot: ".pdf" with
        /// DisplayName "Invoice" gives "Invoice.pdf". Any exception yields an empty string instead
        /// of a path.
        /// </summary>
        private string ExportReport(LocalReport report, deviceinfo dinfo)
        {
            try
            {

                string mime;
                string encoding;
                string filenameExtension;
                string[] streamIds;
                Warning[] warnings;

                // Invariant formatting keeps page sizes and margins in dot-decimal form whatever
                // the current culture.
                string deviceInfo = FormattableString.Invariant($@"<DeviceInfo>
                  <OutputFormat>{dinfo.OutputFormat}</OutputFormat>
                  <PageWidth>{dinfo.PageWidth}in</PageWidth>
                  <PageHeight>{dinfo.PageHeight}in</PageHeight>
                  <MarginTop>{dinfo.MarginTop}in</MarginTop>
                  <MarginLeft>{dinfo.MarginLeft}in</MarginLeft>
                  <MarginRight>{dinfo.MarginRight}in</MarginRight>
                  <MarginBottom>{dinfo.MarginBottom}in</MarginBottom>
                </DeviceInfo>");

                byte[] pdfData = report.Render(
                    dinfo.reportType, deviceInfo, out mime, out encoding,
                    out filenameExtension, out streamIds, out warnings);

                string filePath = Path.Combine(Path.GetTempPath(), report.DisplayName + dinfo.Extension);

                File.WriteAllBytes(filePath, pdfData);

                return filePath;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Rendering settings. Sizes and margins are in inches. OutputFormat goes into the device
        /// info, and the value "JPG" selects the image path in Run. reportType is the render format
        /// name. PrinterName is read only on the JPG path; the page-stream path prints to
        /// GetDefaultPrinter.
        /// </summary>
        public class deviceinfo
        {
            public string OutputFormat { get; set; }
            public double PageWidth { get; set; }
            public double PageHeight { get; set; }
            public double MarginTop { get; set; }
            public double MarginLeft { get; set; }
            public double MarginRight { get; set; }
            public double MarginBottom { get; set; }
            public string Extension { get; set; }
            public string reportType { get; set; }
            public string PrinterName { get; set; }
        }
        /// <summary>
        /// Called once per printed page. Draws the current stream as a metafile stretched over the
        /// whole page and reports more pages while streams remain: with 3 streams, the third call
        /// moves the index to 3 and HasMorePages becomes false.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            using (Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]))
                ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Returns TargetPrinter when set. Otherwise it tries each installed printer name on one
        /// PrinterSettings until IsDefaultPrinter is true, and returns an empty string if none is
        /// the default.
        /// </summary>
        public static string GetDefaultPrinter()
        {
            if (String.IsNullOrEmpty(TargetPrinter))
            {
                PrinterSettings settings = new PrinterSettings();

                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = printer;
                    if (settings.IsDefaultPrinter)
                        return printer;
                }
                return string.Empty;
            }
            else

                return TargetPrinter;

        }
        /// <summary>
        /// Returns "error" when nothing was rendered, when the printer name is not valid (after a
        /// message box), or on any exception. Otherwise it returns "success" once Print returns.
        /// </summary>
        private string Print()
        {
            try
            {
                string printerName = GetDefaultPrinter();
                if (m_streams == null || m_streams.Count == 0)
                    return "error";

                PrintDocument printDoc = new PrintDocument();

                printDoc.PrinterSettings.PrinterName = printerName;

                if (!printDoc.PrinterSettings.IsValid)
                {
                    string msg = string.Format("Can't find printer \"{0}\".", printerName);
                    System.Windows.Forms.MessageBox.Show(msg, "Print Error");
                    return "error";
                }
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // Print the report.
                printDoc.Print();
                return "success";
            }
            catch (Exception ex)
            {
                return "error";
            }
        }

        /// <summary>
        /// Each DataTable becomes a data source named after its TableName, so table names must
        /// match the dataset names in the report. The report file is read from the Reports folder
        /// under the application's start path. The returned string is the status from Print or
        /// PrintJpg.
        /// </summary>
        public string Run(IList<DataTable> rptData, string rptName, string reportName, string CopyType, deviceinfo dInfo)
        {
            LocalReport report = new LocalReport();
            foreach (DataTable table in rptData)
            {
                report.DataSources.Add(new ReportDataSource(table.TableName, table));
            }
            report.ReportEmbeddedResource = Path.Combine(Application.StartupPath, $"Reports{Path.DirectorySeparatorChar}" + rptName);
            report.ReportPath = Path.Combine(Application.StartupPath, $"Reports{Path.DirectorySeparatorChar}" + rptName);
            report.DisplayName = reportName;
            if (Params != null)
            {
                foreach (rptParams mp in Params)
                {
                    report.SetParameters(new ReportParameter(mp.paramName, mp.paramValue));
                }
            }
            if (dInfo.OutputFormat == "JPG")
            {
                string fn = ExportReportToJpeg(report);
                return PrintJpg(dInfo.PrinterName, fn);
            }
            else
            {
                Export(report, dInfo);
                // Must follow Export and come before Print, since PrintPage starts drawing from
                // this index.
                m_currentPageIndex = 0;                
                return Print();
            }

        }

        /// <summary>
        /// Prints one page: HasMorePages is never set, so the handler runs once. The image is
        /// loaded in the handler and scaled to the page width with its aspect ratio kept. With a
        /// 2480x3508 image and a page width of 827, the height is 3508/2480×827 ≈ 1169. A failure
        /// in Print returns its message; other failures return "error".
        /// </summary>
        private static string PrintJpg(string printerName,string jpgFilePath)
        {
            try
            {
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrinterSettings.PrinterName = printerName;

                printDocument.PrintPage += (sender, e) =>
                {
                    using (Image img = Image.FromFile(jpgFilePath))
                    {
                        // Get printable area width from PageBounds
                        int printableWidth = e.PageBounds.Width;

                        // Calculate new height to keep aspect ratio
                        int newHeight = (int)((double)img.Height / img.Width * printableWidth);

                        // Draw image stretched to the width of printable area
                        Rectangle destRect = new Rectangle(0, 0, printableWidth, newHeight);

                        e.Graphics.DrawImage(img, destRect);
                    }
                };

                try
                {
                    printDocument.Print();
                    return "Print job sent successfully!";
                }
                catch (Exception ex)
                {
                    return "Printing failed: " + ex.Message;
                }
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// Builds the report the same way as the printing overload but only exports it, returning
        /// the file path from ExportReport or an empty string on failure.
        /// </summary>
        public string Run(IList<DataTable> rptData, string rptName, string reportName, deviceinfo dInfo)
        {
            LocalReport report = new LocalReport();
            
            foreach (DataTable table in rptData)
            {
                report.DataSources.Add(new ReportDataSource(table.TableName, table));
            }
            report.ReportEmbeddedResource = Path.Combine(Application.StartupPath, $"Reports{Path.DirectorySeparatorChar}" + rptName);
            report.ReportPath = Path.Combine(Application.StartupPath, $"Reports{Path.DirectorySeparatorChar}" + rptName);
            report.DisplayName = reportName;
            if (Params != null)
            {
                foreach (rptParams mp in Params)
                {
                    report.SetParameters(new ReportParameter(mp.paramName, mp.paramValue));
                }
            }
            return ExportReport(report, dInfo);
        }

        /// <summary>
        /// Closes every page stream and clears the list; a second call does nothing because the
        /// list is then null.
        /// </summary>
        public void Dispose()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }

    }
}
