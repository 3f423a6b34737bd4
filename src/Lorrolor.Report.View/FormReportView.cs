/*
 * Base window whose behaviour lives in overridable hooks: the designer wires the toolbar and query
 * buttons to empty virtual handlers. OpenPlugin has to run before the window is shown, because
 * OnLoad calls LoadDefaultReport and OnShown then raises PluginOpened, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorrolor.Print.Core;
using Lorrolor.Report.Core;

namespace Lorrolor.Report.View
{
    /// <summary>
    /// The report window that report plug-ins derive from: the tool strip, the query panel and the
    /// report area. The host hands in the plug-in's ID and params; PluginOpened follows once it is shown.
    /// </summary>
    public partial class FormReportView : Form
    {
        protected string reportCode;
        protected ReportQueryParams _queryparams;
        protected ReportPrint _ReportPrint;
        /// <summary>
        /// Empty rather than null, so GetParams works before OpenPlugin is called.
        /// </summary>
        private object[] pluginParams = new object[0];

        public FormReportView()
        {
            InitializeComponent();
        }

        public string PluginID { get; set; }
        public string PluginTitle { get; set; }

        public event EventHandler PluginOpened;

        public void OpenPlugin(string pluginID, params object[] args)
        {
            PluginID = pluginID;
            pluginParams = args;
        }

        /// <summary>
        /// Filters by runtime type; Program passes its string[] as the params array itself, so
        /// GetParams&lt;string&gt;() yields each command-line argument in order.
        /// </summary>
        public IEnumerable<T> GetParams<T>()
        {
            return pluginParams.OfType<T>();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadDefaultReport();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Raised from OnShown rather than OnLoad, so handlers run after LoadDefaultReport and
            // once the window is first displayed.
            PluginOpened?.Invoke(this, e);
        }

        protected virtual void LoadDefaultReport() { }
        protected virtual ReportPrint ReportPrint { get { return _ReportPrint; } }
        protected virtual void FormReportView_PluginOpened(object sender, EventArgs e) { }
        protected virtual void bntQueryData_Click(object sender, EventArgs e) { }
        protected virtual void tbtn_setparam_Click(object sender, EventArgs e) { }
        protected virtual void tbtnm_print_Click(object sender, EventArgs e) { }
        protected virtual void tbtnm_preview_Click(object sender, EventArgs e) { }
        protected virtual void tbtnm_excel_Click(object sender, EventArgs e) { }
        protected virtual void tbtnm_pdf_Click(object sender, EventArgs e) { }
    }
}
