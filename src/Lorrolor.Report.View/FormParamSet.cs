/*
 * Builds a grid with one row per fund and template parameter, read through
 * ReportQueryData.GetReportParams, where only the value column can be edited, and on OK writes
 * back just the rows whose value changed. The rows are marked unchanged once loaded, so
 * DataTable.GetChanges later yields the user's edits alone.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lorrolor.Common.Core;
using Lorrolor.Report.Core;

namespace Lorrolor.Report.View
{
    /// <summary>
    /// Lists the report's parameters for each given fund, with the value saved for that fund (else
    /// the default), and saves the changed values in report_param on OK.
    /// </summary>
    public class FormParamSet : Form
    {
        private readonly string reportCode;
        private readonly DataTable values = new DataTable();
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public FormParamSet(string reportCode, string fundIds, string pluginID)
        {
            this.reportCode = reportCode;
            var data = new ReportQueryData(reportCode, new RefreshReportTemplet(reportCode).FirstFile);
            var funds = FundGrant.GetFunds(pluginID, 0);
            // The hidden mapping keeps fund_id and key out of the grid's columns while ok_Click
            // can still read them from each row.
            values.Columns.Add("fund_id").ColumnMapping = MappingType.Hidden;
            values.Columns.Add("账套").ReadOnly = true;
            values.Columns.Add("key").ColumnMapping = MappingType.Hidden;
            values.Columns.Add("参数").ReadOnly = true;
            values.Columns.Add("值");
            // Empty entries are dropped, so "" gives no rows; "1,2" with a three-parameter
            // template gives six, and an ID not granted to the plug-in shows as itself.
            foreach (var fundId in fundIds.Split(',').Where(f => f != ""))
            {
                var fund = funds.Find(f => f.FundID == fundId);
                foreach (var p in data.GetReportParams(fundId))
                {
                    values.Rows.Add(fundId, fund == null ? fundId : fund.FundName, p.Key, p.Text, p.Value);
                }
            }
            // Without this every loaded row would count as added and be written back on OK.
            values.AcceptChanges();
            grid.DataSource = values;

            var ok = new Button { Text = "确定" };
            ok.Click += ok_Click;
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "参数设置";
            StartPosition = FormStartPosition.CenterParent;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into its DataRow, else the last edit could be
            // missing from GetChanges.
            grid.EndEdit();
            BindingContext[values].EndCurrentEdit();
            var changes = values.GetChanges();
            if (changes != null)
            {
                foreach (DataRow r in changes.Rows)
                {
                    // Each changed row is its own statement on its own connection; INSERT OR
                    // REPLACE overwrites a stored row that clashes on a unique key.
                    SqliteHelper.Query("INSERT OR REPLACE INTO report_param VALUES (@code, @fund, @key, @value)",
                        ("@code", reportCode), ("@fund", r["fund_id"]), ("@key", r["key"]), ("@value", r["值"]));
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
