using System;
using Xl = Microsoft.Office.Interop.Excel;

namespace ExcelToPDF
{
    /// <summary>
    /// Converts the workbook named by the first argument into a PDF at the path named by the
    /// second, driving an installed Excel instance.
    /// </summary>
    internal static class Program
    {
        /* This class uses the Excel API to convert from
         * an Excel worksheet to a PDF file,
         * You must install Excel (and the API Interop pack)
         * to run this program.*/
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Both input and output files are required to be specified in arguments");
                // Exits with code 1 so callers can detect the missing arguments.
                Environment.Exit(1);
            }
            string inputFile = args[0];
            string outputFile = args[1];
            // Alerts are off so dialogs cannot block an unattended run, and screen updating is off
            // so nothing redraws while exporting.
            Xl.Application app = new Xl.ApplicationClass
            {
                ScreenUpdating = false,
                DisplayAlerts = false
            };
            Xl.Workbook excelWorkbook;
            try
            {
                excelWorkbook = app.Workbooks.Open(inputFile);
            }
            catch
            {
                // Quits even when opening throws, so the Excel process is not left running.
                app.Quit();
                throw;
            }
            if (excelWorkbook == null)
            {
                app.Quit();
                Console.Error.WriteLine("InputFile not found '$" + inputFile + "'");
                Environment.ExitCode = 1;
                return;
            }
            try
            {
                excelWorkbook.ExportAsFixedFormat(Xl.XlFixedFormatType.xlTypePDF, outputFile);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.ToString());
                Environment.ExitCode = 1;
            }
            finally
            {
                // Closing and quitting run even when the export throws, so the Excel process is
                // not left running.
                excelWorkbook.Close();
                app.Quit();
            }
        }
    }
}
