namespace RentaRa
{
    partial class FrmSearchKfOrderMx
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
            this.label1 = new System.Windows.Forms.Label();
            this.check采购退货 = new System.Windows.Forms.CheckBox();
            this.check采购入库 = new System.Windows.Forms.CheckBox();
            this.check库房领料 = new System.Windows.Forms.CheckBox();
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
            this.check库房退料 = new System.Windows.Forms.CheckBox();
            this.check调账出库 = new System.Windows.Forms.CheckBox();
            this.check调账入库 = new System.Windows.Forms.CheckBox();
            this.check日常出库 = new System.Windows.Forms.CheckBox();
            this.check日常入库 = new System.Windows.Forms.CheckBox();
            this.textGdxx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.check报废出库 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "记录类型：";
            // 
            // check采购退货
            // 
            this.check采购退货.AutoSize = true;
            this.check采购退货.Location = new System.Drawing.Point(209, 122);
            this.check采购退货.Name = "check采购退货";
            this.check采购退货.Size = new System.Drawing.Size(72, 16);
            this.check采购退货.TabIndex = 55;
            this.check采购退货.Text = "采购退货";
            this.check采购退货.UseVisualStyleBackColor = true;
            // 
            // check采购入库
            // 
            this.check采购入库.AutoSize = true;
            this.check采购入库.Location = new System.Drawing.Point(129, 122);
            this.check采购入库.Name = "check采购入库";
            this.check采购入库.Size = new System.Drawing.Size(72, 16);
            this.check采购入库.TabIndex = 54;
            this.check采购入库.Text = "采购入库";
            this.check采购入库.UseVisualStyleBackColor = true;
            // 
            // check库房领料
            // 
            this.check库房领料.AutoSize = true;
            this.check库房领料.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check库房领料.Location = new System.Drawing.Point(289, 122);
            this.check库房领料.Name = "check库房领料";
            this.check库房领料.Size = new System.Drawing.Size(72, 16);
            this.check库房领料.TabIndex = 57;
            this.check库房领料.Text = "库房领料";
            this.check库房领料.UseVisualStyleBackColor = true;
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
            this.dateHtrq2.Location = new System.Drawing.Point(314, 236);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 65;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateHtrq1.Location = new System.Drawing.Point(129, 236);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 64;
            // 
            // combYgxm
            // 
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(129, 279);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(120, 20);
            this.combYgxm.TabIndex = 63;
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(44, 281);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 62;
            this.lablYgxm.Text = "员工姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "记录日期：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "-";
            // 
            // textKhmc
            // 
            this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textKhmc.Location = new System.Drawing.Point(129, 29);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.Size = new System.Drawing.Size(305, 23);
            this.textKhmc.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 66;
            this.label4.Text = "公司名称：";
            // 
            // check库房退料
            // 
            this.check库房退料.AutoSize = true;
            this.check库房退料.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check库房退料.Location = new System.Drawing.Point(369, 122);
            this.check库房退料.Name = "check库房退料";
            this.check库房退料.Size = new System.Drawing.Size(72, 16);
            this.check库房退料.TabIndex = 68;
            this.check库房退料.Text = "库房退料";
            this.check库房退料.UseVisualStyleBackColor = true;
            // 
            // check调账出库
            // 
            this.check调账出库.AutoSize = true;
            this.check调账出库.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check调账出库.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check调账出库.Location = new System.Drawing.Point(369, 161);
            this.check调账出库.Name = "check调账出库";
            this.check调账出库.Size = new System.Drawing.Size(69, 16);
            this.check调账出库.TabIndex = 72;
            this.check调账出库.Text = "调账出库";
            this.check调账出库.UseVisualStyleBackColor = true;
            // 
            // check调账入库
            // 
            this.check调账入库.AutoSize = true;
            this.check调账入库.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check调账入库.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check调账入库.Location = new System.Drawing.Point(289, 161);
            this.check调账入库.Name = "check调账入库";
            this.check调账入库.Size = new System.Drawing.Size(69, 16);
            this.check调账入库.TabIndex = 71;
            this.check调账入库.Text = "调账入库";
            this.check调账入库.UseVisualStyleBackColor = true;
            // 
            // check日常出库
            // 
            this.check日常出库.AutoSize = true;
            this.check日常出库.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check日常出库.Location = new System.Drawing.Point(209, 161);
            this.check日常出库.Name = "check日常出库";
            this.check日常出库.Size = new System.Drawing.Size(69, 16);
            this.check日常出库.TabIndex = 70;
            this.check日常出库.Text = "日常出库";
            this.check日常出库.UseVisualStyleBackColor = true;
            // 
            // check日常入库
            // 
            this.check日常入库.AutoSize = true;
            this.check日常入库.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check日常入库.Location = new System.Drawing.Point(129, 161);
            this.check日常入库.Name = "check日常入库";
            this.check日常入库.Size = new System.Drawing.Size(69, 16);
            this.check日常入库.TabIndex = 69;
            this.check日常入库.Text = "日常入库";
            this.check日常入库.UseVisualStyleBackColor = true;
            // 
            // textGdxx
            // 
            this.textGdxx.Font = new System.Drawing.Font("宋体", 10F);
            this.textGdxx.Location = new System.Drawing.Point(129, 74);
            this.textGdxx.Name = "textGdxx";
            this.textGdxx.Size = new System.Drawing.Size(305, 23);
            this.textGdxx.TabIndex = 74;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 73;
            this.label5.Text = "货物信息：";
            // 
            // check报废出库
            // 
            this.check报废出库.AutoSize = true;
            this.check报废出库.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.check报废出库.ForeColor = System.Drawing.SystemColors.ControlText;
            this.check报废出库.Location = new System.Drawing.Point(129, 196);
            this.check报废出库.Name = "check报废出库";
            this.check报废出库.Size = new System.Drawing.Size(69, 16);
            this.check报废出库.TabIndex = 75;
            this.check报废出库.Text = "报废出库";
            this.check报废出库.UseVisualStyleBackColor = true;
            // 
            // FrmSearchKfOrderMx
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.check报废出库);
            this.Controls.Add(this.textGdxx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.check调账出库);
            this.Controls.Add(this.check调账入库);
            this.Controls.Add(this.check日常出库);
            this.Controls.Add(this.check日常入库);
            this.Controls.Add(this.check库房退料);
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
            this.Controls.Add(this.check库房领料);
            this.Controls.Add(this.check采购退货);
            this.Controls.Add(this.check采购入库);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSearchKfOrderMx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询库房明细";
            this.Load += new System.EventHandler(this.FrmSearchKfOrderMx_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox check采购退货;
        private System.Windows.Forms.CheckBox check采购入库;
        private System.Windows.Forms.CheckBox check库房领料;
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
        private System.Windows.Forms.CheckBox check库房退料;
        private System.Windows.Forms.CheckBox check调账出库;
        private System.Windows.Forms.CheckBox check调账入库;
        private System.Windows.Forms.CheckBox check日常出库;
        private System.Windows.Forms.CheckBox check日常入库;
        private System.Windows.Forms.TextBox textGdxx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox check报废出库;
    }
}
