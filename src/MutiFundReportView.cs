/*
 * Hosts one report template per fund in a tab control, keeping _reports aligned by index with
 * tabReports.TabPages so that tab i shows _reports[i]. When the plugin opens, its parameters set
 * reportCode, the window text and the set-param button, and LoadReport then builds one template
 * tab from the first fund. The query button rebuilds the tabs: it splits the comma-separated fund
 * IDs, copies the query parameters with a new fund_id entry, and creates, queries and loads a
 * ReportView for each fund. Print, preview and the single exports act on CurReport, the context
 * menu closes tabs, and the folder export writes every tab to .xlsx. FundHelp turns fund IDs into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lorrolor.Print.Core;
using Lorrolor.Report.View;
using Lorrolor.Common.Core;
using System.Linq;
using System.Data;
using Lorrolor.Report.Core;

namespace Lorrolor.Report.MutiFundReport
{
    public partial class MutiFundReportView : FormReportView
    {
        public MutiFundReportView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Index i of this list is the ReportView placed on tab page i. Adding or removing a tab
        /// without doing the same here breaks CurReport, closing and export.
        /// </summary>
        private List<ReportView> _reports = new List<ReportView>();
        string fundId = string.Empty;
        /// <summary>
        /// Template file name taken from RefreshReportTemplet in LoadReport or the close handler.
        /// Every per-fund ReportQueryData built by the query button starts from it.
        /// </summary>
        string firstFile = string.Empty;
        /// <summary>
        /// Left empty. The tabs are built by LoadReport once the plugin parameters supply
        /// reportCode.
        /// </summary>
        protected override void LoadDefaultReport()
        {
            
        }

        /// <summary>
        /// Plugin parameters are positional: [0] is the report code, [1] the optional window text,
        /// and [2] an optional flag string whose fifth character controls the set-param button.
        /// With no parameters, nothing is loaded.
        /// </summary>
        protected override void FormReportView_PluginOpened(object sender, EventArgs e)
        {
            var param = this.GetParams<string>().ToList();
            if (param.Count >= 1)
            {
                reportCode = param[0];
                if (param.Count > 1)
                {
                    this.Text = param[1];
                }
                if (param.Count > 2)
                {
                    string paramValues = param[2];
                    if (paramValues.Length > 4)
                    {
                        char[] paramValueArray = paramValues.ToCharArray();
                        // Example: "00010" has '1' at index 4, so the button is enabled, while
                        // "00000" disables it. Strings of four characters or fewer leave the
                        // button as it was.
                        tbtn_setparam.Enabled = !paramValueArray[4].Equals('0');
                    }
                }
                // Must run before LoadReport, which reads the fund list from _queryparams.
                _queryparams = new ReportQueryParams(panel_queryparam, reportCode, PluginID);
                LoadReport();
            }
            // Focus goes to the query button whether or not a report was loaded.
            if (bntQueryData.CanFocus)
                bntQueryData.Focus();
        }
        private void LoadReport()
        {
            // Dock is cleared before Top is set because a docked control's position is managed by
            // its parent. Docking again afterwards restores Top docking.
            panel_title.Dock = DockStyle.None;
            panel_title.Top = 100;
            panel_title.Dock = DockStyle.Top;
            tabReports.TabPages.Clear();

            var template = new RefreshReportTemplet(reportCode);
            firstFile = template.FirstFile;
            _reports.Add(new ReportView());
            _reports[0].Dock = DockStyle.Fill;
            _reports[0].Location = new Point(0, 0);
            _reports[0].Size = new Size(100, 100);
            // The query data starts from the template's first file. GetTitleAndFile then switches
            // the title and file for the first fund, and LoadReportData fills the view.
            _reports[0].QueryData = new ReportQueryData(reportCode, template.FirstFile);
            tabReports.TabPages.Add(_reports[0].QueryData.reportTitle);
            tabReports.TabPages[0].Controls.Add(_reports[0]);
            _reports[0].Text = _reports[0].QueryData.reportTitle;
            tabReports.TabPages[0].Text = _reports[0].Text;

            // GetFundID returns a comma-separated list. Split yields at least one element, so for
            // an empty string fundIds[0] is empty and GetTitleAndFile receives an empty ID.
            var fundIds = _queryparams.GetFundID().Split(',');
            if (fundIds.Count() > 0)
            {
                _reports[0].QueryData.GetTitleAndFile(fundIds[0]);
            }
            _reports[0].QueryData.LoadReportData(_reports[0]);
            tabReports.TabPages[0].Controls.Add(_reports[0]);
            label_title.Text = _reports[0].QueryData.reportTitle;

            // Window text set from plugin parameter [1] wins, and the report title is used only
            // when that text is blank.
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                this.Text = label_title.Text;
            }

            if (bntQueryData.CanFocus)
                bntQueryData.Focus();
        }
        protected override void tbtn_setparam_Click(object sender, EventArgs e)
        {
            _reports[0].Select();
            // The modal dialog receives the report code, the current fund list and the plugin ID,
            // and it is disposed once it closes.
            FormParamSet fs = new FormParamSet(reportCode, _queryparams.GetFundID(), PluginID);
            fs.ShowDialog();
            fs.Dispose();
        }

        /// <summary>
        /// Returns the report on the selected tab. Index 0 and no selection (SelectedIndex -1) both
        /// map to _reports[0].
        /// </summary>
        private ReportView CurReport
        {
            get
            {
                if (tabReports.SelectedIndex > 0)
                    return _reports[tabReports.SelectedIndex];
                else
                    return _reports[0];
            }
        }
        /// <summary>
        /// Closes the selected tab unless it still shows its template title, which marks the
        /// default tab or a tab whose query failed. Such tabs are kept. When the last tab is
        /// closed, the default template tab is rebuilt in the same steps as LoadReport.
        /// </summary>
        private void r_close_cms_Click(object sender, EventArgs e)
        {
            int i = tabReports.SelectedIndex;
            if (tabReports.TabPages[i].Text == _reports[i].QueryData.reportTitle)
            {
                return;
            }
            // Both collections are removed at the same index to keep them aligned.
            _reports.RemoveAt(i);
            tabReports.TabPages.RemoveAt(i);
            if (tabReports.TabPages.Count == 0)
            {
                //显示原始表格
                panel_title.Dock = DockStyle.None;
                panel_title.Top = 100;
                panel_title.Dock = DockStyle.Top;
                tabReports.TabPages.Clear();

                var template = new RefreshReportTemplet(reportCode);
                firstFile = template.FirstFile;
                _reports.Add(new ReportView());
                _reports[0].Dock = DockStyle.Fill;
                _reports[0].Location = new Point(0, 0);
                _reports[0].Name = "";
                _reports[0].Size = new Size(100, 100);
                _reports[0].QueryData = new ReportQueryData(reportCode, template.FirstFile);
                tabReports.TabPages.Add(_reports[0].QueryData.reportTitle);
                tabReports.TabPages[0].Controls.Add(_reports[0]);
                var fundIds = _queryparams.GetFundID().Split(',');
                if (fundIds.Count() > 0)
                {
                    _reports[0].QueryData.GetTitleAndFile(fundIds[0]);
                }
                _reports[0].QueryData.LoadReportData(_reports[0]);
                tabReports.TabPages[0].Controls.Add(_reports[0]);

                _reports[0].Text = _reports[0].QueryData.reportTitle;
                tabReports.TabPages[0].Text = _reports[0].Text;
                label_title.Text = _reports[0].QueryData.reportTitle;
                if (string.IsNullOrWhiteSpace(this.Text))
                {
                    this.Text = label_title.Text;
                }

                if (bntQueryData.CanFocus)
                    bntQueryData.Focus();
            }
        }
        /// <summary>
        /// A right-click first selects the tab under the pointer, so the close menu acts on that
        /// tab. A click outside every tab header leaves the selection as it was and still opens the
        /// menu.
        /// </summary>
        private void tabReports_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < tabReports.TabPages.Count; i++)
                {
                    var r = tabReports.TabPages[i];
                    if (tabReports.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        tabReports.SelectedTab = r;
                        break;
                    }
                }
                // Control.MousePosition is in screen coordinates, which Show(Point) expects.
                contextMenuStrip1.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The button stays disabled until the finally block, which also resets any print object
        /// and rebuilds the default tab if no report view is left.
        /// </summary>
        protected override void bntQueryData_Click(object sender, EventArgs e)
        {
            bntQueryData.Enabled = false;
            try
            {

                var fundIds = _queryparams.GetFundID().Split(',');
                var date = _queryparams.GetDate();

                // An empty first entry means no fund is selected. Returning here leaves the
                // existing tabs in place, and the finally block still runs.
                if (fundIds == null || string.IsNullOrEmpty(fundIds[0]))
                {
                    MessageBox.Show("请选择账套!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // All tab pages and views are disposed and both lists are cleared, so each fund
                // below gets a newly created ReportView.
                foreach (TabPage t in tabReports.TabPages)
                {
                    t.Dispose();
                }
                tabReports.TabPages.Clear();
                foreach (var re in _reports)
                {
                    re.Dispose();
                }
                _reports.Clear();
                List<FundGrant> fs = new List<FundGrant>();
                foreach (var f in fundIds)
                {
                    var fund = new FundGrant();
                    fund.FundID = f;
                    fs.Add(fund);
                }
                if (fundIds.Count() > 0 && !string.IsNullOrEmpty(fundIds[0]))
                {
                    var newParams = new List<Param>();
                    Param param = null;
                    string[] fundTexts = null;
                    // newParams copies every query parameter except fund_id, which is replaced by
                    // one shared Param whose Value and Text the loop below changes before each
                    // fund's query. fundTexts holds the display names in the same comma order as
                    // the IDs.
                    foreach (Param p in _queryparams.paramList)
                    {
                        if (p.Key.Equals("fund_id"))
                        {
                            param = new Param();
                            newParams.Add(param);
                            fundTexts = p.Text.Split(',');
                            param.Key = "fund_id";
                        }
                        else
                        {
                            newParams.Add(p);
                        }
                    }
                    while (fundIds.Count() < _reports.Count)
                    {
                        var last = _reports.Count - 1;
                        _reports.RemoveAt(last);
                        tabReports.TabPages.RemoveAt(last);
                    }
                    //加载报表
                    for (int i = 0; i < fundIds.Count(); i++)
                    {
                        // Example: IDs "A,B,C" with texts "Fund A,Fund B" give the tab texts "Fund
                        // A", "Fund B" and, with no third text, "C".
                        param.Value = fundIds[i];
                        if (i < fundTexts.Count())
                        {
                            param.Text = fundTexts[i];
                        }
                        else
                        {
                            param.Text = param.Value;
                        }
                        // An existing tab at this index is reused. Otherwise a new tab and view
                        // are appended together, so tab i and _reports[i] stay paired.
                        if (i < _reports.Count)
                        {
                            tabReports.TabPages[i].Text = param.Text;
                            _reports[i].QueryData = new ReportQueryData(reportCode, firstFile);
                        }
                        else
                        {
                            //报表页签
                            tabReports.TabPages.Add(param.Text);
                            _reports.Add(new ReportView());
                            _reports[i].Dock = DockStyle.Fill;
                            _reports[i].Location = new Point(0, 99);
                            _reports[i].Name = "";
                            _reports[i].Size = new Size(574, 398);
                            _reports[i].Text = "";
                            tabReports.TabPages[i].Controls.Add(_reports[i]);
                            _reports[i].QueryData = new ReportQueryData(reportCode, firstFile);
                            _reports[i].QueryData.GetTitleAndFile(fundIds[i]);


                            // The tag records the fund and the query date this view was built for.
                            var tag = new MyTag()
                            {
                                FundId = fundIds[i],
                                Date = date
                            };
                            _reports[i].Tag = tag;
                        }

                        // BeginUpdate and EndUpdate bracket the query and load, and EndUpdate runs
                        // in finally even when a fund fails.
                        _reports[i].BeginUpdate();
                        try
                        {
                            var queryData = _reports[i].QueryData;
                            queryData.GetTitleAndFile(param.Value);
                            // QueryData runs with newParams, whose fund_id entry now holds this
                            // fund's ID.
                            queryData.QueryData(_reports[i], newParams);
                            queryData.LoadReportData(_reports[i]);

                        }
                        catch (Exception ex)
                        {
                            // The error is shown and the remaining funds still load. The title
                            // text also makes this tab count as the template tab for closing.
                            tabReports.TabPages[i].Text = _reports[i].QueryData.reportTitle;
                            MessageBox.Show(ex.Message, "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        finally
                        {
                            _reports[i].EndUpdate();
                        }
                    }
                }
            }
            finally
            {
                // UnPrepared is called on any existing print object after each query.
                if (_ReportPrint != null)
                {
                    _ReportPrint.UnPrepared();
                }
                // If no report view exists after the query, the default template tab is rebuilt.
                if (_reports.Count <= 0)
                {
                    LoadReport();
                }
                bntQueryData.Enabled = true;
            }
        }
        /// <summary>
        /// Each access creates a new ReportPrint for the current tab's report, so preview and print
        /// follow the selected tab.
        /// </summary>
        protected override ReportPrint ReportPrint
        {
            get
            {
                return new ReportPrint(reportCode, CurReport);
            }
        }
        /// <summary>
        /// Owner-draws each tab header: the selected tab gets a yellow background, and every
        /// header's text is centred in 9-point 宋体.
        /// </summary>
        private void tabReports_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tc = sender as TabControl;
            if (e.Index == tc.SelectedIndex)
            {
                e.Graphics.FillRectangle(Brushes.Yellow, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            }
            Font font = new Font("宋体", 9, FontStyle.Regular);
            using (font)
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Center;
                int X = e.Bounds.X + e.Bounds.Width / 2;
                // Text is centred on the header's midpoint, shifted down by 2 pixels.
                int Y = e.Bounds.Y + e.Bounds.Height / 2 + 2;
                e.Graphics.DrawString(tc.TabPages[e.Index].Text, font, Brushes.Black, X, Y, stringFormat);
                stringFormat.Dispose();
            }
        }
        /// <summary>
        /// With Ctrl held, the key is marked as an input key so it reaches the key events, such as
        /// the Ctrl+C handler below.
        /// </summary>
        private void MutiFundReportView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control == true)
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        /// On Ctrl+C, reads the clipboard's Unicode text and puts it back as plain text only, so
        /// any other formats placed by the copy are dropped. Clipboard errors are caught and
        /// ignored, and the key press then has no further effect.
        /// </summary>
        private void MutiFundReportView_KeyUp(object sender, KeyEventArgs e)
        {//mudles+c###控制复制格式###
            if (e.Control == true && e.KeyCode == Keys.C)
            {
                try
                {
                    IDataObject d = Clipboard.GetDataObject();
                    if (d.GetDataPresent(DataFormats.UnicodeText))
                    {

                        string a = (string)d.GetData(DataFormats.UnicodeText, true);
                        Clipboard.Clear();
                        Clipboard.SetText(a);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        protected override void tbtnm_preview_Click(object sender, System.EventArgs e)
        {
            ReportPrint.Preview();
        }

        protected override void tbtnm_print_Click(object sender, System.EventArgs e)
        {
            ReportPrint.Print();
        }

        /// <summary>
        /// Export acts on the selected tab's report only.
        /// </summary>
        protected override void tbtnm_excel_Click(object sender, EventArgs e)
        {
            CurReport.ExportToExcel("");
        }
        protected override void tbtnm_pdf_Click(object sender, EventArgs e)
        {
            CurReport.ExportToPdf("");
        }

        /// <summary>
        /// Writes one .xlsx per tab into the chosen folder. Tabs still showing the template title
        /// are named after that title, and the others after the view's ExcelDefaultFile. Example:
        /// folder out and title T give out\T.xlsx.
        /// </summary>
        private void ExcelAllInTab_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string temp = string.Empty;
                if (this.tabReports.TabPages.Count > 0)
                {
                    for (int i = 0; i < this.tabReports.TabPages.Count; i++)
                    {
                        if (tabReports.TabPages[i].Text == _reports[i].QueryData.reportTitle)
                        {
                            temp = System.IO.Path.Combine(dialog.SelectedPath, _reports[i].QueryData.reportTitle + ".xlsx");
                        }
                        else
                        {
                            temp = System.IO.Path.Combine(dialog.SelectedPath, _reports[i].ExcelDefaultFile + ".xlsx");
                        }
                        // BatchExportToExcel is called on CurReport, with this tab's path and
                        // _reports[i] passed in.
                        CurReport.BatchExportToExcel(temp, _reports[i]);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Stored in ReportView.Tag for each per-fund view, holding the fund ID and query date it was
    /// built with.
    /// </summary>
    public class MyTag
    {
        public string FundId { get; set; }
        public string Date { get; set; }
    }

    /// <summary>
    /// GetFundNoAndName caches the fund list in the static funds field and loads it only when that
    /// field is null or empty. GetFundName fetches the list on every call. Both trim the ID before
    /// matching and return the ID unchanged when no fund matches.
    /// </summary>
    public static class FundHelp
    {
        public static List<FundGrant> funds;
        public static string GetFundNoAndName(string pluginID, string fundID)
        {
            if (funds == null || funds.Count == 0)
            {
                funds = FundGrant.GetFunds(pluginID, 0);
            }
            var fund = funds.Find(p => p.FundID.Equals(fundID.Trim()));
            if (fund != null)
            {
                // Example: FundNO 001 and FundName Alpha give "001_Alpha".
                return fund.FundNO + "_" + fund.FundName;
            }
            return fundID;
        }

        public static string GetFundName(string pluginID, string fundID)
        {
            var funds = FundGrant.GetFunds(pluginID, 0);
            var fund = funds.Find(p => p.FundID.Equals(fundID.Trim()));
            if (fund != null)
            {
                return fund.FundName;
            }
            return fundID;
        }
    }
}
