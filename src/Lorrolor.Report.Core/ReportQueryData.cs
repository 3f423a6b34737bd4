using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Lorrolor.Common.Core;
using Lorrolor.Report.View;

namespace Lorrolor.Report.Core
{
    /// <summary>
    /// A report's template (title, settable parameters, SQL) and the result of its last query.
    /// </summary>
    public class ReportQueryData
    {
        public string reportTitle;
        /// <summary>
        /// The fund's default export file name, set by GetTitleAndFile.
        /// </summary>
        public string defaultFile;
        private readonly string reportCode;
        private readonly XElement templet;
        private DataTable data = new DataTable();

        public ReportQueryData(string reportCode, string file)
        {
            this.reportCode = reportCode;
            templet = XElement.Load(file);
            reportTitle = (string)templet.Attribute("Title");
        }

        public void GetTitleAndFile(string fundId)
        {
            defaultFile = reportTitle + "_" + fundId;
        }

        /// <summary>
        /// The template's parameters, each with the value saved for the fund, else its default.
        /// </summary>
        public List<Param> GetReportParams(string fundId)
        {
            var saved = SqliteHelper.Query("SELECT key, value FROM report_param WHERE report_code = @code AND fund_id = @fund",
                ("@code", reportCode), ("@fund", fundId)).Rows.Cast<DataRow>().ToDictionary(r => (string)r[0], r => (string)r[1]);
            return templet.Elements("Param").Select(p => new Param
            {
                Key = (string)p.Attribute("Key"),
                Text = (string)p.Attribute("Text"),
                Value = saved.TryGetValue((string)p.Attribute("Key"), out var value) ? value : (string)p.Attribute("Value")
            }).ToList();
        }

        /// <summary>
        /// Runs the template's SQL with each Param as @Key and the fund's report parameters.
        /// </summary>
        public void QueryData(ReportView view, List<Param> queryParams)
        {
            string fundId = queryParams.Find(p => p.Key == "fund_id").Value;
            var args = queryParams.Concat(GetReportParams(fundId)).Select(p => ("@" + p.Key, (object)p.Value));
            data = SqliteHelper.Query((string)templet.Element("Sql"), args.ToArray());
        }

        public void LoadReportData(ReportView view)
        {
            view.Grid.DataSource = data;
        }
    }
}
