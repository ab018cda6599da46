/*
 * Loads a packaged report definition, binds one Person to it as its data source, renders it to PDF
 * and writes the resulting bytes to a file in the working directory.
 */
using System;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using System.Collections;
using System.IO;

namespace ConsoleApp3
{
    class Program
    {
        static void Main(string[] args)
        {
            ReportProcessor reportProcessor = new ReportProcessor();

            // set any deviceInfo settings if necessary
            System.Collections.Hashtable deviceInfo = new System.Collections.Hashtable();

            ReportPackager reportPackager = new ReportPackager();

            InstanceReportSource instanceReportSource = new InstanceReportSource();

            // The relative path resolves against the working directory, so the package must sit
            // two folders above it.
            using (var str = System.IO.File.OpenRead("../../SampleReport.trdp"))
            {
                var report = (Telerik.Reporting.Report)reportPackager.UnpackageDocument(str);
                report.DataSource = new Person("Test Person", 24242424, DateTime.Now);
                instanceReportSource.ReportDocument = report;
            }

            Telerik.Reporting.Processing.RenderingResult result = reportProcessor.RenderReport("PDF", instanceReportSource, deviceInfo);

            // Both the name and the extension come from the rendering result.
            string fileName = result.DocumentName + "." + result.Extension;
            string filePath = Path.Combine(@"./", fileName);
            // FileMode.Create overwrites any existing file with the same name.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                fs.Write(result.DocumentBytes, 0, result.DocumentBytes.Length);
            }
        }
    }
}
