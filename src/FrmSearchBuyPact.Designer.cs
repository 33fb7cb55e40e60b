namespace RentaRa
{
    partial class FrmSearchBuyPact
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textHtxx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.combYgxm = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.check采购 = new System.Windows.Forms.CheckBox();
            this.check退货 = new System.Windows.Forms.CheckBox();
            this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.check未完成的合同 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textHtxx
            // 
            this.textHtxx.Font = new System.Drawing.Font("宋体", 10F);
            this.textHtxx.Location = new System.Drawing.Point(147, 86);
            this.textHtxx.Name = "textHtxx";
            this.textHtxx.Size = new System.Drawing.Size(265, 23);
            this.textHtxx.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 187);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "合同日期：";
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
            this.label3.Location = new System.Drawing.Point(274, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "合同信息：";
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(65, 235);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 31;
            this.lablYgxm.Text = "员工姓名：";
            // 
            // combYgxm
            // 
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(147, 233);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(120, 20);
            this.combYgxm.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(65, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 37;
            this.label6.Text = "合同类型：";
            // 
            // check采购
            // 
            this.check采购.AutoSize = true;
            this.check采购.Location = new System.Drawing.Point(147, 138);
            this.check采购.Name = "check采购";
            this.check采购.Size = new System.Drawing.Size(48, 16);
            this.check采购.TabIndex = 38;
            this.check采购.Text = "采购";
            this.check采购.UseVisualStyleBackColor = true;
            // 
            // check退货
            // 
            this.check退货.AutoSize = true;
            this.check退货.Location = new System.Drawing.Point(247, 138);
            this.check退货.Name = "check退货";
            this.check退货.Size = new System.Drawing.Size(48, 16);
            this.check退货.TabIndex = 39;
            this.check退货.Text = "退货";
            this.check退货.UseVisualStyleBackColor = true;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq1.Location = new System.Drawing.Point(147, 183);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 44;
            // 
            // dateHtrq2
            // 
            this.dateHtrq2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq2.Location = new System.Drawing.Point(292, 183);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 45;
            // 
            // textKhmc
            // 
            this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textKhmc.Location = new System.Drawing.Point(147, 38);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.Size = new System.Drawing.Size(265, 23);
            this.textKhmc.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "供应商名称：";
            // 
            // check未完成的合同
            // 
            this.check未完成的合同.AutoSize = true;
            this.check未完成的合同.Location = new System.Drawing.Point(292, 235);
            this.check未完成的合同.Name = "check未完成的合同";
            this.check未完成的合同.Size = new System.Drawing.Size(96, 16);
            this.check未完成的合同.TabIndex = 48;
            this.check未完成的合同.Text = "未完成的合同";
            this.check未完成的合同.UseVisualStyleBackColor = true;
            this.check未完成的合同.CheckedChanged += new System.EventHandler(this.check未完成的合同_CheckedChanged);
            // 
            // FrmSearchBuyPact
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.check未完成的合同);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateHtrq2);
            this.Controls.Add(this.dateHtrq1);
            this.Controls.Add(this.check退货);
            this.Controls.Add(this.check采购);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.combYgxm);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.textHtxx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSearchBuyPact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询采购合同";
            this.Load += new System.EventHandler(this.FrmSearchBuyPact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textHtxx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.ComboBox combYgxm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox check采购;
        private System.Windows.Forms.CheckBox check退货;
        private System.Windows.Forms.DateTimePicker dateHtrq1;
        private System.Windows.Forms.DateTimePicker dateHtrq2;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox check未完成的合同;
    }
}
