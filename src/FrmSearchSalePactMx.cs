/*
 * A search dialog builds a SQL query over sales detail rows (xs_salesmx) from the fields the user
 * fills in, then shows the result on the main form as a "SalePactMx" view. On load, a user whose
 * authority string contains "c" or "e" gets a list of all employees to filter by. For any other
 * user the employee controls are hidden, and the query is then limited to that user's own name.
 * Clicking OK adds one condition for each filled filter, always adds the contract date range,
 * swaps the main form's content for the new view and closes the dialog with OK.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RentaRa
{
    public class FrmSearchSalePactMx : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox textSpxx;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textKhmc;
        private System.Windows.Forms.Label label4;
        private DateTimePicker dateHtrq2;
        private DateTimePicker dateHtrq1;
        private CheckBox check退货;
        private CheckBox check维修;
        private CheckBox check改装;
        private CheckBox check换货;
        private CheckBox check试用;
        private CheckBox check销售;
        private Label label6;
        private ComboBox combYgxm;
        private Label lablYgxm;
        private Label label2;
        private Label label3;

        public FrmSearchSalePactMx(bool exflg = false)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container; the base class runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textSpxx = new System.Windows.Forms.TextBox();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            textKhmc = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            dateHtrq2 = new DateTimePicker();
            dateHtrq1 = new DateTimePicker();
            check退货 = new CheckBox();
            check维修 = new CheckBox();
            check改装 = new CheckBox();
            check换货 = new CheckBox();
            check试用 = new CheckBox();
            check销售 = new CheckBox();
            label6 = new Label();
            combYgxm = new ComboBox();
            lablYgxm = new Label();
            label2 = new Label();
            label3 = new Label();
            SuspendLayout();
            // 
            // textSpxx
            // 
            textSpxx.Font = new System.Drawing.Font("宋体", 10F);
            textSpxx.Location = new System.Drawing.Point(141, 86);
            textSpxx.Name = "textSpxx";
            textSpxx.Size = new System.Drawing.Size(265, 23);
            textSpxx.TabIndex = 29;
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
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(59, 91);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 25;
            label1.Text = "商品信息：";
            // 
            // textKhmc
            // 
            textKhmc.Font = new System.Drawing.Font("宋体", 10F);
            textKhmc.Location = new System.Drawing.Point(141, 38);
            textKhmc.Name = "textKhmc";
            textKhmc.Size = new System.Drawing.Size(265, 23);
            textKhmc.TabIndex = 47;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(59, 43);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 46;
            label4.Text = "客户名称：";
            // 
            // dateHtrq2
            // 
            dateHtrq2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateHtrq2.Location = new System.Drawing.Point(286, 208);
            dateHtrq2.Name = "dateHtrq2";
            dateHtrq2.Size = new System.Drawing.Size(120, 21);
            dateHtrq2.TabIndex = 60;
            // 
            // dateHtrq1
            // 
            dateHtrq1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dateHtrq1.Location = new System.Drawing.Point(141, 208);
            dateHtrq1.Name = "dateHtrq1";
            dateHtrq1.Size = new System.Drawing.Size(120, 21);
            dateHtrq1.TabIndex = 59;
            // 
            // check退货
            // 
            check退货.AutoSize = true;
            check退货.Location = new System.Drawing.Point(341, 167);
            check退货.Name = "check退货";
            check退货.Size = new System.Drawing.Size(48, 16);
            check退货.TabIndex = 58;
            check退货.Text = "退货";
            check退货.UseVisualStyleBackColor = true;
            // 
            // check维修
            // 
            check维修.AutoSize = true;
            check维修.Location = new System.Drawing.Point(241, 167);
            check维修.Name = "check维修";
            check维修.Size = new System.Drawing.Size(48, 16);
            check维修.TabIndex = 57;
            check维修.Text = "维修";
            check维修.UseVisualStyleBackColor = true;
            // 
            // check改装
            // 
            check改装.AutoSize = true;
            check改装.Location = new System.Drawing.Point(141, 167);
            check改装.Name = "check改装";
            check改装.Size = new System.Drawing.Size(48, 16);
            check改装.TabIndex = 56;
            check改装.Text = "改装";
            check改装.UseVisualStyleBackColor = true;
            // 
            // check换货
            // 
            check换货.AutoSize = true;
            check换货.Location = new System.Drawing.Point(341, 135);
            check换货.Name = "check换货";
            check换货.Size = new System.Drawing.Size(48, 16);
            check换货.TabIndex = 55;
            check换货.Text = "换货";
            check换货.UseVisualStyleBackColor = true;
            // 
            // check试用
            // 
            check试用.AutoSize = true;
            check试用.Location = new System.Drawing.Point(241, 135);
            check试用.Name = "check试用";
            check试用.Size = new System.Drawing.Size(48, 16);
            check试用.TabIndex = 54;
            check试用.Text = "试用";
            check试用.UseVisualStyleBackColor = true;
            // 
            // check销售
            // 
            check销售.AutoSize = true;
            check销售.Location = new System.Drawing.Point(141, 135);
            check销售.Name = "check销售";
            check销售.Size = new System.Drawing.Size(48, 16);
            check销售.TabIndex = 53;
            check销售.Text = "销售";
            check销售.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(59, 136);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(65, 12);
            label6.TabIndex = 52;
            label6.Text = "合同类型：";
            // 
            // combYgxm
            // 
            combYgxm.FormattingEnabled = true;
            combYgxm.Location = new System.Drawing.Point(141, 258);
            combYgxm.Name = "combYgxm";
            combYgxm.Size = new System.Drawing.Size(120, 20);
            combYgxm.TabIndex = 51;
            // 
            // lablYgxm
            // 
            lablYgxm.AutoSize = true;
            lablYgxm.Location = new System.Drawing.Point(59, 260);
            lablYgxm.Name = "lablYgxm";
            lablYgxm.Size = new System.Drawing.Size(65, 12);
            lablYgxm.TabIndex = 50;
            lablYgxm.Text = "员工姓名：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(59, 212);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 49;
            label2.Text = "合同日期：";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(268, 212);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(11, 12);
            label3.TabIndex = 48;
            label3.Text = "-";
            // 
            // FrmSearchSalePactMx
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(494, 372);
            Controls.Add(dateHtrq2);
            Controls.Add(dateHtrq1);
            Controls.Add(check退货);
            Controls.Add(check维修);
            Controls.Add(check改装);
            Controls.Add(check换货);
            Controls.Add(check试用);
            Controls.Add(check销售);
            Controls.Add(label6);
            Controls.Add(combYgxm);
            Controls.Add(lablYgxm);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(textKhmc);
            Controls.Add(label4);
            Controls.Add(textSpxx);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmSearchSalePactMx";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "查询销售明细";
            Load += new System.EventHandler(FrmSearchSalePactMx_Load);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FrmSearchSalePactMx_Load(object sender, System.EventArgs e)
        {
            // The check looks for single characters anywhere in the authority string, so any
            // string containing "c" or "e" qualifies.
            if (App.m_Authority.Contains("c") || App.m_Authority.Contains("e"))
            {
                string _sql = "select * from oa_employ order by ygxm";
                System.Data.DataSet _ds = DataBase.GetDataSet(_sql, "oa_employ");
                if (_ds != null)
                {
                    combYgxm.DataSource = _ds.Tables["oa_employ"].DefaultView;
                    combYgxm.DisplayMember = "ygxm";
                    combYgxm.ValueMember = "ygxm";
                    // Binding the list selects its first row, so the selection is cleared here.
                    // Otherwise an employee filter would apply before the user picks one.
                    combYgxm.SelectedIndex = -1;
                }
            }
            else
            {
                // btnOk_Click reads this visibility to decide whether to restrict the query to the
                // current user.
                lablYgxm.Visible = false;
                combYgxm.Visible = false;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string tmp = "";
            StringBuilder Sql = new StringBuilder();
            
            // Every later condition begins with "and ", so it depends on this base where clause.
            // Rows whose flg is '0' are left out.
            Sql.Append("select * from xs_salesmx where flg<>'0' ");
            if (textKhmc.Text.Trim() != "")
            {
                // Spaces become wildcards, so "abc def" turns into '%abc%def%' and matches both
                // words in that order. The untouched text must also match khbh exactly.
                tmp = "%" + SqlText(textKhmc.Text.Trim().Replace(" ", "%")) + "%";
                Sql.Append("and (khbh='" + SqlText(textKhmc.Text.Trim()) + "' or khmc like '" + tmp + "') ");
            }
            if (textSpxx.Text.Trim() != "")
            {
                tmp = "%" + SqlText(textSpxx.Text.Trim().Replace(" ", "%")) + "%";
                Sql.Append("and (spbh='" + SqlText(textSpxx.Text.Trim()) + "' or spmc like '" + tmp + "' or spxh like '" + tmp +
                    "' or spxx like '" + tmp + "') ");
            }
            // tmp is reused here to collect the quoted contract types.
            tmp = "";
            if (check销售.Checked)
            {
                tmp += "'销售',";
            }
            if (check试用.Checked)
            {
                tmp += "'试用',";
            }
            if (check换货.Checked)
            {
                tmp += "'换货',";
            }
            if (check改装.Checked)
            {
                tmp += "'改装',";
            }
            if (check维修.Checked)
            {
                tmp += "'维修',";
            }                                
            if (check退货.Checked)
            {
                tmp += "'退货',";
            }
            if (tmp != "")
            {
                // The trailing comma is removed: checking 销售 and 退货 gives htlx in ('销售','退货').
                // With no box checked, no type filter is added.
                Sql.Append("and htlx in (" + tmp.Remove(tmp.Length - 1) + ") ");
            }

            // The date range is always applied, and both ends are inclusive at day precision. A
            // start date later than the end date can match no row.
            Sql.Append("and htrq >= '" + dateHtrq1.Value.ToString("yyyy-MM-dd") + "' and htrq<='" + dateHtrq2.Value.ToString("yyyy-MM-dd") + "' ");
            if (combYgxm.Visible)
            {
                if (combYgxm.SelectedIndex >= 0)
                {
                    Sql.Append("and ygxm='" + SqlText(combYgxm.SelectedValue.ToString()) + "' ");
                }                
            }
            else
            {
                // A user without the employee list can only see their own rows.
                Sql.Append("and ygxm='" + SqlText(App.m_UserName) + "' ");
            }
            Sql.Append("order by htrq");
            // The main form is cleared before the view is added. The same ViewInfo is then both
            // displayed and registered.
            App.m_MainForm.ClearAllControls();
            ViewInfo view = new ViewInfo("SalePactMx", Sql.ToString());
            App.m_MainForm.AddMainControl(view);
            App.m_MainForm.AddViewInfo(view);

            this.DialogResult = DialogResult.OK;
            this.Close();            
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
