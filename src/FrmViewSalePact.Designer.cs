namespace RentaRa
{
    partial class FrmViewSalePact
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
            // InitializeComponent never assigns components, so this branch is skipped here.
            // base.Dispose still runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textHtbh = new System.Windows.Forms.TextBox();
            this.dateHtrq = new System.Windows.Forms.DateTimePicker();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.textJhqx = new System.Windows.Forms.TextBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio中性 = new System.Windows.Forms.RadioButton();
            this.radio品牌 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio退货 = new System.Windows.Forms.RadioButton();
            this.radio维修 = new System.Windows.Forms.RadioButton();
            this.radio改装 = new System.Windows.Forms.RadioButton();
            this.radio换货 = new System.Windows.Forms.RadioButton();
            this.radio试用 = new System.Windows.Forms.RadioButton();
            this.radio销售 = new System.Windows.Forms.RadioButton();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格型号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.合同价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.实际价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小计 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注信息 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.出厂日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "客户名称：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "合同编号：";
            // 
            // textHtbh
            // 
            this.textHtbh.Location = new System.Drawing.Point(86, 31);
            this.textHtbh.Name = "textHtbh";
            this.textHtbh.ReadOnly = true;
            this.textHtbh.Size = new System.Drawing.Size(100, 21);
            this.textHtbh.TabIndex = 32;
            // 
            // dateHtrq
            // 
            this.dateHtrq.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dateHtrq.Location = new System.Drawing.Point(662, 73);
            this.dateHtrq.Name = "dateHtrq";
            this.dateHtrq.Size = new System.Drawing.Size(108, 21);
            this.dateHtrq.TabIndex = 33;
            // 
            // textKhmc
            // 
            this.textKhmc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textKhmc.Location = new System.Drawing.Point(86, 73);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.ReadOnly = true;
            this.textKhmc.Size = new System.Drawing.Size(558, 21);
            this.textKhmc.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "交货时间：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 142);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 54;
            this.label13.Text = "备注信息：";
            // 
            // textBzxx
            // 
            this.textBzxx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBzxx.Location = new System.Drawing.Point(86, 139);
            this.textBzxx.Multiline = true;
            this.textBzxx.Name = "textBzxx";
            this.textBzxx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBzxx.Size = new System.Drawing.Size(684, 44);
            this.textBzxx.TabIndex = 55;
            // 
            // textJhqx
            // 
            this.textJhqx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textJhqx.Location = new System.Drawing.Point(86, 105);
            this.textJhqx.Name = "textJhqx";
            this.textJhqx.ReadOnly = true;
            this.textJhqx.Size = new System.Drawing.Size(558, 21);
            this.textJhqx.TabIndex = 64;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号,
            this.商品名称,
            this.规格型号,
            this.数量,
            this.单位,
            this.合同价,
            this.实际价,
            this.小计,
            this.备注信息,
            this.出厂日期});
            this.dataGridView.Location = new System.Drawing.Point(17, 196);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(753, 341);
            this.dataGridView.TabIndex = 82;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.radio中性);
            this.panel2.Controls.Add(this.radio品牌);
            this.panel2.Location = new System.Drawing.Point(650, 99);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(126, 27);
            this.panel2.TabIndex = 84;
            // 
            // radio中性
            // 
            this.radio中性.AutoSize = true;
            this.radio中性.Location = new System.Drawing.Point(68, 5);
            this.radio中性.Name = "radio中性";
            this.radio中性.Size = new System.Drawing.Size(47, 16);
            this.radio中性.TabIndex = 41;
            this.radio中性.Text = "中性";
            this.radio中性.UseVisualStyleBackColor = true;
            // 
            // radio品牌
            // 
            this.radio品牌.AutoSize = true;
            this.radio品牌.Checked = true;
            this.radio品牌.Location = new System.Drawing.Point(13, 5);
            this.radio品牌.Name = "radio品牌";
            this.radio品牌.Size = new System.Drawing.Size(47, 16);
            this.radio品牌.TabIndex = 40;
            this.radio品牌.TabStop = true;
            this.radio品牌.Text = "品牌";
            this.radio品牌.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radio退货);
            this.groupBox1.Controls.Add(this.radio维修);
            this.groupBox1.Controls.Add(this.radio改装);
            this.groupBox1.Controls.Add(this.radio换货);
            this.groupBox1.Controls.Add(this.radio试用);
            this.groupBox1.Controls.Add(this.radio销售);
            this.groupBox1.Location = new System.Drawing.Point(372, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 51);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "合同类型";
            // 
            // radio退货
            // 
            this.radio退货.AutoSize = true;
            this.radio退货.Location = new System.Drawing.Point(331, 23);
            this.radio退货.Name = "radio退货";
            this.radio退货.Size = new System.Drawing.Size(47, 16);
            this.radio退货.TabIndex = 67;
            this.radio退货.Text = "退货";
            this.radio退货.UseVisualStyleBackColor = true;
            // 
            // radio维修
            // 
            this.radio维修.AutoSize = true;
            this.radio维修.Location = new System.Drawing.Point(269, 23);
            this.radio维修.Name = "radio维修";
            this.radio维修.Size = new System.Drawing.Size(47, 16);
            this.radio维修.TabIndex = 66;
            this.radio维修.Text = "维修";
            this.radio维修.UseVisualStyleBackColor = true;
            // 
            // radio改装
            // 
            this.radio改装.AutoSize = true;
            this.radio改装.Location = new System.Drawing.Point(207, 23);
            this.radio改装.Name = "radio改装";
            this.radio改装.Size = new System.Drawing.Size(47, 16);
            this.radio改装.TabIndex = 65;
            this.radio改装.Text = "改装";
            this.radio改装.UseVisualStyleBackColor = true;
            // 
            // radio换货
            // 
            this.radio换货.AutoSize = true;
            this.radio换货.Location = new System.Drawing.Point(145, 23);
            this.radio换货.Name = "radio换货";
            this.radio换货.Size = new System.Drawing.Size(47, 16);
            this.radio换货.TabIndex = 64;
            this.radio换货.Text = "换货";
            this.radio换货.UseVisualStyleBackColor = true;
            // 
            // radio试用
            // 
            this.radio试用.AutoSize = true;
            this.radio试用.Location = new System.Drawing.Point(83, 23);
            this.radio试用.Name = "radio试用";
            this.radio试用.Size = new System.Drawing.Size(47, 16);
            this.radio试用.TabIndex = 63;
            this.radio试用.Text = "试用";
            this.radio试用.UseVisualStyleBackColor = true;
            // 
            // radio销售
            // 
            this.radio销售.AutoSize = true;
            this.radio销售.Location = new System.Drawing.Point(21, 23);
            this.radio销售.Name = "radio销售";
            this.radio销售.Size = new System.Drawing.Size(47, 16);
            this.radio销售.TabIndex = 62;
            this.radio销售.Text = "销售";
            this.radio销售.UseVisualStyleBackColor = true;
            // 
            // 编号
            // 
            this.编号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.编号.HeaderText = "编号";
            this.编号.MinimumWidth = 2;
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.编号.Width = 80;
            // 
            // 商品名称
            // 
            this.商品名称.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.MinimumWidth = 2;
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.商品名称.Width = 200;
            // 
            // 规格型号
            // 
            this.规格型号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.规格型号.HeaderText = "规格型号";
            this.规格型号.MinimumWidth = 2;
            this.规格型号.Name = "规格型号";
            this.规格型号.ReadOnly = true;
            this.规格型号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.规格型号.Width = 150;
            // 
            // 数量
            // 
            this.数量.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.数量.HeaderText = "数量";
            this.数量.MinimumWidth = 2;
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.数量.Width = 60;
            // 
            // 单位
            // 
            this.单位.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.单位.HeaderText = "单位";
            this.单位.MinimumWidth = 2;
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.单位.Width = 60;
            // 
            // 合同价
            // 
            this.合同价.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.合同价.HeaderText = "合同价";
            this.合同价.MinimumWidth = 2;
            this.合同价.Name = "合同价";
            this.合同价.ReadOnly = true;
            this.合同价.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.合同价.Width = 80;
            // 
            // 实际价
            // 
            this.实际价.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.实际价.HeaderText = "实际价";
            this.实际价.MinimumWidth = 2;
            this.实际价.Name = "实际价";
            this.实际价.ReadOnly = true;
            this.实际价.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.实际价.Width = 80;
            // 
            // 小计
            // 
            this.小计.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.小计.HeaderText = "小计";
            this.小计.MinimumWidth = 2;
            this.小计.Name = "小计";
            this.小计.ReadOnly = true;
            this.小计.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.小计.Width = 80;
            // 
            // 备注信息
            // 
            this.备注信息.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.备注信息.HeaderText = "备注信息";
            this.备注信息.MinimumWidth = 2;
            this.备注信息.Name = "备注信息";
            this.备注信息.ReadOnly = true;
            this.备注信息.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.备注信息.Width = 250;
            // 
            // 出厂日期
            // 
            this.出厂日期.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.出厂日期.HeaderText = "出厂日期";
            this.出厂日期.MinimumWidth = 2;
            this.出厂日期.Name = "出厂日期";
            this.出厂日期.ReadOnly = true;
            this.出厂日期.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmViewSalePact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.textJhqx);
            this.Controls.Add(this.textBzxx);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.dateHtrq);
            this.Controls.Add(this.textHtbh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "FrmViewSalePact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "合同信息";
            this.Load += new System.EventHandler(this.FrmViewSalePact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textHtbh;
        private System.Windows.Forms.DateTimePicker dateHtrq;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBzxx;
        private System.Windows.Forms.TextBox textJhqx;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radio中性;
        /// <summary>
        /// This button starts checked, so a contract whose oem value is neither label still shows
        /// as 品牌.
        /// </summary>
        private System.Windows.Forms.RadioButton radio品牌;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radio退货;
        private System.Windows.Forms.RadioButton radio维修;
        private System.Windows.Forms.RadioButton radio改装;
        private System.Windows.Forms.RadioButton radio换货;
        private System.Windows.Forms.RadioButton radio试用;
        private System.Windows.Forms.RadioButton radio销售;
        /// <summary>
        /// Grid columns are added in this order, and LoadDataToGridView writes cells by index 0 to
        /// 9 in the same order. Moving a column in the AddRange list puts every later value under
        /// the wrong header.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格型号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 合同价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 实际价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 小计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注信息;
        private System.Windows.Forms.DataGridViewTextBoxColumn 出厂日期;
    }
}
