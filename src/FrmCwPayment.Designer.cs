namespace RentaRa
{
    partial class FrmCwPayment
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
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.dateSfrq = new System.Windows.Forms.DateTimePicker();
            this.textKhmc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio普通发票 = new System.Windows.Forms.RadioButton();
            this.radio银行转账 = new System.Windows.Forms.RadioButton();
            this.radio现金有票 = new System.Windows.Forms.RadioButton();
            this.radio支票汇票 = new System.Windows.Forms.RadioButton();
            this.radio增值税票 = new System.Windows.Forms.RadioButton();
            this.radio现金无票 = new System.Windows.Forms.RadioButton();
            this.textSfje = new System.Windows.Forms.TextBox();
            this.listView = new System.Windows.Forms.ListView();
            this.编号 = new System.Windows.Forms.ColumnHeader();
            this.金额 = new System.Windows.Forms.ColumnHeader();
            this.回款 = new System.Windows.Forms.ColumnHeader();
            this.备注 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdd = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textYgxm = new System.Windows.Forms.TextBox();
            this.textHkje = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.radio支付 = new System.Windows.Forms.RadioButton();
            this.radio收入 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "员工姓名：";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(80, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(470, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "备注信息：";
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(22, 102);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 31;
            this.lablYgxm.Text = "收付金额：";
            // 
            // dateSfrq
            // 
            this.dateSfrq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateSfrq.Location = new System.Drawing.Point(500, 58);
            this.dateSfrq.Name = "dateSfrq";
            this.dateSfrq.Size = new System.Drawing.Size(108, 21);
            this.dateSfrq.TabIndex = 44;
            // 
            // textKhmc
            // 
            this.textKhmc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textKhmc.Location = new System.Drawing.Point(88, 22);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.ReadOnly = true;
            this.textKhmc.Size = new System.Drawing.Size(520, 23);
            this.textKhmc.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "公司名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radio普通发票);
            this.groupBox1.Controls.Add(this.radio银行转账);
            this.groupBox1.Controls.Add(this.radio现金有票);
            this.groupBox1.Controls.Add(this.radio支票汇票);
            this.groupBox1.Controls.Add(this.radio增值税票);
            this.groupBox1.Controls.Add(this.radio现金无票);
            this.groupBox1.Location = new System.Drawing.Point(245, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 73);
            this.groupBox1.TabIndex = 71;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收支类型";
            // 
            // radio普通发票
            // 
            this.radio普通发票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio普通发票.AutoSize = true;
            this.radio普通发票.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radio普通发票.ForeColor = System.Drawing.Color.DarkOrange;
            this.radio普通发票.Location = new System.Drawing.Point(272, 20);
            this.radio普通发票.Name = "radio普通发票";
            this.radio普通发票.Size = new System.Drawing.Size(70, 16);
            this.radio普通发票.TabIndex = 99;
            this.radio普通发票.TabStop = true;
            this.radio普通发票.Text = "普通发票";
            this.radio普通发票.UseVisualStyleBackColor = true;
            // 
            // radio银行转账
            // 
            this.radio银行转账.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio银行转账.AutoSize = true;
            this.radio银行转账.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radio银行转账.Location = new System.Drawing.Point(83, 20);
            this.radio银行转账.Name = "radio银行转账";
            this.radio银行转账.Size = new System.Drawing.Size(70, 16);
            this.radio银行转账.TabIndex = 94;
            this.radio银行转账.TabStop = true;
            this.radio银行转账.Text = "银行转账";
            this.radio银行转账.UseVisualStyleBackColor = true;
            // 
            // radio现金有票
            // 
            this.radio现金有票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio现金有票.AutoSize = true;
            this.radio现金有票.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radio现金有票.Location = new System.Drawing.Point(83, 46);
            this.radio现金有票.Name = "radio现金有票";
            this.radio现金有票.Size = new System.Drawing.Size(70, 16);
            this.radio现金有票.TabIndex = 95;
            this.radio现金有票.TabStop = true;
            this.radio现金有票.Text = "现金有票";
            this.radio现金有票.UseVisualStyleBackColor = true;
            // 
            // radio支票汇票
            // 
            this.radio支票汇票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio支票汇票.AutoSize = true;
            this.radio支票汇票.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radio支票汇票.Location = new System.Drawing.Point(177, 20);
            this.radio支票汇票.Name = "radio支票汇票";
            this.radio支票汇票.Size = new System.Drawing.Size(70, 16);
            this.radio支票汇票.TabIndex = 97;
            this.radio支票汇票.TabStop = true;
            this.radio支票汇票.Text = "支票汇票";
            this.radio支票汇票.UseVisualStyleBackColor = true;
            // 
            // radio增值税票
            // 
            this.radio增值税票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio增值税票.AutoSize = true;
            this.radio增值税票.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.radio增值税票.ForeColor = System.Drawing.Color.DarkOrange;
            this.radio增值税票.Location = new System.Drawing.Point(272, 46);
            this.radio增值税票.Name = "radio增值税票";
            this.radio增值税票.Size = new System.Drawing.Size(70, 16);
            this.radio增值税票.TabIndex = 98;
            this.radio增值税票.TabStop = true;
            this.radio增值税票.Text = "增值税票";
            this.radio增值税票.UseVisualStyleBackColor = true;
            // 
            // radio现金无票
            // 
            this.radio现金无票.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio现金无票.AutoSize = true;
            this.radio现金无票.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radio现金无票.Location = new System.Drawing.Point(177, 46);
            this.radio现金无票.Name = "radio现金无票";
            this.radio现金无票.Size = new System.Drawing.Size(70, 16);
            this.radio现金无票.TabIndex = 96;
            this.radio现金无票.TabStop = true;
            this.radio现金无票.Text = "现金无票";
            this.radio现金无票.UseVisualStyleBackColor = true;
            // 
            // textSfje
            // 
            this.textSfje.Location = new System.Drawing.Point(88, 98);
            this.textSfje.Name = "textSfje";
            this.textSfje.Size = new System.Drawing.Size(118, 21);
            this.textSfje.TabIndex = 77;
            this.textSfje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textSfje_KeyPress);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.编号,
            this.金额,
            this.回款,
            this.备注});
            this.listView.GridLines = true;
            this.listView.Location = new System.Drawing.Point(88, 240);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(520, 166);
            this.listView.TabIndex = 82;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // 编号
            // 
            this.编号.Text = "合同编号";
            this.编号.Width = 100;
            // 
            // 金额
            // 
            this.金额.Text = "收付金额";
            this.金额.Width = 100;
            // 
            // 回款
            // 
            this.回款.Text = "回款金额";
            this.回款.Width = 100;
            // 
            // 备注
            // 
            this.备注.Text = "备注信息";
            this.备注.Width = 250;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 241);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 83;
            this.label3.Text = "合同列表：";
            // 
            // textBzxx
            // 
            this.textBzxx.AcceptsReturn = true;
            this.textBzxx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBzxx.Location = new System.Drawing.Point(88, 173);
            this.textBzxx.Multiline = true;
            this.textBzxx.Name = "textBzxx";
            this.textBzxx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBzxx.Size = new System.Drawing.Size(520, 51);
            this.textBzxx.TabIndex = 84;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 48);
            // 
            // 修改ToolStripMenuItem
            // 
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::RentaRa.Properties.Resources.add;
            this.btnAdd.Location = new System.Drawing.Point(25, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 87;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(178, 435);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 88;
            this.textBox1.Visible = false;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // textYgxm
            // 
            this.textYgxm.Location = new System.Drawing.Point(88, 61);
            this.textYgxm.Name = "textYgxm";
            this.textYgxm.ReadOnly = true;
            this.textYgxm.Size = new System.Drawing.Size(118, 21);
            this.textYgxm.TabIndex = 89;
            // 
            // textHkje
            // 
            this.textHkje.Location = new System.Drawing.Point(88, 135);
            this.textHkje.Name = "textHkje";
            this.textHkje.Size = new System.Drawing.Size(118, 21);
            this.textHkje.TabIndex = 91;
            this.textHkje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textHkje_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 90;
            this.label5.Text = "回款金额：";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(345, 435);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            this.textBox2.TabIndex = 92;
            this.textBox2.Visible = false;
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // radio支付
            // 
            this.radio支付.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio支付.AutoSize = true;
            this.radio支付.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio支付.Location = new System.Drawing.Point(422, 63);
            this.radio支付.Name = "radio支付";
            this.radio支付.Size = new System.Drawing.Size(63, 16);
            this.radio支付.TabIndex = 95;
            this.radio支付.TabStop = true;
            this.radio支付.Text = "支付--";
            this.radio支付.UseVisualStyleBackColor = true;
            // 
            // radio收入
            // 
            this.radio收入.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio收入.AutoSize = true;
            this.radio收入.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radio收入.ForeColor = System.Drawing.Color.Green;
            this.radio收入.Location = new System.Drawing.Point(328, 63);
            this.radio收入.Name = "radio收入";
            this.radio收入.Size = new System.Drawing.Size(63, 16);
            this.radio收入.TabIndex = 94;
            this.radio收入.TabStop = true;
            this.radio收入.Text = "收入++";
            this.radio收入.UseVisualStyleBackColor = true;
            // 
            // FrmCwPayment
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 462);
            this.Controls.Add(this.radio支付);
            this.Controls.Add(this.radio收入);
            this.Controls.Add(this.textHkje);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textYgxm);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.textBzxx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.textSfje);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.dateSfrq);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "FrmCwPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "财务收付票款";
            this.Load += new System.EventHandler(this.FrmCwPayment_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.DateTimePicker dateSfrq;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textSfje;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader 编号;
        private System.Windows.Forms.ColumnHeader 金额;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBzxx;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.TextBox textYgxm;
        private System.Windows.Forms.TextBox textHkje;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader 回款;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.RadioButton radio普通发票;
        private System.Windows.Forms.RadioButton radio银行转账;
        private System.Windows.Forms.RadioButton radio现金有票;
        private System.Windows.Forms.RadioButton radio支票汇票;
        private System.Windows.Forms.RadioButton radio增值税票;
        private System.Windows.Forms.RadioButton radio现金无票;
        private System.Windows.Forms.RadioButton radio支付;
        private System.Windows.Forms.RadioButton radio收入;
        private System.Windows.Forms.ColumnHeader 备注;
    }
}
