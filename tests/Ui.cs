using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorrolor.Report.MutiFundReport;
using Lorrolor.Report.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MutiFundReport.Tests
{
    /// <summary>
    /// Opens MutiFundReportView as Program does and works its controls as a user would.
    /// </summary>
    static class Ui
    {
        public static MutiFundReportView Open(string flags = "11111")
        {
            var view = new MutiFundReportView();
            view.OpenPlugin("MutiFundReport", "NAV", "多基金净值报表", flags);
            view.Show();
            Application.DoEvents();
            return view;
        }

        /// <summary>
        /// A field or property of the form's, whatever its access.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, all);
                if (f != null)
                    return (T)f.GetValue(o);
                var p = t.GetProperty(name, all | BindingFlags.DeclaredOnly);
                if (p != null)
                    return (T)p.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        public static CheckedListBox Funds(MutiFundReportView view)
        {
            return Get<Panel>(view, "panel_queryparam").Controls.OfType<CheckedListBox>().Single();
        }

        /// <summary>
        /// Checks the funds at the given places in the list, picks the date and clicks 查询.
        /// </summary>
        public static void Query(MutiFundReportView view, string date, params int[] funds)
        {
            var list = Funds(view);
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, funds.Contains(i));
            Get<Panel>(view, "panel_queryparam").Controls.OfType<DateTimePicker>().Single().Value = DateTime.Parse(date);
            var query = Get<Button>(view, "bntQueryData");
            query.Focus(); // as a mouse click does
            query.PerformClick();
            Application.DoEvents();
        }

        public static TabControl Tabs(MutiFundReportView view)
        {
            return Get<TabControl>(view, "tabReports");
        }

        public static ReportView Report(MutiFundReportView view, int tab)
        {
            return Tabs(view).TabPages[tab].Controls.OfType<ReportView>().Single();
        }

        /// <summary>
        /// The first column's values and the amounts of a tab's grid.
        /// </summary>
        public static string Rows(MutiFundReportView view, int tab)
        {
            return string.Join(";", Report(view, tab).Table.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "=" + r[1]));
        }

        /// <summary>
        /// Works the dialog of type T once it shows, while the click that opened it waits.
        /// </summary>
        public static void OnDialog<T>(Action<T> work) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    work(dialog);
                }
            };
            timer.Start();
        }

        public static string PdfText(string file)
        {
            var info = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                return process.StandardOutput.ReadToEnd();
            }
        }
    }
}
