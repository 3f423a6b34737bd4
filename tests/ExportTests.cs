/*
 * Export checks on a report window's ReportView tabs: each test writes to a file in the temp
 * directory and reads it back, the .xlsx through EPPlus.
 */
using System.IO;
using System.Linq;
using Lorrolor.Report.View;
using OfficeOpenXml;
using Xunit;

namespace MutiFundReport.Tests
{
    public class ExportTests
    {
        static string TempFile(string name)
        {
            var file = Path.Combine(Path.GetTempPath(), name);
            // Deleting first stops a file left from an earlier run from passing the checks;
            // File.Delete does nothing when the file is absent.
            File.Delete(file);
            return file;
        }

        static object[] Cells(string file)
        {
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                // The range is read row by row, A1, B1, A2, B2 and so on, so indexes 0 and 1 hold
                // the header and index 3 is the first amount.
                return package.Workbook.Worksheets[1].Cells["A1:B4"].Select(c => c.Value).ToArray();
            }
        }

        [Fact]
        public void ExcelWritesTheSelectedTabsHeaderAndRowsUnderItsDefaultName()
        {
            using (var view = Ui.Open())
            {
                Ui.Query(view, "2026-11-30", 0, 1);
                Ui.Tabs(view).SelectedIndex = 1;
                var report = Ui.Get<ReportView>(view, "CurReport");
                // GetTitleAndFile builds this as title + "_" + fund ID.
                Assert.Equal("基金资产净值表_2", report.ExcelDefaultFile);
                var file = TempFile("nav.xlsx");
                // A non-empty path skips the save dialog.
                report.ExportToExcel(file);
                Assert.Equal(new object[] { "项目", "金额", "资产合计", 80000000.0, "负债合计", 2000000.0, "资产净值", 78000000.0 }, Cells(file));
            }
        }

        [Fact]
        public void BatchExportWritesTheGivenTabWhicheverIsSelected()
        {
            using (var view = Ui.Open())
            {
                Ui.Query(view, "2026-11-30", 0, 1);
                Ui.Tabs(view).SelectedIndex = 0;
                var file = TempFile("nav-all.xlsx");
                // The file holds the view passed in, not the one the method is called on.
                Ui.Get<ReportView>(view, "CurReport").BatchExportToExcel(file, Ui.Report(view, 1));
                Assert.Equal(80000000.0, Cells(file)[3]);
            }
        }

        [Fact]
        public void PdfHoldsTheTitleHeaderAndRows()
        {
            using (var view = Ui.Open())
            {
                Ui.Query(view, "2026-11-30", 0);
                var file = TempFile("nav.pdf");
                Ui.Get<ReportView>(view, "CurReport").ExportToPdf(file);
                var text = Ui.PdfText(file);
                foreach (var part in new[] { "基金资产净值表", "项目", "金额", "资产合计", "125000000", "资产净值", "120000000" })
                    Assert.Contains(part, text);
            }
        }
    }
}
