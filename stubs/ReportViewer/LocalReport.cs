// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer runtime's LocalReport), holding only
// what PrintReport.cs calls. It does not read the report definition (.rdlc): Render lays out the
// report's DisplayName as a title, its parameters as "name: value" lines and each data source as
// a table (header row of column names, then the rows), in pages, and writes that as PDF, as a
// PNG/JPEG image, or as EMF page streams (ReportRenderer.cs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Called once per output stream; the renderer writes into the stream it returns and leaves it open.</summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>Kept only; the stand-in does not read report definitions.</summary>
        public string ReportPath { get; set; }

        /// <summary>Kept only; the stand-in does not read report definitions.</summary>
        public string ReportEmbeddedResource { get; set; }

        /// <summary>The report's title, drawn at the top of the first page.</summary>
        public string DisplayName { get; set; }

        /// <summary>Sets one parameter; a parameter of the same name is replaced.</summary>
        public void SetParameters(ReportParameter parameter)
        {
            parameters.RemoveAll(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
            parameters.Add(parameter);
        }

        /// <summary>
        /// Renders the whole report. "PDF" gives the PDF file; "Image" gives the first page as PNG,
        /// JPEG or EMF, after the OutputFormat in deviceInfo (PNG when absent).
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            var setup = PageSetup.Parse(deviceInfo);
            var pages = ReportLayout.Build(DisplayName, parameters, DataSources, setup);
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            if (IsPdf(format))
            {
                mimeType = "application/pdf";
                fileNameExtension = "pdf";
                return PdfWriter.Write(pages, setup);
            }
            var image = ImageKind(format, setup, out mimeType, out fileNameExtension);
            return ReportRenderer.RenderPage(pages[0], setup, image);
        }

        /// <summary>
        /// Renders the whole report into streams from createStream: one stream for "PDF", one per
        /// page for "Image" (PNG, JPEG or EMF after deviceInfo's OutputFormat).
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            var setup = PageSetup.Parse(deviceInfo);
            var pages = ReportLayout.Build(DisplayName, parameters, DataSources, setup);
            warnings = new Warning[0];
            string name = string.IsNullOrEmpty(DisplayName) ? "Report" : DisplayName;
            if (IsPdf(format))
            {
                var bytes = PdfWriter.Write(pages, setup);
                var stream = createStream(name, "pdf", null, "application/pdf", false);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
                return;
            }
            string mimeType, extension;
            var image = ImageKind(format, setup, out mimeType, out extension);
            for (int i = 0; i < pages.Count; i++)
            {
                var bytes = ReportRenderer.RenderPage(pages[i], setup, image);
                var stream = createStream(i == 0 ? name : name + "_" + (i + 1), extension, null, mimeType, true);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
        }

        private static bool IsPdf(string format)
        {
            return string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase);
        }

        private static ImageOutput ImageKind(string format, PageSetup setup, out string mimeType, out string extension)
        {
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The report stand-in renders \"PDF\" and \"Image\" only, not \"" + format + "\".");
            switch ((setup.OutputFormat ?? "PNG").Trim().ToUpperInvariant())
            {
                case "PNG":
                    mimeType = "image/png";
                    extension = "png";
                    return ImageOutput.Png;
                case "JPEG":
                case "JPG":
                    mimeType = "image/jpeg";
                    extension = "jpg";
                    return ImageOutput.Jpeg;
                case "EMF":
                    mimeType = "image/x-emf";
                    extension = "emf";
                    return ImageOutput.Emf;
                default:
                    throw new NotSupportedException("The report stand-in renders images as PNG, JPEG or EMF, not " + setup.OutputFormat + ".");
            }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        internal string Name { get; }

        internal DataTable Value { get; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; }

        internal string Value { get; }
    }

    /// <summary>A rendering warning; the stand-in reports none.</summary>
    public sealed class Warning
    {
        internal Warning()
        {
        }
    }
}
