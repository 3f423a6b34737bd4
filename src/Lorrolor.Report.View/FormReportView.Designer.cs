namespace Lorrolor.Report.View
{
    partial class FormReportView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportView));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbtn_print = new System.Windows.Forms.ToolStripSplitButton();
            this.tbtnm_print = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnm_preview = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtn_export = new System.Windows.Forms.ToolStripSplitButton();
            this.tbtnm_excel = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnm_pdf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtn_setparam = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel_queryparam = new System.Windows.Forms.Panel();
            this.panel_querybtn = new System.Windows.Forms.Panel();
            this.bntQueryData = new System.Windows.Forms.Button();
            this.panel_main = new System.Windows.Forms.Panel();
            this.panel_title = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_querybtn.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.panel_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtn_print,
            this.tbtn_export,
            this.toolStripSeparator1,
            this.tbtn_setparam});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tbtn_print
            // 
            this.tbtn_print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnm_print,
            this.tbtnm_preview});
            this.tbtn_print.Name = "tbtn_print";
            this.tbtn_print.Text = "打印";
            this.tbtn_print.ButtonClick += new System.EventHandler(this.tbtnm_print_Click);
            this.tbtnm_print.Name = "tbtnm_print";
            this.tbtnm_print.Text = "打印";
            this.tbtnm_print.Click += new System.EventHandler(this.tbtnm_print_Click);
            this.tbtnm_preview.Name = "tbtnm_preview";
            this.tbtnm_preview.Text = "预览";
            this.tbtnm_preview.Click += new System.EventHandler(this.tbtnm_preview_Click);
            // 
            // tbtn_export
            // 
            this.tbtn_export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnm_excel,
            this.tbtnm_pdf});
            this.tbtn_export.Image = ((System.Drawing.Image)(resources.GetObject("tbtn_export.Image")));
            this.tbtn_export.Name = "tbtn_export";
            this.tbtn_export.Text = "导出";
            this.tbtn_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtn_export.ButtonClick += new System.EventHandler(this.tbtnm_excel_Click);
            this.tbtnm_excel.Name = "tbtnm_excel";
            this.tbtnm_excel.Text = "Excel";
            this.tbtnm_excel.Click += new System.EventHandler(this.tbtnm_excel_Click);
            this.tbtnm_pdf.Name = "tbtnm_pdf";
            this.tbtnm_pdf.Text = "PDF";
            this.tbtnm_pdf.Click += new System.EventHandler(this.tbtnm_pdf_Click);
            // 
            // tbtn_setparam
            // 
            this.tbtn_setparam.Name = "tbtn_setparam";
            this.tbtn_setparam.Text = "参数设置";
            this.tbtn_setparam.Click += new System.EventHandler(this.tbtn_setparam_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel_queryparam);
            this.splitContainer1.Panel1.Controls.Add(this.panel_querybtn);
            this.splitContainer1.Panel2.Controls.Add(this.panel_main);
            this.splitContainer1.Size = new System.Drawing.Size(784, 388);
            this.splitContainer1.SplitterDistance = 180;
            // 
            // panel_queryparam
            // 
            this.panel_queryparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_queryparam.Name = "panel_queryparam";
            // 
            // panel_querybtn
            // 
            this.panel_querybtn.Controls.Add(this.bntQueryData);
            this.panel_querybtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_querybtn.Name = "panel_querybtn";
            this.panel_querybtn.Size = new System.Drawing.Size(180, 36);
            // 
            // bntQueryData
            // 
            this.bntQueryData.Location = new System.Drawing.Point(50, 6);
            this.bntQueryData.Name = "bntQueryData";
            this.bntQueryData.Size = new System.Drawing.Size(75, 24);
            this.bntQueryData.Text = "查询";
            this.bntQueryData.Click += new System.EventHandler(this.bntQueryData_Click);
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.panel_title);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Name = "panel_main";
            // 
            // panel_title
            // 
            this.panel_title.Controls.Add(this.label_title);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(580, 36);
            // 
            // label_title
            // 
            this.label_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_title.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label_title.Name = "label_title";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormReportView
            // 
            this.ClientSize = new System.Drawing.Size(784, 426);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "FormReportView";
            this.PluginOpened += new System.EventHandler(this.FormReportView_PluginOpened);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_querybtn.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            this.panel_title.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripSplitButton tbtn_print;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_print;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_preview;
        protected System.Windows.Forms.ToolStripSplitButton tbtn_export;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_excel;
        private System.Windows.Forms.ToolStripMenuItem tbtnm_pdf;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripButton tbtn_setparam;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.Panel panel_queryparam;
        protected System.Windows.Forms.Panel panel_querybtn;
        protected System.Windows.Forms.Button bntQueryData;
        protected System.Windows.Forms.Panel panel_main;
        protected System.Windows.Forms.Panel panel_title;
        protected System.Windows.Forms.Label label_title;
    }
}
