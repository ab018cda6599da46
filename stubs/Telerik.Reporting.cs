// Stand-in for Telerik Reporting, only the members ConsoleApp3 calls: reads a .trdp template
// (a zip holding definition.xml), fills in the data source's fields and writes the text items
// as lines of one PDF page through PdfPig.
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Telerik.Reporting
{
    public class Report
    {
        internal XElement Definition;

        public object DataSource { get; set; }
    }

    public class InstanceReportSource
    {
        public Report ReportDocument { get; set; }
    }

    public class ReportPackager
    {
        public Report UnpackageDocument(Stream stream)
        {
            using (ZipArchive zip = new ZipArchive(stream))
            using (Stream entry = zip.GetEntry("definition.xml").Open())
            {
                return new Report { Definition = XElement.Load(entry) };
            }
        }
    }
}

namespace Telerik.Reporting.Processing
{
    public class RenderingResult
    {
        public string DocumentName { get; set; }
        public string Extension { get; set; }
        public byte[] DocumentBytes { get; set; }
    }

    public class ReportProcessor
    {
        /// <summary>
        /// Unlike Telerik, which lays out the whole report in the requested format, this stub
        /// ignores deviceInfo, always writes one PDF page of TextBox values, and evaluates only
        /// values starting with "= Fields." as property reads.
        /// </summary>
        public RenderingResult RenderReport(string format, InstanceReportSource reportSource, Hashtable deviceInfo)
        {
            Report report = reportSource.ReportDocument;
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder page = builder.AddPage(PageSize.A4);
            double y = page.PageSize.Top - 50;
            foreach (XElement item in report.Definition.Descendants("TextBox"))
            {
                string value = (string)item.Attribute("Value");
                if (value.StartsWith("= Fields."))
                {
                    value = $"{report.DataSource.GetType().GetProperty(value.Substring(9)).GetValue(report.DataSource)}";
                }
                page.AddText(value, 12, new PdfPoint(50, y -= 20), font);
            }
            return new RenderingResult
            {
                DocumentName = (string)report.Definition.Attribute("Name"),
                Extension = format.ToLowerInvariant(),
                DocumentBytes = builder.Build()
            };
        }
    }
}
