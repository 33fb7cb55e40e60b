/*
 * Adds or edits one courier in oa_express. With a null row the form inserts a new row; otherwise
 * it fills the fields from that row and updates it by its previous name. An image picked with the
 * picture button is kept in m_Picture and written by a separate call after the row statement
 * succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 快递公司：row 为 null 时新增，否则修改该 oa_express 行；纸质面单的图片另存入 pic
    /// </summary>
    public class FrmKdgsInfo : Form
    {
        private DataRow m_Row;
        /// <summary>
        /// Stays null unless an image file is picked, so saving without picking one leaves any
        /// stored picture untouched.
        /// </summary>
        private byte[] m_Picture = null;
        private TextBox textCode;
        private TextBox textKdgs;
        private TextBox textYjzh;
        private TextBox textName;
        private TextBox textPawd;
        private TextBox textSite;
        private CheckBox check停用;
        private CheckBox check电子面单;
        private PictureBox pictureBox;
        private Button btnPicture;
        private Button btnOk;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.textCode = new System.Windows.Forms.TextBox();
            this.textKdgs = new System.Windows.Forms.TextBox();
            this.textYjzh = new System.Windows.Forms.TextBox();
            this.textName = new System.Windows.Forms.TextBox();
            this.textPawd = new System.Windows.Forms.TextBox();
            this.textSite = new System.Windows.Forms.TextBox();
            this.check停用 = new System.Windows.Forms.CheckBox();
            this.check电子面单 = new System.Windows.Forms.CheckBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.btnPicture = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] labels = { "公司编码：", "公司名称：", "月结帐号：", "用户名称：", "用户密码：", "网点名称：" };
            TextBox[] boxes = { this.textCode, this.textKdgs, this.textYjzh, this.textName, this.textPawd, this.textSite };
            string[] names = { "textCode", "textKdgs", "textYjzh", "textName", "textPawd", "textSite" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(20, 23 + i * 35);
                label.Text = labels[i];
                this.Controls.Add(label);
                boxes[i].Location = new System.Drawing.Point(95, 20 + i * 35);
                boxes[i].Name = names[i];
                boxes[i].Size = new System.Drawing.Size(180, 21);
                this.Controls.Add(boxes[i]);
            }
            // 
            // check停用
            // 
            this.check停用.AutoSize = true;
            this.check停用.Location = new System.Drawing.Point(95, 230);
            this.check停用.Name = "check停用";
            this.check停用.Text = "停用";
            // 
            // check电子面单
            // 
            this.check电子面单.AutoSize = true;
            this.check电子面单.Location = new System.Drawing.Point(170, 230);
            this.check电子面单.Name = "check电子面单";
            this.check电子面单.Text = "电子面单";
            // 
            // pictureBox
            // 
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(300, 20);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(260, 190);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnPicture
            // 
            this.btnPicture.Location = new System.Drawing.Point(385, 225);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new System.Drawing.Size(90, 25);
            this.btnPicture.Text = "面单图片";
            this.btnPicture.Click += new System.EventHandler(this.btnPicture_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 275);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(350, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmKdgsInfo
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(580, 320);
            this.Controls.Add(this.check停用);
            this.Controls.Add(this.check电子面单);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btnPicture);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmKdgsInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "快递公司";
            this.Load += new System.EventHandler(this.FrmKdgsInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FrmKdgsInfo(DataRow row)
        {
            InitializeComponent();
            m_Row = row;
        }

        private void FrmKdgsInfo_Load(object sender, EventArgs e)
        {
            if (m_Row != null)
            {
                textCode.Text = m_Row["code"].ToString();
                textKdgs.Text = m_Row["kdgs"].ToString();
                textYjzh.Text = m_Row["yjzh"].ToString();
                textName.Text = m_Row["name"].ToString();
                textPawd.Text = m_Row["pawd"].ToString();
                textSite.Text = m_Row["site"].ToString();
                check停用.Checked = m_Row["flg"].ToString() == "0";
                check电子面单.Checked = m_Row["dzmd"].ToString() == "Y";
                // The stored picture is shown only when pic holds bytes; a database null leaves
                // the box blank.
                if (m_Row["pic"] is byte[])
                {
                    pictureBox.Image = Image.FromStream(new MemoryStream((byte[])m_Row["pic"]));
                }
            }
        }

        private void btnPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "图片文件|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_Picture = File.ReadAllBytes(dlg.FileName);
                pictureBox.Image = Image.FromStream(new MemoryStream(m_Picture));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (textKdgs.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入公司名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ArrayList sqls = new ArrayList();
            // @old is always supplied. The insert ignores it, while the update uses it to find the
            // row even when the name itself was edited.
            if (m_Row == null)
            {
                sqls.Add("insert into oa_express(code,kdgs,yjzh,name,pawd,site,flg,dzmd) values(@code,@kdgs,@yjzh,@name,@pawd,@site,@flg,@dzmd)");
            }
            else
            {
                // 快递公司以名称为键（删除和面单图片都按名称）
                sqls.Add("update oa_express set code=@code,kdgs=@kdgs,yjzh=@yjzh,name=@name,pawd=@pawd,site=@site,flg=@flg,dzmd=@dzmd where kdgs=@old");
            }
            List<SqlParameter[]> pars = new List<SqlParameter[]>();
            // A disabled courier is stored as flg '0', which FrmKddInfo leaves out of its courier
            // list. The password is kept untrimmed while the other text fields are trimmed.
            pars.Add(new SqlParameter[] {
                new SqlParameter("code", textCode.Text.Trim()), new SqlParameter("kdgs", textKdgs.Text.Trim()),
                new SqlParameter("yjzh", textYjzh.Text.Trim()), new SqlParameter("name", textName.Text.Trim()),
                new SqlParameter("pawd", textPawd.Text), new SqlParameter("site", textSite.Text.Trim()),
                new SqlParameter("flg", check停用.Checked ? "0" : "1"), new SqlParameter("dzmd", check电子面单.Checked ? "Y" : "N"),
                new SqlParameter("old", m_Row == null ? "" : m_Row["kdgs"].ToString()) });
            // Short-circuiting skips the picture call when the row statement fails. The call gets
            // the name just saved rather than the old one, so a renamed courier's picture follows
            // the new name.
            if (!DataBase.TranExecNonQuery(sqls, pars) || (m_Picture != null && !DataBase.ExecKdPicture(textKdgs.Text.Trim(), m_Picture)))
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
