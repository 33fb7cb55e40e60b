/*
 * Shows one repair record read-only: the DataRow passed to the constructor is kept and written
 * into the text boxes and radio buttons when the control loads. The letter in the row's wxlx
 * column, A through F, picks which of the six fault-type radio buttons is checked. All six sit
 * directly on the control, so checking one clears the others.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    public class PactMxInfo : UserControl
    {
        private IContainer components = null;

        private TextBox textWxjl;

        private System.Windows.Forms.Label label5;

        private TextBox textSpxx;

        private System.Windows.Forms.Label label14;

        private TextBox textWxr;

        private System.Windows.Forms.Label label11;

        private TextBox textOrq;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label label8;

        private RadioButton radio生产问题;

        private RadioButton radio器件故障;

        private RadioButton radio设备损坏;

        private RadioButton radio技术问题;

        private RadioButton radio其它原因;

        private RadioButton radio没有故障;

        /// <summary>
        /// Row shown by this control; when it is null, every field stays empty.
        /// </summary>
        private DataRow m_Row;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four read-only text boxes and six radio buttons in one row at y 50–51, placed
        /// in the same order as the letters A to F in PactMxInfo_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.textWxjl = new TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textSpxx = new TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textWxr = new TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textOrq = new TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.radio生产问题 = new RadioButton();
            this.radio器件故障 = new RadioButton();
            this.radio设备损坏 = new RadioButton();
            this.radio技术问题 = new RadioButton();
            this.radio其它原因 = new RadioButton();
            this.radio没有故障 = new RadioButton();
            base.SuspendLayout();
            this.textWxjl.Location = new Point(94, 78);
            this.textWxjl.Multiline = true;
            this.textWxjl.Name = "textWxjl";
            this.textWxjl.ReadOnly = true;
            this.textWxjl.Size = new Size(665, 119);
            this.textWxjl.TabIndex = 84;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(232, 52);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 82;
            this.label5.Text = "故障类型：";
            this.textSpxx.Location = new Point(305, 19);
            this.textSpxx.Name = "textSpxx";
            this.textSpxx.ReadOnly = true;
            this.textSpxx.Size = new Size(454, 21);
            this.textSpxx.TabIndex = 81;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(232, 23);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 80;
            this.label14.Text = "商品信息：";
            this.textWxr.Location = new Point(94, 48);
            this.textWxr.Name = "textWxr";
            this.textWxr.ReadOnly = true;
            this.textWxr.Size = new Size(113, 21);
            this.textWxr.TabIndex = 79;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(23, 52);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 12);
            this.label11.TabIndex = 78;
            this.label11.Text = "维 修 人：";
            this.textOrq.Location = new Point(94, 19);
            this.textOrq.Name = "textOrq";
            this.textOrq.ReadOnly = true;
            this.textOrq.Size = new Size(113, 21);
            this.textOrq.TabIndex = 77;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(23, 23);
            this.label9.Name = "label9";
            this.label9.Size = new Size(65, 12);
            this.label9.TabIndex = 76;
            this.label9.Text = "出厂日期：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(23, 80);
            this.label8.Name = "label8";
            this.label8.Size = new Size(65, 12);
            this.label8.TabIndex = 75;
            this.label8.Text = "维修记录：";
            this.radio生产问题.AutoSize = true;
            this.radio生产问题.Location = new Point(305, 50);
            this.radio生产问题.Name = "radio生产问题";
            this.radio生产问题.Size = new Size(71, 16);
            this.radio生产问题.TabIndex = 85;
            this.radio生产问题.TabStop = true;
            this.radio生产问题.Text = "生产问题";
            this.radio生产问题.UseVisualStyleBackColor = true;
            this.radio器件故障.AutoSize = true;
            this.radio器件故障.Location = new Point(382, 50);
            this.radio器件故障.Name = "radio器件故障";
            this.radio器件故障.Size = new Size(71, 16);
            this.radio器件故障.TabIndex = 86;
            this.radio器件故障.TabStop = true;
            this.radio器件故障.Text = "器件故障";
            this.radio器件故障.UseVisualStyleBackColor = true;
            this.radio设备损坏.AutoSize = true;
            this.radio设备损坏.Location = new Point(459, 50);
            this.radio设备损坏.Name = "radio设备损坏";
            this.radio设备损坏.Size = new Size(71, 16);
            this.radio设备损坏.TabIndex = 87;
            this.radio设备损坏.TabStop = true;
            this.radio设备损坏.Text = "设备损坏";
            this.radio设备损坏.UseVisualStyleBackColor = true;
            this.radio技术问题.AutoSize = true;
            this.radio技术问题.Location = new Point(536, 51);
            this.radio技术问题.Name = "radio技术问题";
            this.radio技术问题.Size = new Size(71, 16);
            this.radio技术问题.TabIndex = 88;
            this.radio技术问题.TabStop = true;
            this.radio技术问题.Text = "技术问题";
            this.radio技术问题.UseVisualStyleBackColor = true;
            this.radio其它原因.AutoSize = true;
            this.radio其它原因.Location = new Point(613, 51);
            this.radio其它原因.Name = "radio其它原因";
            this.radio其它原因.Size = new Size(71, 16);
            this.radio其它原因.TabIndex = 89;
            this.radio其它原因.TabStop = true;
            this.radio其它原因.Text = "其它原因";
            this.radio其它原因.UseVisualStyleBackColor = true;
            this.radio没有故障.AutoSize = true;
            this.radio没有故障.Location = new Point(690, 51);
            this.radio没有故障.Name = "radio没有故障";
            this.radio没有故障.Size = new Size(71, 16);
            this.radio没有故障.TabIndex = 90;
            this.radio没有故障.TabStop = true;
            this.radio没有故障.Text = "没有故障";
            this.radio没有故障.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.radio没有故障);
            base.Controls.Add(this.radio其它原因);
            base.Controls.Add(this.radio技术问题);
            base.Controls.Add(this.radio设备损坏);
            base.Controls.Add(this.radio器件故障);
            base.Controls.Add(this.radio生产问题);
            base.Controls.Add(this.textWxjl);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.textSpxx);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.textWxr);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.textOrq);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Name = "PactMxInfo";
            base.Size = new Size(773, 220);
            base.Load += new System.EventHandler(this.PactMxInfo_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public PactMxInfo(DataRow row)
        {
            this.InitializeComponent();
            // This setting is static and applies to every control in the process.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.m_Row = row;
        }

        private void PactMxInfo_Load(object sender, EventArgs e)
        {
            if (this.m_Row != null)
            {
                this.textOrq.Text = this.m_Row["orq"].ToString();
                this.textSpxx.Text = this.m_Row["spxx"].ToString();
                this.textWxr.Text = this.m_Row["wxr"].ToString();
                this.textWxjl.Text = this.m_Row["wxjl"].ToString();
                // Each letter checks its own button and returns; a value outside A–F leaves no
                // button checked.
                if (this.m_Row["wxlx"].ToString() == "A")
                {
                    this.radio生产问题.Checked = true;
                    return;
                }
                if (this.m_Row["wxlx"].ToString() == "B")
                {
                    this.radio器件故障.Checked = true;
                    return;
                }
                if (this.m_Row["wxlx"].ToString() == "C")
                {
                    this.radio设备损坏.Checked = true;
                    return;
                }
                if (this.m_Row["wxlx"].ToString() == "D")
                {
                    this.radio技术问题.Checked = true;
                    return;
                }
                if (this.m_Row["wxlx"].ToString() == "E")
                {
                    this.radio其它原因.Checked = true;
                    return;
                }
                if (this.m_Row["wxlx"].ToString() == "F")
                {
                    this.radio没有故障.Checked = true;
                }
            }
        }
    }
}
