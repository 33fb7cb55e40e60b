/*
 * Edits a free-text memo stored as UTF-8 bytes in the blob column. The code's first character
 * picks the table: "0" selects the supplier table, anything else selects the guest table. Load
 * reads and decodes the blob. The save button encodes the text and calls DataBase.ExecMemoData0 or
 * ExecMemoData1 by the same prefix test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 备忘：供应商（编号以 0 开头，kf_supply.blob）或客户（以 1 开头，xs_guest.blob）的备忘文字
    /// </summary>
    public class MemoInfo : UserControl
    {
        private string m_Khbh;
        private TextBox textMemo;
        private Panel panelDwn;
        private Button btnSave;

        private void InitializeComponent()
        {
            this.textMemo = new System.Windows.Forms.TextBox();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelDwn.SuspendLayout();
            this.SuspendLayout();
            // 
            // textMemo
            // 
            this.textMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMemo.Multiline = true;
            this.textMemo.Name = "textMemo";
            this.textMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // panelDwn
            // 
            this.panelDwn.Controls.Add(this.btnSave);
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(800, 35);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.Text = "保存备忘";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MemoInfo
            // 
            this.Controls.Add(this.textMemo);
            this.Controls.Add(this.panelDwn);
            this.Name = "MemoInfo";
            this.Size = new System.Drawing.Size(800, 200);
            this.Load += new System.EventHandler(this.MemoInfo_Load);
            this.panelDwn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public MemoInfo(string khbh)
        {
            InitializeComponent();
            m_Khbh = khbh;
        }

        private string Table
        {
            // Only a leading "0" selects kf_supply. Any other code, including an empty one, uses
            // xs_guest.
            get { return m_Khbh.StartsWith("0") ? "kf_supply" : "xs_guest"; }
        }

        private void MemoInfo_Load(object sender, EventArgs e)
        {
            DataTable dt = DataBase.GetDataTable("select blob from " + Table + " where khbh=@khbh", Table, new SqlParameter("khbh", m_Khbh));
            // A non-byte[] value such as DBNull, no matching row, or a failed query leaves the
            // text box empty.
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["blob"] is byte[])
            {
                textMemo.Text = Encoding.UTF8.GetString((byte[])dt.Rows[0]["blob"]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            byte[] memo = Encoding.UTF8.GetBytes(textMemo.Text);
            // The same prefix test picks the save call. A false result shows an error and keeps
            // the edited text.
            if (!(m_Khbh.StartsWith("0") ? DataBase.ExecMemoData0(m_Khbh, memo) : DataBase.ExecMemoData1(m_Khbh, memo)))
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
