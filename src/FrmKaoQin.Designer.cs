namespace RentaRa
{
    partial class FrmKaoQin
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
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lablYgxm = new System.Windows.Forms.Label();
            this.combYgxm = new System.Windows.Forms.ComboBox();
            this.dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            this.dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            this.textKqxx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.combKqlx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textHour = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "考勤日期：";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(60, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(260, 170);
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
            this.label3.Location = new System.Drawing.Point(224, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "--";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "考勤类型：";
            // 
            // lablYgxm
            // 
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(18, 23);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 31;
            this.lablYgxm.Text = "员工姓名：";
            // 
            // combYgxm
            // 
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(85, 21);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(121, 20);
            this.combYgxm.TabIndex = 36;
            // 
            // dateHtrq1
            // 
            this.dateHtrq1.Location = new System.Drawing.Point(85, 53);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(121, 21);
            this.dateHtrq1.TabIndex = 44;
            // 
            // dateHtrq2
            // 
            this.dateHtrq2.Location = new System.Drawing.Point(253, 53);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(121, 21);
            this.dateHtrq2.TabIndex = 45;
            // 
            // textKqxx
            // 
            this.textKqxx.AcceptsReturn = true;
            this.textKqxx.Font = new System.Drawing.Font("宋体", 10F);
            this.textKqxx.Location = new System.Drawing.Point(85, 119);
            this.textKqxx.Multiline = true;
            this.textKqxx.Name = "textKqxx";
            this.textKqxx.Size = new System.Drawing.Size(289, 45);
            this.textKqxx.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "备注信息：";
            // 
            // combKqlx
            // 
            this.combKqlx.FormattingEnabled = true;
            this.combKqlx.Items.AddRange(new object[] {
            "特批假",
            "婚产假",
            "年假",
            "事假",
            "病假",
            "普通加班",
            "双倍加班",
            "三倍加班"});
            this.combKqlx.Location = new System.Drawing.Point(85, 86);
            this.combKqlx.Name = "combKqlx";
            this.combKqlx.Size = new System.Drawing.Size(121, 20);
            this.combKqlx.TabIndex = 48;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(248, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 49;
            this.label5.Text = "小时数(0-8)：";
            // 
            // textHour
            // 
            this.textHour.Location = new System.Drawing.Point(334, 85);
            this.textHour.MaxLength = 1;
            this.textHour.Name = "textHour";
            this.textHour.Size = new System.Drawing.Size(40, 21);
            this.textHour.TabIndex = 50;
            this.textHour.Text = "0";
            this.textHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textHour_KeyPress);
            // 
            // FrmKaoQin
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 222);
            this.Controls.Add(this.textHour);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.combKqlx);
            this.Controls.Add(this.textKqxx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateHtrq2);
            this.Controls.Add(this.dateHtrq1);
            this.Controls.Add(this.combYgxm);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmKaoQin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "考勤信息";
            this.Load += new System.EventHandler(this.FrmKaoQin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lablYgxm;
        private System.Windows.Forms.ComboBox combYgxm;
        private System.Windows.Forms.DateTimePicker dateHtrq1;
        private System.Windows.Forms.DateTimePicker dateHtrq2;
        private System.Windows.Forms.TextBox textKqxx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combKqlx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textHour;
    }
}
