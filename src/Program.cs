using System;
using System.Windows.Forms;

namespace Lorrolor.Report.MutiFundReport
{
    /// <summary>
    /// The start: does the plug-in host's part, handing the window its plug-in ID and the
    /// command-line arguments (report code, window title, flag string) as its params.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var view = new MutiFundReportView();
            view.OpenPlugin("MutiFundReport", args);
            Application.Run(view);
        }
    }
}
