/*
 * Records a shipping date for one order. Load finds the order through OrderInfo.FindOrder, which
 * also returns the table prefix, then shows the order's type, number and name and preloads any
 * stored fhrq. btnOk writes the picked date back to that table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 发货信息：登记销售单据或库房记录的发货日期（fhrq）
    /// </summary>
    public class FrmHuoYunInfo : Form
    {
        private string m_Ddbh;
        private string m_Table;
        private Label labelInfo;
        private DateTimePicker dateFhrq;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.dateFhrq = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(20, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(300, 40);
            // 
            // dateFhrq
            // 
            this.dateFhrq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFhrq.CustomFormat = "yyyy-MM-dd";
            this.dateFhrq.Location = new System.Drawing.Point(100, 70);
            this.dateFhrq.Name = "dateFhrq";
            this.dateFhrq.Size = new System.Drawing.Size(130, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(50, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(210, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmHuoYunInfo
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(340, 160);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.dateFhrq);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmHuoYunInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "发货信息";
            this.Load += new System.EventHandler(this.FrmHuoYunInfo_Load);
            this.ResumeLayout(false);
        }

        public FrmHuoYunInfo(string ddbh)
        {
            InitializeComponent();
            m_Ddbh = ddbh;
        }

        private void FrmHuoYunInfo_Load(object sender, EventArgs e)
        {
            DataRow row = RentaRa.Controls.OrderInfo.FindOrder(m_Ddbh, out m_Table);
            if (row != null)
            {
                labelInfo.Text = row["jllx"] + "：" + m_Ddbh + "\n" + row["khmc"];
                DateTime fhrq;
                // An empty or unparsable fhrq leaves the picker at its default value.
                if (DateTime.TryParse(row["fhrq"].ToString(), out fhrq))
                {
                    dateFhrq.Value = fhrq;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ArrayList sqls = new ArrayList();
            sqls.Add("update " + m_Table + "_orders set fhrq=@fhrq where ddbh=@ddbh");
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // Only the date part is stored, as yyyy-MM-dd.
            pars.Add(new SqlParameter[] { new SqlParameter("fhrq", dateFhrq.Value.ToString("yyyy-MM-dd")), new SqlParameter("ddbh", m_Ddbh) });
            // With an empty prefix, the short-circuit skips the database call and the failure
            // message is shown instead.
            if (m_Table == "" || !DataBase.TranExecNonQuery(sqls, pars))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
            App.m_MainForm.RefreshMainView();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
