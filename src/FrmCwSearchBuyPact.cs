/*
 * Runs a search dialog for open contracts in kf_sales. The results are then narrowed row by row
 * and handed to the main form as a view. On load, the employee list is filled from oa_employ. On
 * OK, the field values are built into a first SQL filter. Each row that filter returns is kept or
 * dropped using syje and App.CountHjje. The kept htbh values then form a second query, which is
 * passed in a "BuyPact" ViewInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RentaRa
{
    public class FrmCwSearchBuyPact : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Button btnOk;
        private Button btnCancel;
        private Label label3;
        private Label lablYgxm;
        private ComboBox combYgxm;
        private Label label6;
        private CheckBox check采购;
        private CheckBox check退货;
        private DateTimePicker dateHtrq1;
        private DateTimePicker dateHtrq2;
        private TextBox textKhmc;
        private Label label4;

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
            this.label2 = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.label3 = new Label();
            this.lablYgxm = new Label();
            this.combYgxm = new ComboBox();
            this.label6 = new Label();
            this.check采购 = new CheckBox();
            this.check退货 = new CheckBox();
            this.dateHtrq1 = new DateTimePicker();
            this.dateHtrq2 = new DateTimePicker();
            this.textKhmc = new TextBox();
            this.label4 = new Label();
            this.SuspendLayout();

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "合同日期：";

            // btnOk
            this.btnOk.Location = new System.Drawing.Point(90, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 26;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(330, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "-";

            // lablYgxm
            this.lablYgxm.AutoSize = true;
            this.lablYgxm.Location = new System.Drawing.Point(65, 187);
            this.lablYgxm.Name = "lablYgxm";
            this.lablYgxm.Size = new System.Drawing.Size(65, 12);
            this.lablYgxm.TabIndex = 31;
            this.lablYgxm.Text = "员工姓名：";

            // combYgxm
            this.combYgxm.FormattingEnabled = true;
            this.combYgxm.Location = new System.Drawing.Point(147, 185);
            this.combYgxm.Name = "combYgxm";
            this.combYgxm.Size = new System.Drawing.Size(120, 20);
            this.combYgxm.TabIndex = 36;

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(65, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 37;
            this.label6.Text = "合同类型：";

            // check采购
            this.check采购.AutoSize = true;
            this.check采购.Location = new System.Drawing.Point(147, 90);
            this.check采购.Name = "check采购";
            this.check采购.Size = new System.Drawing.Size(48, 16);
            this.check采购.TabIndex = 38;
            this.check采购.Text = "采购";
            this.check采购.UseVisualStyleBackColor = true;

            // check退货
            this.check退货.AutoSize = true;
            this.check退货.Location = new System.Drawing.Point(247, 90);
            this.check退货.Name = "check退货";
            this.check退货.Size = new System.Drawing.Size(48, 16);
            this.check退货.TabIndex = 39;
            this.check退货.Text = "退货";
            this.check退货.UseVisualStyleBackColor = true;

            // dateHtrq1
            this.dateHtrq1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dateHtrq1.Location = new System.Drawing.Point(147, 135);
            this.dateHtrq1.Name = "dateHtrq1";
            this.dateHtrq1.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq1.TabIndex = 44;

            // dateHtrq2
            this.dateHtrq2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.dateHtrq2.Location = new System.Drawing.Point(292, 135);
            this.dateHtrq2.Name = "dateHtrq2";
            this.dateHtrq2.Size = new System.Drawing.Size(120, 21);
            this.dateHtrq2.TabIndex = 45;

            // textKhmc
            this.textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            this.textKhmc.Location = new System.Drawing.Point(147, 38);
            this.textKhmc.Name = "textKhmc";
            this.textKhmc.Size = new System.Drawing.Size(265, 23);
            this.textKhmc.TabIndex = 47;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "供应商名称：";

            // FrmCwSearchBuyPact
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 372);
            this.Controls.Add(this.textKhmc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateHtrq2);
            this.Controls.Add(this.dateHtrq1);
            this.Controls.Add(this.check退货);
            this.Controls.Add(this.check采购);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.combYgxm);
            this.Controls.Add(this.lablYgxm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCwSearchBuyPact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "待结算采购合同";
            this.Load += new EventHandler(this.FrmCwSearchBuyPact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmCwSearchBuyPact()
        {
            this.InitializeComponent();
        }

        private void FrmCwSearchBuyPact_Load(object sender, EventArgs e)
        {
            string sqlStr = "select * from oa_employ order by ygxm";
            DataSet ds = DataBase.GetDataSet(sqlStr, "oa_employ");
            if (ds != null)
            {
                this.combYgxm.DataSource = ds.Tables["oa_employ"].DefaultView;
                this.combYgxm.DisplayMember = "ygxm";
                this.combYgxm.ValueMember = "ygxm";
                // No employee is selected at start, so btnOk_Click adds no ygxm filter until the
                // user picks one. If the DataSet is null, the list stays empty.
                this.combYgxm.SelectedIndex = -1;
            }
        }

        private bool IsSendGoods(string htbh)
        {
            // Quotes are doubled before going into the SQL literal. The method returns true when
            // at least one kf_orders row for this htbh has either jllx value.
            string sqlStr = "select count(*) from kf_orders where htbh='" + (htbh ?? "").Replace("'", "''") + "' and jllx in ('采购入库','采购退货')";
            if (Convert.ToInt32(DataBase.ExecScalar(sqlStr)) > 0)
            {
                return true;
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sqlTemp = "";

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select * from kf_sales where ends is NULL and flg in ('2','3') ");

            if (this.textKhmc.Text.Trim() != "")
            {
                string khText = this.textKhmc.Text.Trim().Replace("'", "''");
                // Inner spaces become wildcards, so "ab cd" gives "%ab%cd%".
                sqlTemp = "%" + khText.Replace(" ", "%") + "%";
                sb.Append("and (khbh='" + khText + "' or khmc like '" + sqlTemp + "') ");
            }

            sqlTemp = "";
            if (this.check采购.Checked == true)
            {
                sqlTemp += "'采购',";
            }
            if (this.check退货.Checked == true)
            {
                sqlTemp += "'退货',";
            }

            if (sqlTemp != "")
            {
                // The trailing comma is removed, so both boxes checked gives "'采购','退货'". With
                // neither box checked, htlx is not filtered at all.
                sb.Append("and htlx in (" + sqlTemp.Remove(sqlTemp.Length - 1) + ") ");
            }

            // Both bounds are inclusive and compared as yyyy-MM-dd text, with the time of day
            // dropped.
            sb.Append("and htrq >= '" + this.dateHtrq1.Value.ToString("yyyy-MM-dd") + "' and htrq<='" + this.dateHtrq2.Value.ToString("yyyy-MM-dd") + "' ");
            if (this.combYgxm.SelectedIndex >= 0)
            {
                sb.Append("and ygxm='" + this.combYgxm.SelectedValue.ToString().Replace("'", "''") + "' ");
            }

            sqlTemp = "";
            DataTable dt = DataBase.GetDataTable(sb.ToString(), "kf_sales");
            if (dt != null)
            {
                double d1, d2;

                foreach (DataRow dr in dt.Rows)
                {
                    d1 = Convert.ToDouble(dr["syje"].ToString());
                    d2 = App.CountHjje(dr["htbh"].ToString(), 1);

                    // A row is kept only when syje is above zero and App.CountHjje(htbh, 1) is
                    // below it. For example, syje 500 and 300 keeps the row, while 500 and 500
                    // drops it.
                    if (d1 > 0 && d2 < d1)
                    {
                        sqlTemp = sqlTemp + "'" + dr["htbh"].ToString().Replace("'", "''") + "',";
                    }
                }
            }

            sb.Clear();
            if (sqlTemp != "")
            {
                sb.Append("select * from kf_sales where htbh in (" + sqlTemp.Remove(sqlTemp.Length - 1) + ") order by htrq");
            }
            else
            {
                // With no kept rows, the view still gets a valid query that matches only an empty
                // htbh.
                sb.Append("select * from kf_sales where htbh in ('')");
            }

            // The main form's controls are cleared before the new view is added, so only this
            // result is shown.
            App.m_MainForm.ClearAllControls();

            ViewInfo viewInfo = new ViewInfo("BuyPact", sb.ToString());
            App.m_MainForm.AddMainControl(viewInfo);
            App.m_MainForm.AddViewInfo(viewInfo);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
