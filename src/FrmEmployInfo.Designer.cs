namespace RentaRa
{
    partial class FrmEmployInfo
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textYgbh = new System.Windows.Forms.TextBox();
            this.dateRzrq = new System.Windows.Forms.DateTimePicker();
            this.textYgxm = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textSfid = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radio男 = new System.Windows.Forms.RadioButton();
            this.radio女 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.combFlg = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.combGzbm = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.combZwqx = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textZyxl = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textMail = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textTel = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textMobl = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBzxx = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(337, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "入职日期：";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(100, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(470, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "员工姓名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "员工编号：";
            // 
            // textYgbh
            // 
            this.textYgbh.Location = new System.Drawing.Point(108, 31);
            this.textYgbh.Name = "textYgbh";
            this.textYgbh.ReadOnly = true;
            this.textYgbh.Size = new System.Drawing.Size(120, 21);
            this.textYgbh.TabIndex = 32;
            // 
            // dateRzrq
            // 
            this.dateRzrq.Location = new System.Drawing.Point(408, 31);
            this.dateRzrq.Name = "dateRzrq";
            this.dateRzrq.Size = new System.Drawing.Size(120, 21);
            this.dateRzrq.TabIndex = 33;
            // 
            // textYgxm
            // 
            this.textYgxm.Location = new System.Drawing.Point(108, 73);
            this.textYgxm.Name = "textYgxm";
            this.textYgxm.Size = new System.Drawing.Size(120, 21);
            this.textYgxm.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(337, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 35;
            this.label4.Text = "身份证号：";
            // 
            // textSfid
            // 
            this.textSfid.Location = new System.Drawing.Point(408, 73);
            this.textSfid.Name = "textSfid";
            this.textSfid.Size = new System.Drawing.Size(200, 21);
            this.textSfid.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(39, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 37;
            this.label5.Text = "性别：";
            // 
            // radio男
            // 
            this.radio男.AutoSize = true;
            this.radio男.Checked = true;
            this.radio男.Location = new System.Drawing.Point(108, 119);
            this.radio男.Name = "radio男";
            this.radio男.Size = new System.Drawing.Size(35, 16);
            this.radio男.TabIndex = 38;
            this.radio男.TabStop = true;
            this.radio男.Text = "男";
            this.radio男.UseVisualStyleBackColor = true;
            // 
            // radio女
            // 
            this.radio女.AutoSize = true;
            this.radio女.Location = new System.Drawing.Point(160, 119);
            this.radio女.Name = "radio女";
            this.radio女.Size = new System.Drawing.Size(35, 16);
            this.radio女.TabIndex = 39;
            this.radio女.Text = "女";
            this.radio女.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(337, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "状态：";
            // 
            // combFlg
            // 
            this.combFlg.FormattingEnabled = true;
            this.combFlg.Items.AddRange(new object[] {
            "离职",
            "临时",
            "在职"});
            this.combFlg.Location = new System.Drawing.Point(408, 115);
            this.combFlg.Name = "combFlg";
            this.combFlg.Size = new System.Drawing.Size(120, 20);
            this.combFlg.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "工作部门：";
            // 
            // combGzbm
            // 
            this.combGzbm.FormattingEnabled = true;
            this.combGzbm.Items.AddRange(new object[] {
            "经理室",
            "财务部",
            "采购部",
            "库管部",
            "销售部",
            "技术部",
            "生产部"});
            this.combGzbm.Location = new System.Drawing.Point(108, 158);
            this.combGzbm.Name = "combGzbm";
            this.combGzbm.Size = new System.Drawing.Size(120, 20);
            this.combGzbm.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(337, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 44;
            this.label8.Text = "职位权限：";
            // 
            // combZwqx
            // 
            this.combZwqx.FormattingEnabled = true;
            this.combZwqx.Location = new System.Drawing.Point(408, 157);
            this.combZwqx.Name = "combZwqx";
            this.combZwqx.Size = new System.Drawing.Size(120, 20);
            this.combZwqx.TabIndex = 45;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = "专业学历：";
            // 
            // textZyxl
            // 
            this.textZyxl.Location = new System.Drawing.Point(108, 199);
            this.textZyxl.Name = "textZyxl";
            this.textZyxl.Size = new System.Drawing.Size(200, 21);
            this.textZyxl.TabIndex = 47;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(337, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 48;
            this.label10.Text = "电子邮箱：";
            // 
            // textMail
            // 
            this.textMail.Location = new System.Drawing.Point(408, 199);
            this.textMail.Name = "textMail";
            this.textMail.Size = new System.Drawing.Size(200, 21);
            this.textMail.TabIndex = 49;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(39, 244);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 50;
            this.label11.Text = "固定电话：";
            // 
            // textTel
            // 
            this.textTel.Location = new System.Drawing.Point(108, 241);
            this.textTel.Name = "textTel";
            this.textTel.Size = new System.Drawing.Size(200, 21);
            this.textTel.TabIndex = 51;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(337, 244);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 52;
            this.label12.Text = "手机：";
            // 
            // textMobl
            // 
            this.textMobl.Location = new System.Drawing.Point(408, 241);
            this.textMobl.Name = "textMobl";
            this.textMobl.Size = new System.Drawing.Size(200, 21);
            this.textMobl.TabIndex = 53;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(39, 286);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 54;
            this.label13.Text = "备注信息：";
            // 
            // textBzxx
            // 
            this.textBzxx.AcceptsReturn = true;
            this.textBzxx.Location = new System.Drawing.Point(108, 286);
            this.textBzxx.Multiline = true;
            this.textBzxx.Name = "textBzxx";
            this.textBzxx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBzxx.Size = new System.Drawing.Size(500, 128);
            this.textBzxx.TabIndex = 55;
            // 
            // FrmEmployInfo
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 472);
            this.Controls.Add(this.textBzxx);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textMobl);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textTel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textMail);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textZyxl);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.combZwqx);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.combGzbm);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.combFlg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.radio女);
            this.Controls.Add(this.radio男);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textSfid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textYgxm);
            this.Controls.Add(this.dateRzrq);
            this.Controls.Add(this.textYgbh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmEmployInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工信息";
            this.Load += new System.EventHandler(this.FrmEmployInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textYgbh;
        private System.Windows.Forms.DateTimePicker dateRzrq;
        private System.Windows.Forms.TextBox textYgxm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textSfid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radio男;
        private System.Windows.Forms.RadioButton radio女;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox combFlg;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox combGzbm;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox combZwqx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textZyxl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textMail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textTel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textMobl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBzxx;
    }
}
