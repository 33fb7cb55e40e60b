/*
 * Collects search filters for records in cw_payment and turns them into one SQL select that the
 * main form then displays. The Load handler fills the employee combo from oa_employ. OK builds the
 * query from the date range, customer text, the two flag boxes, the six type boxes and the chosen
 * employee, installs it as a new view on the main form and closes with OK. Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    public class FrmSearchPayment : Form
    {
        private IContainer components;
        private Label label2;
        private Button btnOk;
        private Button btnCancel;
        private Label label3;
        private Label label1;
        private Label lablYgxm;
        private ComboBox combYgxm;
        private Label label6;
        private CheckBox check银行转账;
        private CheckBox check现金有票;
        private DateTimePicker dateHtrq1;
        private DateTimePicker dateHtrq2;
        private TextBox textKhxx;
        private Label label4;
        private CheckBox check现金无票;
        private CheckBox check支票汇票;
        private CheckBox check增值税票;
        private CheckBox check收入;
        private CheckBox check支付;
        private CheckBox check普通发票;

        /// <summary>
        /// Only the components container is disposed here; the base call disposes the form's child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label2 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lablYgxm = new System.Windows.Forms.Label();
            combYgxm = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            check银行转账 = new System.Windows.Forms.CheckBox();
            check现金有票 = new System.Windows.Forms.CheckBox();
            dateHtrq1 = new System.Windows.Forms.DateTimePicker();
            dateHtrq2 = new System.Windows.Forms.DateTimePicker();
            textKhxx = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            check现金无票 = new System.Windows.Forms.CheckBox();
            check支票汇票 = new System.Windows.Forms.CheckBox();
            check增值税票 = new System.Windows.Forms.CheckBox();
            check收入 = new System.Windows.Forms.CheckBox();
            check支付 = new System.Windows.Forms.CheckBox();
            check普通发票 = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(65, 209);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 28;
            label2.Text = "收付日期：";
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(90, 320);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 26;
            btnOk.Text = "确定";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(330, 320);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 27;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(275, 209);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(11, 12);
            label3.TabIndex = 24;
            label3.Text = "-";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(65, 86);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 25;
            label1.Text = "收付标识：";
            // 
            // lablYgxm
            // 
            lablYgxm.AutoSize = true;
            lablYgxm.Location = new System.Drawing.Point(65, 250);
            lablYgxm.Name = "lablYgxm";
            lablYgxm.Size = new System.Drawing.Size(65, 12);
            lablYgxm.TabIndex = 31;
            lablYgxm.Text = "员工姓名：";
            // 
            // combYgxm
            // 
            combYgxm.FormattingEnabled = true;
            combYgxm.Location = new System.Drawing.Point(147, 248);
            combYgxm.Name = "combYgxm";
            combYgxm.Size = new System.Drawing.Size(120, 20);
            combYgxm.TabIndex = 36;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(65, 127);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(65, 12);
            label6.TabIndex = 37;
            label6.Text = "收付类型：";
            // 
            // check银行转账
            // 
            check银行转账.AutoSize = true;
            check银行转账.Location = new System.Drawing.Point(147, 126);
            check银行转账.Name = "check银行转账";
            check银行转账.Size = new System.Drawing.Size(72, 16);
            check银行转账.TabIndex = 38;
            check银行转账.Text = "银行转账";
            check银行转账.UseVisualStyleBackColor = true;
            // 
            // check现金有票
            // 
            check现金有票.AutoSize = true;
            check现金有票.Location = new System.Drawing.Point(147, 164);
            check现金有票.Name = "check现金有票";
            check现金有票.Size = new System.Drawing.Size(72, 16);
            check现金有票.TabIndex = 39;
            check现金有票.Text = "现金有票";
            check现金有票.UseVisualStyleBackColor = true;
            // 
            // dateHtrq1
            // 
            dateHtrq1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            dateHtrq1.Location = new System.Drawing.Point(147, 205);
            dateHtrq1.Name = "dateHtrq1";
            dateHtrq1.Size = new System.Drawing.Size(120, 21);
            dateHtrq1.TabIndex = 44;
            // 
            // dateHtrq2
            // 
            dateHtrq2.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            dateHtrq2.Location = new System.Drawing.Point(292, 205);
            dateHtrq2.Name = "dateHtrq2";
            dateHtrq2.Size = new System.Drawing.Size(120, 21);
            dateHtrq2.TabIndex = 45;
            // 
            // textKhxx
            // 
            textKhxx.Font = new System.Drawing.Font("宋体", 10F);
            textKhxx.Location = new System.Drawing.Point(147, 38);
            textKhxx.Name = "textKhxx";
            textKhxx.Size = new System.Drawing.Size(265, 23);
            textKhxx.TabIndex = 47;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(65, 43);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 46;
            label4.Text = "客户信息：";
            // 
            // check现金无票
            // 
            check现金无票.AutoSize = true;
            check现金无票.Location = new System.Drawing.Point(232, 164);
            check现金无票.Name = "check现金无票";
            check现金无票.Size = new System.Drawing.Size(72, 16);
            check现金无票.TabIndex = 48;
            check现金无票.Text = "现金无票";
            check现金无票.UseVisualStyleBackColor = true;
            // 
            // check支票汇票
            // 
            check支票汇票.AutoSize = true;
            check支票汇票.Location = new System.Drawing.Point(232, 126);
            check支票汇票.Name = "check支票汇票";
            check支票汇票.Size = new System.Drawing.Size(72, 16);
            check支票汇票.TabIndex = 49;
            check支票汇票.Text = "支票汇票";
            check支票汇票.UseVisualStyleBackColor = true;
            // 
            // check增值税票
            // 
            check增值税票.AutoSize = true;
            check增值税票.ForeColor = System.Drawing.Color.DarkOrange;
            check增值税票.Location = new System.Drawing.Point(317, 164);
            check增值税票.Name = "check增值税票";
            check增值税票.Size = new System.Drawing.Size(72, 16);
            check增值税票.TabIndex = 50;
            check增值税票.Text = "增值税票";
            check增值税票.UseVisualStyleBackColor = true;
            // 
            // check收入
            // 
            check收入.AutoSize = true;
            check收入.Location = new System.Drawing.Point(147, 86);
            check收入.Name = "check收入";
            check收入.Size = new System.Drawing.Size(48, 16);
            check收入.TabIndex = 51;
            check收入.Text = "收入";
            check收入.UseVisualStyleBackColor = true;
            // 
            // check支付
            // 
            check支付.AutoSize = true;
            check支付.Location = new System.Drawing.Point(232, 86);
            check支付.Name = "check支付";
            check支付.Size = new System.Drawing.Size(48, 16);
            check支付.TabIndex = 52;
            check支付.Text = "支付";
            check支付.UseVisualStyleBackColor = true;
            // 
            // check普通发票
            // 
            check普通发票.AutoSize = true;
            check普通发票.ForeColor = System.Drawing.Color.DarkOrange;
            check普通发票.Location = new System.Drawing.Point(317, 126);
            check普通发票.Name = "check普通发票";
            check普通发票.Size = new System.Drawing.Size(72, 16);
            check普通发票.TabIndex = 53;
            check普通发票.Text = "普通发票";
            check普通发票.UseVisualStyleBackColor = true;
            // 
            // FrmSearchPayment
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 372);
            Controls.Add(check普通发票);
            Controls.Add(check支付);
            Controls.Add(check收入);
            Controls.Add(check增值税票);
            Controls.Add(check支票汇票);
            Controls.Add(check现金无票);
            Controls.Add(textKhxx);
            Controls.Add(label4);
            Controls.Add(dateHtrq2);
            Controls.Add(dateHtrq1);
            Controls.Add(check现金有票);
            Controls.Add(check银行转账);
            Controls.Add(label6);
            Controls.Add(combYgxm);
            Controls.Add(lablYgxm);
            Controls.Add(label2);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(label3);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmSearchPayment";
            StartPosition = FormStartPosition.CenterParent;
            Text = "查询收付记录";
            Load += new System.EventHandler(FrmSearchPayment_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        public FrmSearchPayment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the query returns null, the combo stays unbound and empty, so the employee filter is
        /// never applied.
        /// </summary>
        private void FrmSearchPayment_Load(object sender, EventArgs e)
        {
            string sSql = "select * from oa_employ order by ygxm";
            DataSet ds = DataBase.GetDataSet(sSql, "oa_employ");
            if (ds != null)
            {
                this.combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                this.combYgxm.DisplayMember = "ygxm";
                this.combYgxm.ValueMember = "ygxm";
                // Clearing the selection after binding means no employee is preselected, so OK
                // skips the ygxm filter unless the user picks one.
                this.combYgxm.SelectedIndex = -1;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string str = "";
            StringBuilder builder = new StringBuilder();
            builder.Append("select * from cw_payment where ");
            // The date range is always applied and includes both ends, using only the date part of
            // each picker.
            builder.Append("sfrq >= '" + this.dateHtrq1.Value.ToString("yyyy-MM-dd") + "' and sfrq<='" + this.dateHtrq2.Value.ToString("yyyy-MM-dd") + "' ");
            if (this.textKhxx.Text.Trim() != "")
            {
                // Quotes are doubled and inner spaces become wildcards, so input "ab c" yields the
                // pattern "%ab%c%".
                str = "%" + this.textKhxx.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%";
                // khbh must equal the trimmed text exactly, while khmc and bzxx only need to match
                // the wildcard pattern.
                builder.Append("and (khbh='" + this.textKhxx.Text.Trim().Replace("'", "''") + "' or khmc like '" + str + "' or bzxx like '" + str + "') ");
            }
            str = "";
            if (this.check收入.Checked)
            {
                str = str + "'1',";
            }
            if (this.check支付.Checked)
            {
                str = str + "'0',";
            }
            if (str != "")
            {
                // With both boxes checked, str is "'1','0',", and removing the last character
                // gives "'1','0'". With neither checked, no flg condition is added.
                builder.Append("and flg in (" + str.Remove(str.Length - 1) + ") ");
            }
            str = "";
            if (this.check银行转账.Checked)
            {
                str = str + "'银行转账',";
            }
            if (this.check现金有票.Checked)
            {
                str = str + "'现金有票',";
            }
            if (this.check现金无票.Checked)
            {
                str = str + "'现金无票',";
            }
            if (this.check支票汇票.Checked)
            {
                str = str + "'支票汇票',";
            }
            if (this.check增值税票.Checked)
            {
                str = str + "'增值税票',";
            }
            if (this.check普通发票.Checked)
            {
                str = str + "'普通发票',";
            }
            if (str != "")
            {
                // The values are the checkboxes' own captions, with the trailing comma trimmed as
                // for flg.
                builder.Append("and sflx in (" + str.Remove(str.Length - 1) + ") ");
            }
            if (this.combYgxm.SelectedIndex >= 0)
            {
                builder.Append("and ygxm='" + this.combYgxm.SelectedValue.ToString().Replace("'", "''") + "' ");
            }
            builder.Append("order by sfrq");
            // The main form is cleared before the new view is added and registered, so only this
            // query's results are shown.
            App.m_MainForm.ClearAllControls();
            ViewInfo viewInfo = new ViewInfo("Payment", builder.ToString());
            App.m_MainForm.AddMainControl(viewInfo);
            App.m_MainForm.AddViewInfo(viewInfo);
            // The caller can test for DialogResult.OK to know that a query was applied.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing on the main form changes on cancel.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
    }
}
