/*
 * Dialog that creates or edits one kf_goods row. On load both combo boxes are filled from oa_sys,
 * and if the code passed to the constructor already exists, the row is loaded and the code box is
 * locked. btnOk_Click reads that lock to choose between an update and an insert. Each text value
 * goes into the SQL through SqlText. On success the dialog closes with OK and asks the main form
 * to refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RentaRa {
    public partial class FrmGoodInfo : Form {
        /// <summary>
        /// Taken from the constructor, replaced by the stored clid when an existing row is loaded,
        /// and written only by the insert.
        /// </summary>
        private int m_Clid;

        public FrmGoodInfo(int clid=0,string gdbh="") {
            InitializeComponent();
            m_Clid = clid;
            textGdbh.Text = gdbh;
        }

        /// <summary>
        /// Doubling single quotes keeps a value inside its quoted SQL literal: a'b becomes a''b.
        /// Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FrmGoodInfo_Load(object sender, EventArgs e) {

            // The two underscores each match one character, so only four-character codes starting
            // with 11 are listed. The cssz column serves as both the displayed text and the value.
            string strSql="select * from oa_sys where csbh like '11__' order by csbh";
            DataSet ds = DataBase.GetDataSet(strSql, "oa_sys");
            if (ds != null) {
                combGddw.DataSource = ds.Tables["oa_sys"].DefaultView;
                combGddw.DisplayMember = "cssz";
                combGddw.ValueMember = "cssz";
                // Leaving the unit unselected makes btnOk_Click require the user to choose one.
                combGddw.SelectedIndex = -1;
            }
            strSql = "select * from oa_sys where csbh like '12__' order by csbh";
            ds = DataBase.GetDataSet(strSql, "oa_sys");
            if (ds != null) {
                combStore.DataSource = ds.Tables["oa_sys"].DefaultView;
                combStore.DisplayMember = "cssz";
                combStore.ValueMember = "cssz";
                combStore.SelectedIndex = -1;
            }
            // The combos are bound first so the SelectedValue assignments below can match their
            // items. A code that is not found leaves the box editable, so the save becomes an
            // insert.
            if(textGdbh.Text!="") {
                strSql = "select * from kf_goods where gdbh='" + SqlText(textGdbh.Text) + "'";
                DataTable dt = DataBase.GetDataTable(strSql, "kf_goods");
                if (dt != null) {
                    if (dt.Rows.Count > 0) {
                        // ReadOnly serves as the edit-mode flag that btnOk_Click tests.
                        textGdbh.ReadOnly = true;
                        m_Clid = Convert.ToInt32(dt.Rows[0]["clid"]);
                        textGdmc.Text = dt.Rows[0]["gdmc"].ToString();
                        textGdxh.Text = dt.Rows[0]["gdxh"].ToString();
                        textAlert.Text = dt.Rows[0]["alert"].ToString();
                        textGdxx.Text = dt.Rows[0]["gdxx"].ToString();
                        combGddw.SelectedValue = dt.Rows[0]["gddw"].ToString();
                        combStore.SelectedValue = dt.Rows[0]["store"].ToString();
                    }
                }
            }
        }

        private void textGdbh_Validated(object sender, EventArgs e) {
            // Runs when focus leaves the box, so a typed "ab12cd" is stored as "AB12CD".
            textGdbh.Text = textGdbh.Text.ToUpper();
        }

        private void textGdbh_KeyPress(object sender, KeyPressEventArgs e) {

            // Lets through digits and ASCII letters, plus backspace, '_' and '-'.
            e.Handled = !(
                            (e.KeyChar >= '0' && e.KeyChar <= '9') ||
                            (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                            (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                         );
            // Every other key, including space and non-ASCII letters, is swallowed.
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == '_' || e.KeyChar == '-') {
                e.Handled = false;
            }
        }

        private void textAlert_KeyPress(object sender, KeyPressEventArgs e) {

            // Typed input is limited to digits and backspace, but the box can still be left empty.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9'));
            if (e.KeyChar == (char)Keys.Back) {
                e.Handled = false;
            }
        }



        private void btnOk_Click(object sender, EventArgs e) {

            if (textGdbh.Text == "") {
                MessageBox.Show(this, "请输入货物编号","提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Together with MaxLength 10 set in the designer, this limits codes to 6–10
            // characters.
            if (textGdbh.Text.Length < 6) {
                MessageBox.Show(this, "货物编号至少6个字符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (textGdmc.Text.Trim() == "") {
                MessageBox.Show(this, "请输入货物名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The unit is required, while the storage location is optional.
            if (combGddw.SelectedIndex < 0) {
                MessageBox.Show(this, "请选择货物单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            StringBuilder sb = new StringBuilder();

            // The update matches rows on gdbh and leaves the code and gdsl unchanged.
            if (textGdbh.ReadOnly) {
                sb.Append("update kf_goods set ");
                sb.Append("gdmc='" + SqlText(textGdmc.Text.Trim()) + "',");
                sb.Append("gdxh='" + SqlText(textGdxh.Text.Trim()) + "',");
                sb.Append("alert='" + SqlText(textAlert.Text) + "',");
                sb.Append("gddw='" + SqlText(combGddw.SelectedValue.ToString()) + "',");
                if (combStore.SelectedIndex >= 0) {
                    sb.Append("store='" + SqlText(combStore.SelectedValue.ToString()) + "',");
                } else {
                    sb.Append("store='',");
                }
                sb.Append("gdxx='" + SqlText(textGdxx.Text.Trim()) + "' ");
                sb.Append("where gdbh='"+SqlText(textGdbh.Text)+"'");

            } else {
                // Refuses a duplicate code before inserting.
                string strSql = "select count(*) from kf_goods where gdbh='"+SqlText(textGdbh.Text)+"'";
                if (Convert.ToInt32(DataBase.ExecScalar(strSql)) > 0) {
                    MessageBox.Show(this, "货物编号[" + textGdbh.Text + "]已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                sb.Append("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gdxx,alert,store,clid) ");
                sb.Append("values(");
                sb.Append("'" + SqlText(textGdbh.Text) + "',");
                sb.Append("'" + SqlText(textGdmc.Text.Trim()) + "',");
                sb.Append("'" + SqlText(textGdxh.Text.Trim()) + "',");
                sb.Append("'" + SqlText(combGddw.SelectedValue.ToString()) + "',");
                // A new item starts with a quantity (gdsl) of 0.
                sb.Append("0,");
                sb.Append("'" + SqlText(textGdxx.Text) + "',");
                sb.Append("'" + SqlText(textAlert.Text) + "',");
                if (combStore.SelectedIndex >= 0) {
                    sb.Append("'" + SqlText(combStore.SelectedValue.ToString()) + "',");
                } else {
                    sb.Append("'',");
                }
                // This value is appended as a bare number and is 0 when the constructor got no
                // clid.
                sb.Append(m_Clid);
                sb.Append(")");
            }
            // If this fails, the message is shown and the dialog stays open so the user can retry.
            if (DataBase.ExecNonQuery(sb.ToString()) == true) {
                DialogResult = DialogResult.OK;
                Close();
                App.m_MainForm.RefreshMainView();
            } else {
                MessageBox.Show(this, "数据库操作失败","提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Closing with Cancel writes nothing to the database.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
