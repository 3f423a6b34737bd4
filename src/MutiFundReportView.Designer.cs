namespace Lorrolor.Report.MutiFundReport
{
    partial class MutiFundReportView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorrolor.Report.View.FormReportView));
            this.tabReports = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbtnm_excel = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnm_pdf = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcelAllInTab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.r_close_cms = new System.Windows.Forms.ToolStripMenuItem();
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_querybtn.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.panel_title.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabReports.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_main
            // 
            this.panel_main.AutoSize = true;
            this.panel_main.BackColor = System.Drawing.Color.Blue;
            this.panel_main.Controls.Add(this.tabReports);
            this.panel_main.Controls.SetChildIndex(this.tabReports, 0);
            // 
            // tabReports
            // 
            this.tabReports.Controls.Add(this.tabPage1);
            this.tabReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabReports.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabReports.ItemSize = new System.Drawing.Size(48, 18);
            this.tabReports.Location = new System.Drawing.Point(0, 0);
            this.tabReports.Name = "tabReports";
            this.tabReports.SelectedIndex = 0;
            this.tabReports.Size = new System.Drawing.Size(580, 352);
            this.tabReports.TabIndex = 0;
            this.tabReports.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabReports_DrawItem);
            this.tabReports.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabReports_MouseDown);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(572, 326);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "MutiFundReportView";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.Remove(this.tbtn_print);
            this.toolStrip1.Items.Remove(this.tbtn_export);
            this.toolStrip1.Items.Remove(this.toolStripSeparator1);
            this.toolStrip1.Items.Remove(this.tbtn_setparam);
            // 
            // tbtn_export2
            // 
            this.tbtn_export2 = new System.Windows.Forms.ToolStripSplitButton();
            this.tbtn_export2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnm_excel,
            this.ExcelAllInTab,
            this.toolStripSeparator2,
            this.tbtnm_pdf});
            this.tbtn_export2.Image = ((System.Drawing.Image)(resources.GetObject("tbtn_export.Image")));
            this.tbtn_export2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtn_export2.Name = "tbtn_export2";
            this.tbtn_export2.Size = new System.Drawing.Size(77, 37);
            this.tbtn_export2.Text = "导出";
            this.tbtn_export2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtn_export2.ButtonClick += new System.EventHandler(this.tbtnm_excel_Click);
            // 
            // tbtnm_excel
            // 
            this.tbtnm_excel.Name = "tbtnm_excel";
            this.tbtnm_excel.Size = new System.Drawing.Size(225, 22);
            this.tbtnm_excel.Text = "Excel";
            this.tbtnm_excel.Click += new System.EventHandler(this.tbtnm_excel_Click);
            // 
            // ExcelAllInTab
            // 
            this.ExcelAllInTab.Name = "ExcelAllInTab";
            this.ExcelAllInTab.Size = new System.Drawing.Size(225, 22);
            this.ExcelAllInTab.Text = "导出所有表到路径...";
            this.ExcelAllInTab.Click += new System.EventHandler(this.ExcelAllInTab_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
            // 
            // tbtnm_pdf
            // 
            this.tbtnm_pdf.Name = "tbtnm_pdf";
            this.tbtnm_pdf.Size = new System.Drawing.Size(225, 22);
            this.tbtnm_pdf.Text = "PDF";
            this.tbtnm_pdf.Click += new System.EventHandler(this.tbtnm_pdf_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtn_print,
            this.tbtn_export2,
            this.toolStripSeparator1,
            this.tbtn_setparam});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.r_close_cms});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // r_close_cms
            // 
            this.r_close_cms.Name = "r_close_cms";
            this.r_close_cms.Size = new System.Drawing.Size(124, 22);
            this.r_close_cms.Text = "关闭";
            this.r_close_cms.Click += new System.EventHandler(this.r_close_cms_Click);
            // 
            // MutiFundReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(784, 426);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MutiFundReportView_KeyUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MutiFundReportView_PreviewKeyDown);
            this.Name = "ZhtzsyQkbView";
            this.PluginTitle = "MutiFundReportView";
            this.Text = "MutiFundReportView";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_querybtn.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            this.panel_title.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.tabReports.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabReports;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStripSplitButton tbtn_export2;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_excel;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_pdf;
        private System.Windows.Forms.ToolStripMenuItem ExcelAllInTab;
        private System.Windows.Forms.ToolStripMenuItem r_close_cms;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
