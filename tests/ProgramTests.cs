/*
 * Runs the program's entry point with no arguments inside a fresh temporary folder and checks that
 * the PDF it writes contains the sample person's data.
 */
using System;
using System.IO;
using UglyToad.PdfPig;
using Xunit;

namespace ConsoleApp3.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainRendersPersonIntoPdf()
        {
            string root = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "SampleReport.trdp"), Path.Combine(root, "SampleReport.trdp"));
            // The template is copied two folders above this working directory, so the program must
            // find it there; the PDF is then opened relative to this directory.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(root, "a", "b")).FullName;
            typeof(Person).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            using (PdfDocument pdf = PdfDocument.Open("SampleReport.pdf"))
            {
                string text = pdf.GetPage(1).Text;
                Assert.Contains("Test Person", text);
                Assert.Contains("24242424", text);
            }
        }
    }
}
