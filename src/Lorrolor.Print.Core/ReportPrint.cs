/*
 * Turns the view's current DataTable into pages of text cells, each a header row of column names
 * followed by up to RowsPerPage data rows, and caches them until UnPrepared is called. DrawPage
 * hands the title and a page's cells, with positions in points, to a drawing callback, so one
 * layout feeds both the PrintDocument built here and another caller's own surface. After a new
 * query UnPrepared must run first, or the old pages are drawn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Lorrolor.Report.View;

namespace Lorrolor.Print.Core
{
    /// <summary>
    /// Lays out a view's report (title, then on each page the header and that page's rows) once,
    /// until UnPrepared, and prints or previews it.
    /// </summary>
    public class ReportPrint
    {
        private const int RowsPerPage = 35;
        private readonly ReportView view;
        private List<string[][]> pages;

        public ReportPrint(string reportCode, ReportView view)
        {
            this.view = view;
        }

        public List<string[][]> Pages
        {
            get
            {
                if (pages == null)
                {
                    var header = view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                    var rows = view.Table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Convert.ToString).ToArray()).ToList();
                    pages = new List<string[][]>();
                    // The i == 0 test makes an empty table still give one page holding only the
                    // header; 70 rows give pages at i = 0 and 35, and 71 rows add a third page
                    // with one row.
                    for (int i = 0; i == 0 || i < rows.Count; i += RowsPerPage)
                    {
                        pages.Add(new[] { header }.Concat(rows.Skip(i).Take(RowsPerPage)).ToArray());
                    }
                }
                return pages;
            }
        }

        public void UnPrepared()
        {
            pages = null;
        }

        /// <summary>
        /// Draws a page by its lines' text, position and size, in points.
        /// </summary>
        public void DrawPage(int index, Action<string, float, float, float> draw)
        {
            draw(view.QueryData.reportTitle, 50, 40, 14);
            var lines = Pages[index];
            for (int l = 0; l < lines.Length; l++)
            {
                for (int c = 0; c < lines[l].Length; c++)
                {
                    draw(lines[l][c], 50 + c * 150, 70 + l * 18, 10);
                }
            }
        }

        private PrintDocument Document()
        {
            var document = new PrintDocument { DocumentName = view.QueryData.reportTitle };
            int page = 0;
            // Reset on BeginPrint so that each printing of a document, such as a print from the
            // preview, starts again at page 0.
            document.BeginPrint += (s, e) => page = 0;
            document.PrintPage += (s, e) =>
            {
                // Points here match the units DrawPage's coordinates and sizes are given in.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                DrawPage(page, (text, x, y, size) =>
                {
                    using (var font = new Font(view.Font.FontFamily, size, GraphicsUnit.Point))
                        e.Graphics.DrawString(text, font, Brushes.Black, x, y);
                });
                e.HasMorePages = ++page < Pages.Count;
            };
            return document;
        }

        public void Preview()
        {
            using (var dialog = new PrintPreviewDialog { Document = Document() })
            {
                dialog.ShowDialog();
            }
        }

        public void Print()
        {
            Document().Print();
        }
    }
}
