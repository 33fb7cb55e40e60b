using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa {
    partial class FrmGoodInfo {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.textGdbh = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.combGddw = new System.Windows.Forms.ComboBox();
            this.combStore = new System.Windows.Forms.ComboBox();
            this.textGdmc = new System.Windows.Forms.TextBox();
            this.textGdxh = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textAlert = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textGdxx = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textGdbh
            // 
            this.textGdbh.BackColor = System.Drawing.SystemColors.Info;
            this.textGdbh.Font = new System.Drawing.Font("宋体", 10F);
            this.textGdbh.Location = new System.Drawing.Point(115, 39);
            this.textGdbh.MaxLength = 10;
            this.textGdbh.Name = "textGdbh";
            this.textGdbh.Size = new System.Drawing.Size(109, 23);
            this.textGdbh.TabIndex = 29;
            this.textGdbh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textGdbh_KeyPress);
            this.textGdbh.Validated += new System.EventHandler(this.textGdbh_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "货物名称：";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(90, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(330, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "（可输入6-10个字母、数字组合）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "货物编号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "货物型号：";
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(39, 212);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 31;
            this.lablYgxm.Text = "存放位置：";
            // 
            // combGddw
            // 
            this.combGddw.BackColor = System.Drawing.SystemColors.Info;
            this.combGddw.FormattingEnabled = true;
            this.combGddw.Location = new System.Drawing.Point(328, 169);
            this.combGddw.Name = "combGddw";
            this.combGddw.Size = new System.Drawing.Size(109, 20);
            this.combGddw.TabIndex = 33;
            // 
            // combStore
            // 
            this.combStore.FormattingEnabled = true;
            this.combStore.Location = new System.Drawing.Point(115, 211);
            this.combStore.Name = "combStore";
            this.combStore.Size = new System.Drawing.Size(322, 20);
            this.combStore.TabIndex = 36;
            // 
            // textGdmc
            // 
            this.textGdmc.BackColor = System.Drawing.SystemColors.Info;
            this.textGdmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textGdmc.Location = new System.Drawing.Point(115, 82);
            this.textGdmc.Name = "textGdmc";
            this.textGdmc.Size = new System.Drawing.Size(322, 23);
            this.textGdmc.TabIndex = 37;
            // 
            // textGdxh
            // 
            this.textGdxh.Font = new System.Drawing.Font("宋体", 10F);
            this.textGdxh.Location = new System.Drawing.Point(115, 125);
            this.textGdxh.Name = "textGdxh";
            this.textGdxh.Size = new System.Drawing.Size(322, 23);
            this.textGdxh.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "单位：";
            // 
            // textAlert
            // 
            this.textAlert.Font = new System.Drawing.Font("宋体", 10F);
            this.textAlert.Location = new System.Drawing.Point(115, 168);
            this.textAlert.Name = "textAlert";
            this.textAlert.Size = new System.Drawing.Size(109, 23);
            this.textAlert.TabIndex = 41;
            this.textAlert.Text = "0";
            this.textAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textAlert_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(39, 170);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "库存报警：";
            // 
            // textGdxx
            // 
            this.textGdxx.Font = new System.Drawing.Font("宋体", 10F);
            this.textGdxx.Location = new System.Drawing.Point(115, 251);
            this.textGdxx.Name = "textGdxx";
            this.textGdxx.Size = new System.Drawing.Size(322, 23);
            this.textGdxx.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 254);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "备注信息：";
            // 
            // FrmGoodInfo
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.textGdxx);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textAlert);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textGdxh);
            this.Controls.Add(this.textGdmc);
            this.Controls.Add(this.combStore);
            this.Controls.Add(this.combGddw);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textGdbh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmGoodInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "货物信息";
            this.Load += new System.EventHandler(this.FrmGoodInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textGdbh;
        private Label label2;
        private Button btnOk;
        private Button btnCancel;
        private Label label3;
        private Label label1;
        private Label label4;
        private Label lablYgxm;
        private ComboBox combGddw;
        private ComboBox combStore;
        private TextBox textGdmc;
        private TextBox textGdxh;
        private Label label5;
        private TextBox textAlert;
        private Label label6;
        private TextBox textGdxx;
        private Label label7;
    }
}
