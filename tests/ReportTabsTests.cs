/*
 * Checks how the multi-fund report view behaves from the user's side. On open it shows one
 * template tab, lists the granted funds and enables the parameter button only when the last flag
 * is set. A query builds one tab per checked fund, and the query parameters carry the funds' ids
 * and names. Closing a tab keeps or rebuilds the template, Ctrl+C copies plain text only, and the
 * tab strip is drawn in a set way. FundHelp lookups are checked directly. Tests drive private
 * controls by name through the Ui helpers.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorrolor.Report.MutiFundReport;
using Xunit;

namespace MutiFundReport.Tests
{
    public class ReportTabsTests
    {
        /// <summary>
        /// The rows each fund shows for 2026-11-30, as Ui.Rows formats them as "name=amount" pairs.
        /// </summary>
        const string Fund1 = "资产合计=125000000;负债合计=5000000;资产净值=120000000";
        const string Fund2 = "资产合计=80000000;负债合计=2000000;资产净值=78000000";

        [Fact]
        public void OpenShowsTheTemplateTabTheGrantedFundsAndTheFlaggedParamButton()
        {
            // Flags ending in 0 leave the parameter button disabled, and the second open with a
            // trailing 1 enables it.
            using (var view = Ui.Open("11110"))
            {
                Assert.Equal("多基金净值报表", view.Text);
                Assert.Equal(new[] { "基金资产净值表" }, Ui.Tabs(view).TabPages.Cast<TabPage>().Select(t => t.Text));
                // The template tab's grid starts with no rows until a query runs.
                Assert.Equal("", Ui.Rows(view, 0));
                Assert.Equal("基金资产净值表", Ui.Get<Label>(view, "label_title").Text);
                Assert.Equal(new[] { "稳健成长基金", "货币市场基金" }, Ui.Funds(view).Items.Cast<object>().Select(Ui.Funds(view).GetItemText));
                Assert.False(Ui.Get<ToolStripButton>(view, "tbtn_setparam").Enabled);
            }
            using (var view = Ui.Open("11111"))
            {
                Assert.True(Ui.Get<ToolStripButton>(view, "tbtn_setparam").Enabled);
            }
        }

        [Fact]
        public void QueryBuildsOneTabPerFundWithItsOwnRowsForTheDate()
        {
            using (var view = Ui.Open())
            {
                Ui.Query(view, "2026-11-30", 0, 1);
                Assert.Equal(new[] { "稳健成长基金", "货币市场基金" }, Ui.Tabs(view).TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(Fund1, Ui.Rows(view, 0));
                Assert.Equal(Fund2, Ui.Rows(view, 1));

                // On 2026-12-01 the second fund has no data. Its tab is still built, but with an
                // empty grid.
                Ui.Query(view, "2026-12-01", 0, 1);
                Assert.Equal("资产合计=126000000;负债合计=4000000;资产净值=122000000", Ui.Rows(view, 0));
                Assert.Equal("", Ui.Rows(view, 1));
            }
        }

        [Fact]
        public void QueryParamsJoinTheCheckedFundsIdsAndNames()
        {
            using (var view = Ui.Open())
            {
                // Reads the view's private query-parameter object so its fund entry can be checked
                // without running a query.
                var queryParams = Ui.Get<Lorrolor.Report.Core.ReportQueryParams>(view, "_queryparams");
                Assert.Equal("", queryParams.GetFundID());
                Ui.Funds(view).SetItemChecked(0, true);
                Ui.Funds(view).SetItemChecked(1, true);
                var fund = queryParams.paramList.Single(p => p.Key == "fund_id");
                // Ids and names are each joined with commas in list order: checking places 0 and 1
                // gives "1,2".
                Assert.Equal("1,2", fund.Value);
                Assert.Equal("稳健成长基金,货币市场基金", fund.Text);
            }
        }

        [Fact]
        public void CloseRemovesAFundTabKeepsTheTemplateTabAndRebuildsItAfterTheLast()
        {
            using (var view = Ui.Open())
            {
                var close = Ui.Get<ToolStripMenuItem>(view, "r_close_cms");
                var tabs = Ui.Tabs(view);
                // With only the template tab open, closing leaves it in place.
                close.PerformClick();
                Assert.Equal(new[] { "基金资产净值表" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                Ui.Query(view, "2026-11-30", 0, 1);
                tabs.SelectedIndex = 1;
                Ui.Report(view, 1).Grid.Focus(); // a cell clicked before the tab is right-clicked
                // Closes the selected second-fund tab even though focus sits in its grid, so the
                // first fund's tab and rows are left unchanged.
                close.PerformClick();
                Assert.Equal(new[] { "稳健成长基金" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(Fund1, Ui.Rows(view, 0));
                Ui.Report(view, 0).Grid.Focus();
                close.PerformClick();
                // Closing the last fund tab brings back the empty template tab.
                Assert.Equal(new[] { "基金资产净值表" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal("", Ui.Rows(view, 0));
            }
        }

        [Fact]
        public void CtrlCInAGridLeavesOnlyThePlainTextOnTheClipboard()
        {
            using (var view = Ui.Open())
            {
                // Only list place 1 is checked, so tab 0 holds the second fund and its 80000000
                // row.
                Ui.Query(view, "2026-11-30", 1);
                var grid = Ui.Report(view, 0).Grid;
                grid.SelectAll();
                // The key's down and up messages as X11 hands them to the focused grid, Ctrl held.
                var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // Sends key-down, then key-up, with Control and C packed into the message's
                // wParam.
                foreach (int message in new[] { 0x100, 0x101 })
                    wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, message, (System.IntPtr)(Keys.Control | Keys.C), System.IntPtr.Zero) });
                var data = Clipboard.GetDataObject();
                // The copy must leave no HTML format on the clipboard, only text, with each row's
                // cells separated by a tab.
                Assert.DoesNotContain(DataFormats.Html, data.GetFormats());
                Assert.Contains("资产合计\t80000000", (string)data.GetData(DataFormats.UnicodeText));
            }
        }

        [Fact]
        public void TabStripDrawsTheSelectedTabYellowAndEachTextCentred()
        {
            using (var view = Ui.Open())
            using (var bitmap = new Bitmap(200, 18))
            using (var g = Graphics.FromImage(bitmap))
            {
                Ui.Query(view, "2026-11-30", 0, 1);
                var tabs = Ui.Tabs(view);
                tabs.SelectedIndex = 0;
                g.Clear(Color.White);
                // OnDrawItem is called directly for two 100 by 18 rectangles side by side, so the
                // drawing can be read back from the bitmap.
                var drawItem = typeof(TabControl).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 2; i++)
                    drawItem.Invoke(tabs, new object[] { new DrawItemEventArgs(g, tabs.Font, new Rectangle(i * 100, 0, 100, 18), i, DrawItemState.None) });

                // A pixel inside tab 0, the selected one, must be yellow. One inside tab 1 must
                // stay white.
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(101, 1).ToArgb());
                for (int left = 0; left < 200; left += 100)
                {
                    // Collects every column in the tab where some pixel is darker than brightness
                    // 0.4, that is, where text was drawn.
                    var ink = Enumerable.Range(left, 100).Where(x => Enumerable.Range(0, 18).Any(y => bitmap.GetPixel(x, y).GetBrightness() < 0.4)).ToList();
                    // first + last − 2·left is twice the ink's midpoint offset, so centred text
                    // gives about 100. Ink spanning 130 to 170 in the second tab gives 130 + 170 −
                    // 200 = 100, and the range allows about 2 px of drift.
                    Assert.InRange(ink.First() + ink.Last() - 2 * left, 96, 104);
                }
            }
        }

        [Fact]
        public void FundHelpNamesGrantedFundsAndGivesUnknownIdsBack()
        {
            // A granted id yields its number and name joined by an underscore. An unknown id such
            // as 9 comes back unchanged, and GetFundName returns the name alone.
            Assert.Equal("001_稳健成长基金", FundHelp.GetFundNoAndName("MutiFundReport", "1"));
            Assert.Equal("9", FundHelp.GetFundNoAndName("MutiFundReport", "9"));
            Assert.Equal("货币市场基金", FundHelp.GetFundName("MutiFundReport", "2"));
        }
    }
}
