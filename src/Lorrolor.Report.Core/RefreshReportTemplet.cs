using System;
using System.IO;

namespace Lorrolor.Report.Core
{
    /// <summary>
    /// Finds a report's template, Templets/&lt;code&gt;.xml beside the program.
    /// </summary>
    public class RefreshReportTemplet
    {
        public string FirstFile { get; }

        public RefreshReportTemplet(string reportCode)
        {
            FirstFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templets", reportCode + ".xml");
        }
    }
}
