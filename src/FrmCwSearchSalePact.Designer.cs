namespace RentaRa
{
    partial class FrmCwSearchSalePact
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

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            this.check退货 = new System.Windows.Forms.CheckBox();
            this.check维修 = new System.Windows.Forms.CheckBox();
            this.check改装 = new System.Windows.Forms.CheckBox();
            this.check换货 = new System.Windows.Forms.CheckBox();
            this.check试用 = new System.Windows.Forms.CheckBox();
            this.check销售 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.combYgxm = new System.Windows.Forms.ComboBox();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.check显示合同明细 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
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
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "客户名称：";
            // 
            // dateHtrq2
            // 
            this.dateHtrq2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq2.Location = new System.Drawing.Point(292, 163);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 60;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq1.Location = new System.Drawing.Point(147, 163);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 59;
            // 
            // check退货
            // 
            this.check退货.AutoSize = true;
            this.check退货.Location = new System.Drawing.Point(347, 122);
            this.check退货.Name = "check退货";
            this.check退货.Size = new System.Drawing.Size(48, 16);
            this.check退货.TabIndex = 58;
            this.check退货.Text = "退货";
            this.check退货.UseVisualStyleBackColor = true;
            // 
            // check维修
            // 
            this.check维修.AutoSize = true;
            this.check维修.Location = new System.Drawing.Point(247, 122);
            this.check维修.Name = "check维修";
            this.check维修.Size = new System.Drawing.Size(48, 16);
            this.check维修.TabIndex = 57;
            this.check维修.Text = "维修";
            this.check维修.UseVisualStyleBackColor = true;
            // 
            // check改装
            // 
            this.check改装.AutoSize = true;
            this.check改装.Location = new System.Drawing.Point(147, 122);
            this.check改装.Name = "check改装";
            this.check改装.Size = new System.Drawing.Size(48, 16);
            this.check改装.TabIndex = 56;
            this.check改装.Text = "改装";
            this.check改装.UseVisualStyleBackColor = true;
            // 
            // check换货
            // 
            this.check换货.AutoSize = true;
            this.check换货.Location = new System.Drawing.Point(347, 90);
            this.check换货.Name = "check换货";
            this.check换货.Size = new System.Drawing.Size(48, 16);
            this.check换货.TabIndex = 55;
            this.check换货.Text = "换货";
            this.check换货.UseVisualStyleBackColor = true;
            // 
            // check试用
            // 
            this.check试用.AutoSize = true;
            this.check试用.Location = new System.Drawing.Point(247, 90);
            this.check试用.Name = "check试用";
            this.check试用.Size = new System.Drawing.Size(48, 16);
            this.check试用.TabIndex = 54;
            this.check试用.Text = "试用";
            this.check试用.UseVisualStyleBackColor = true;
            // 
            // check销售
            // 
            this.check销售.AutoSize = true;
            this.check销售.Location = new System.Drawing.Point(147, 90);
            this.check销售.Name = "check销售";
            this.check销售.Size = new System.Drawing.Size(48, 16);
            this.check销售.TabIndex = 53;
            this.check销售.Text = "销售";
            this.check销售.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(65, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 52;
            this.label6.Text = "合同类型：";
            // 
            // combYgxm
            // 
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(147, 213);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(120, 20);
            this.combYgxm.TabIndex = 51;
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(65, 215);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 50;
            this.lablYgxm.Text = "员工姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "合同日期：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "-";
            // 
            // check显示合同明细
            // 
            this.check显示合同明细.AutoSize = true;
            this.check显示合同明细.Location = new System.Drawing.Point(292, 214);
            this.check显示合同明细.Name = "check显示合同明细";
            this.check显示合同明细.Size = new System.Drawing.Size(96, 16);
            this.check显示合同明细.TabIndex = 61;
            this.check显示合同明细.Text = "显示合同明细";
            this.check显示合同明细.UseVisualStyleBackColor = true;
            // 
            // FrmCwSearchSalePact
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.check显示合同明细);
            this.Controls.Add(this.dateHtrq2);
            this.Controls.Add(this.dateHtrq1);
            this.Controls.Add(this.check退货);
            this.Controls.Add(this.check维修);
            this.Controls.Add(this.check改装);
            this.Controls.Add(this.check换货);
            this.Controls.Add(this.check试用);
            this.Controls.Add(this.check销售);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.combYgxm);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCwSearchSalePact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "待结算销售合同";
            this.Load += new System.EventHandler(this.FrmCwSearchSalePact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateHtrq2;
        private System.Windows.Forms.DateTimePicker dateHtrq1;
        private System.Windows.Forms.CheckBox check退货;
        private System.Windows.Forms.CheckBox check维修;
        private System.Windows.Forms.CheckBox check改装;
        private System.Windows.Forms.CheckBox check换货;
        private System.Windows.Forms.CheckBox check试用;
        private System.Windows.Forms.CheckBox check销售;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox combYgxm;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox check显示合同明细;
    }
}
