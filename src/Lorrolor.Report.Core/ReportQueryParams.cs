using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorrolor.Common.Core;

namespace Lorrolor.Report.Core
{
    /// <summary>
    /// The query panel: a checked list of the funds granted to the plug-in and a date picker.
    /// </summary>
    public class ReportQueryParams
    {
        private readonly CheckedListBox funds = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "FundName" };
        private readonly DateTimePicker date = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Short };

        public ReportQueryParams(Panel panel, string reportCode, string pluginID)
        {
            funds.Items.AddRange(FundGrant.GetFunds(pluginID, 0).ToArray());
            panel.Controls.Add(funds);
            panel.Controls.Add(date);
        }

        private IEnumerable<FundGrant> Checked => funds.CheckedItems.Cast<FundGrant>();

        /// <summary>
        /// The checked funds' IDs joined by ',', "" when none is checked.
        /// </summary>
        public string GetFundID()
        {
            return string.Join(",", Checked.Select(f => f.FundID));
        }

        public string GetDate()
        {
            return date.Value.ToString("yyyy-MM-dd");
        }

        public List<Param> paramList => new List<Param>
        {
            new Param { Key = "fund_id", Value = GetFundID(), Text = string.Join(",", Checked.Select(f => f.FundName)) },
            new Param { Key = "date", Value = GetDate(), Text = GetDate() }
        };
    }
}
