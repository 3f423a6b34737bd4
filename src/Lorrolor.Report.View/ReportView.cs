using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Lorrolor.Print.Core;
using Lorrolor.Report.Core;
using OfficeOpenXml;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Lorrolor.Report.View
{
    /// <summary>
    /// One report: a read-only grid of its query's result, with its export to Excel and PDF.
    /// </summary>
    public class ReportView : UserControl
    {
        public readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false
        };

        public ReportQueryData QueryData { get; set; }

        public ReportView()
        {
            Controls.Add(Grid);
            // Mono's DataGridView does not copy the selected cells on Ctrl+C as .NET's does.
            Grid.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.C)
                    Clipboard.SetDataObject(Grid.GetClipboardContent());
            };
        }

        /// <summary>
        /// Mono's TabControl fails when the selected last tab is removed while the focus is in it,
        /// so the focus leaves the tabs as this view's tab goes.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent?.Parent is TabControl tabs)
                tabs.ControlRemoved += tabs_ControlRemoved;
        }

        private void tabs_ControlRemoved(object sender, ControlEventArgs e)
        {
            var tabs = (Control)sender;
            if (e.Control != Parent)
                return;
            tabs.ControlRemoved -= tabs_ControlRemoved;
            if (ContainsFocus)
                tabs.FindForm().SelectNextControl(tabs, true, true, true, true);
        }

        public DataTable Table => (DataTable)Grid.DataSource;

        public string ExcelDefaultFile => QueryData.defaultFile;

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
        }

        /// <summary>
        /// An empty file asks for one with a save dialog named ExcelDefaultFile; null when cancelled.
        /// </summary>
        private string AskFile(string file, string filter)
        {
            if (file != "")
                return file;
            using (var dialog = new SaveFileDialog { FileName = ExcelDefaultFile, Filter = filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public void ExportToExcel(string file)
        {
            file = AskFile(file, "Excel|*.xlsx");
            if (file != null)
                BatchExportToExcel(file, this);
        }

        /// <summary>
        /// Writes the view's rows, under a header row of its column names, to the .xlsx file.
        /// </summary>
        public void BatchExportToExcel(string file, ReportView view)
        {
            using (var package = new ExcelPackage())
            {
                package.Workbook.Worksheets.Add(view.QueryData.reportTitle).Cells["A1"].LoadFromDataTable(view.Table, true);
                package.SaveAs(new FileInfo(file));
            }
        }

        public void ExportToPdf(string file)
        {
            file = AskFile(file, "PDF|*.pdf");
            if (file == null)
                return;
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SongFont();
            var report = new ReportPrint(null, this);
            var pdf = new PdfDocument();
            for (int i = 0; i < report.Pages.Count; i++)
            {
                using (var g = XGraphics.FromPdfPage(pdf.AddPage()))
                {
                    report.DrawPage(i, (text, x, y, size) => g.DrawString(text, new XFont("Song", size), XBrushes.Black, x, y, XStringFormats.TopLeft));
                }
            }
            pdf.Save(file);
        }

        /// <summary>
        /// Serves Debian's gbsn00lp.ttf, which holds Chinese, Latin and digits, for every font PDFsharp asks for.
        /// </summary>
        private class SongFont : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo("gbsn00lp");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf");
            }
        }
    }
}
