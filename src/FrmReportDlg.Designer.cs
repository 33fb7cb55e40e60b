using System;
using System.Windows.Forms;

namespace RentaRa
{
    partial class FrmReportDlg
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.panel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            this.combRept = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.PowderBlue;
            this.panel.Controls.Add(this.label10);
            this.panel.Controls.Add(this.label9);
            this.panel.Controls.Add(this.dateHtrq2);
            this.panel.Controls.Add(this.dateHtrq1);
            this.panel.Controls.Add(this.combRept);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.btnOk);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(834, 50);
            this.panel.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(507, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "终止日期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(303, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "起始日期";
            // 
            // dateHtrq2
            // 
            this.dateHtrq2.Location = new System.Drawing.Point(565, 16);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 18;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Location = new System.Drawing.Point(361, 16);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 17;
            // 
            // combRept
            // 
            this.combRept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combRept.FormattingEnabled = true;
            this.combRept.Items.AddRange(new object[] {
            "按员工统计客户数量",
            "按员工统计销售业绩",
            "按月份统计销售业绩",
            "按年份统计销售业绩"});
            this.combRept.Location = new System.Drawing.Point(85, 16);
            this.combRept.Name = "combRept";
            this.combRept.Size = new System.Drawing.Size(176, 20);
            this.combRept.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "报表类型";
            // 
            // btnOk
            // 
            this.btnOk.Image = global::RentaRa.Properties.Resources.search2;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(728, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "查询统计";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chart
            // 
            chartArea1.Name = "ChartArea";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Name = "Legend";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 50);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(834, 412);
            this.chart.TabIndex = 3;
            this.chart.Text = "chart";
            // 
            // FrmReportDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 462);
            this.Controls.Add(this.chart);
            this.Controls.Add(this.panel);
            this.Name = "FrmReportDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计报表";
            this.Load += new System.EventHandler(this.FrmReportDlg_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel;
        private Label label10;
        private Label label9;
        private DateTimePicker dateHtrq2;
        private DateTimePicker dateHtrq1;
        private ComboBox combRept;
        private Label label1;
        private Button btnOk;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
    }
}
