/*
 * Exercises the report view's printing and its parameter dialog through the Ui helpers. NextPrint
 * polls the print folder for a PDF written after a start time and returns its text, so each print
 * test takes the time just before clicking. SetParam queues the dialog handler before clicking,
 * because the dialog blocks that click until OK or Cancel closes it. The unit test deletes saved
 * parameters in a finally block, so later tests see the default unit.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorrolor.Common.Core;
using Lorrolor.Report.MutiFundReport;
using Lorrolor.Report.View;
using Xunit;

namespace MutiFundReport.Tests
{
    public class PrintAndParamTests
    {
        /// <summary>
        /// The text of the first PDF that the printer stand-in (stubs/printer) writes after the time given.
        /// </summary>
        static string NextPrint(DateTime after)
        {
            // Polls at most 150 times, 200 ms apart, so it gives up after about 30 seconds and
            // returns an empty string, which fails the callers' Contains checks. A PDF whose text
            // lacks the report title is read again on the next pass.
            for (int i = 0; i < 150; i++)
            {
                Thread.Sleep(200);
                var file = new DirectoryInfo("/tmp/mutifund-print").GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTimeUtc > after);
                var text = file == null ? "" : Ui.PdfText(file.FullName);
                if (text.Contains("基金资产净值表"))
                    return text;
            }
            return "";
        }

        [Fact]
        public void PrintPrintsTheSelectedTabsCurrentRows()
        {
            using (var view = Ui.Open())
            {
                var print = Ui.Get<ToolStripMenuItem>(view, "tbtnm_print");
                // Tab 1 is the second fund, which on this date holds 80000000, while 125000000
                // belongs to the first fund's tab. This shows only the selected tab is printed.
                Ui.Query(view, "2026-11-30", 0, 1);
                Ui.Tabs(view).SelectedIndex = 1;
                var start = DateTime.UtcNow;
                print.PerformClick();
                var text = NextPrint(start);
                Assert.Contains("项目", text);
                Assert.Contains("80000000", text);
                Assert.DoesNotContain("125000000", text);

                Ui.Query(view, "2026-12-01", 0, 1);
                Ui.Tabs(view).SelectedIndex = 0;
                start = DateTime.UtcNow;
                print.PerformClick();
                Assert.Contains("126000000", NextPrint(start));
            }
        }

        /// <summary>
        /// Clicks 参数设置, notes what the dialog lists, sets one row's value and clicks OK or Cancel.
        /// </summary>
        static string[] SetParam(MutiFundReportView view, int row, string value, bool ok)
        {
            // The handler runs on the timer while the click below is still waiting, so this is
            // filled before the click returns.
            string[] shown = null;
            Ui.OnDialog<FormParamSet>(dialog =>
            {
                var grid = dialog.Controls.OfType<DataGridView>().Single();
                // Read before the edit, so it shows the values already saved, one
                // "fund:param=value" per row.
                shown = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["账套"].Value + ":" + r.Cells["参数"].Value + "=" + r.Cells["值"].Value).ToArray();
                grid.Rows[row].Cells["值"].Value = value;
                (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
            });
            Ui.Get<ToolStripButton>(view, "tbtn_setparam").PerformClick();
            return shown;
        }

        [Fact]
        public void ASavedUnitDividesThatFundsAmountsAndCancelSavesNothing()
        {
            using (var view = Ui.Open())
            {
                try
                {
                    Ui.Funds(view).SetItemChecked(0, true);
                    Ui.Funds(view).SetItemChecked(1, true);
                    // Both funds are checked first; the assertion expects one row per checked
                    // fund.
                    Assert.Equal(new[] { "稳健成长基金:金额单位=1", "货币市场基金:金额单位=1" }, SetParam(view, 0, "10000", true));
                    Ui.Query(view, "2026-11-30", 0, 1);
                    // With unit 10000 the first fund's 125000000, 5000000 and 120000000 become
                    // 12500, 500 and 12000. The second fund keeps unit 1.
                    Assert.Equal("资产合计=12500;负债合计=500;资产净值=12000", Ui.Rows(view, 0));
                    Assert.Equal("资产合计=80000000;负债合计=2000000;资产净值=78000000", Ui.Rows(view, 1));

                    // The dialog still shows the saved 10000. The 100 entered for the second fund
                    // is cancelled, so its amounts below stay unscaled.
                    Assert.Equal(new[] { "稳健成长基金:金额单位=10000", "货币市场基金:金额单位=1" }, SetParam(view, 1, "100", false));
                    Ui.Query(view, "2026-11-30", 0, 1);
                    Assert.Equal("资产合计=80000000;负债合计=2000000;资产净值=78000000", Ui.Rows(view, 1));
                }
                finally
                {
                    SqliteHelper.Query("DELETE FROM report_param");
                }
            }
        }
    }
}
