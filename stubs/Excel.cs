// A stand-in for Excel, which can't run here: it hands the export to LibreOffice's soffice.
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF }

    public class Application
    {
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        // Returns null when there is no such file, as Program.cs expects.
        public Workbook Open(string fileName) => File.Exists(fileName) ? new Workbook(fileName) : null;
    }

    public class Workbook
    {
        private readonly string path;

        public Workbook(string path) => this.path = path;

        public void ExportAsFixedFormat(XlFixedFormatType type, string fileName)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            using (Process soffice = Process.Start("soffice", new[] { "--headless", "--convert-to", "pdf", "--outdir", dir, path }))
            {
                soffice.WaitForExit();
            }
            // Throws when soffice wrote nothing or the output folder is missing.
            File.Move(Path.Combine(dir, Path.GetFileNameWithoutExtension(path) + ".pdf"), fileName, true);
        }

        public void Close() { }
    }
}
