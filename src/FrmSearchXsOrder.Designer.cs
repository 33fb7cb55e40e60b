namespace RentaRa
{
    partial class FrmSearchXsOrder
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
            this.label1 = new System.Windows.Forms.Label();
            this.check发货单 = new System.Windows.Forms.CheckBox();
            this.check维修单 = new System.Windows.Forms.CheckBox();
            this.check生产单 = new System.Windows.Forms.CheckBox();
            this.check退货单 = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            this.combYgxm = new System.Windows.Forms.ComboBox();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "单据类型：";
            // 
            // check发货单
            // 
            this.check发货单.AutoSize = true;
            this.check发货单.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check发货单.Location = new System.Drawing.Point(296, 109);
            this.check发货单.Name = "check发货单";
            this.check发货单.Size = new System.Drawing.Size(60, 16);
            this.check发货单.TabIndex = 56;
            this.check发货单.Text = "发货单";
            this.check发货单.UseVisualStyleBackColor = true;
            // 
            // check维修单
            // 
            this.check维修单.AutoSize = true;
            this.check维修单.Location = new System.Drawing.Point(226, 109);
            this.check维修单.Name = "check维修单";
            this.check维修单.Size = new System.Drawing.Size(60, 16);
            this.check维修单.TabIndex = 55;
            this.check维修单.Text = "维修单";
            this.check维修单.UseVisualStyleBackColor = true;
            // 
            // check生产单
            // 
            this.check生产单.AutoSize = true;
            this.check生产单.Location = new System.Drawing.Point(156, 109);
            this.check生产单.Name = "check生产单";
            this.check生产单.Size = new System.Drawing.Size(60, 16);
            this.check生产单.TabIndex = 54;
            this.check生产单.Text = "生产单";
            this.check生产单.UseVisualStyleBackColor = true;
            // 
            // check退货单
            // 
            this.check退货单.AutoSize = true;
            this.check退货单.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check退货单.Location = new System.Drawing.Point(366, 109);
            this.check退货单.Name = "check退货单";
            this.check退货单.Size = new System.Drawing.Size(60, 16);
            this.check退货单.TabIndex = 57;
            this.check退货单.Text = "退货单";
            this.check退货单.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(90, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 58;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(330, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 59;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dateHtrq2
            // 
            this.dateHtrq2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq2.Location = new System.Drawing.Point(301, 152);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 65;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq1.Location = new System.Drawing.Point(156, 152);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 64;
            // 
            // combYgxm
            // 
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(156, 201);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(120, 20);
            this.combYgxm.TabIndex = 63;
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(74, 203);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 62;
            this.lablYgxm.Text = "员工姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "单据日期：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(284, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "-";
            // 
            // textKhmc
            // 
            this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textKhmc.Location = new System.Drawing.Point(156, 56);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.Size = new System.Drawing.Size(265, 23);
            this.textKhmc.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(74, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 66;
            this.label4.Text = "客户名称：";
            // 
            // FrmSearchXsOrder
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateHtrq2);
            this.Controls.Add(this.dateHtrq1);
            this.Controls.Add(this.combYgxm);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.check退货单);
            this.Controls.Add(this.check发货单);
            this.Controls.Add(this.check维修单);
            this.Controls.Add(this.check生产单);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSearchXsOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询销售单据";
            this.Load += new System.EventHandler(this.FrmSearchXsOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox check发货单;
        private System.Windows.Forms.CheckBox check维修单;
        private System.Windows.Forms.CheckBox check生产单;
        private System.Windows.Forms.CheckBox check退货单;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DateTimePicker dateHtrq2;
        private System.Windows.Forms.DateTimePicker dateHtrq1;
        private System.Windows.Forms.ComboBox combYgxm;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
    }
}
