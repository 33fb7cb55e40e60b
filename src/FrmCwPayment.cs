/*
 * Creates or edits one cw_payment record and the list of contracts it covers. For an edit, Load
 * fills every field from the row whose dtime equals the constructor's time argument; for a new
 * record the caller sets the public m_Khbh before the form loads, and Load fetches the display
 * names from xs_guest, kf_supply or oa_employ. btnAdd_Click pulls rows selected in the main form
 * into the list view, and the context menu with the hidden textBox1/textBox2 lets one amount cell
 * be edited in place. HtxxJe turns the list into both the stored htxx string and the column totals
 * shown in textSfje and textHkje. btnOk_Click commits any open cell edit, validates the choices
 * and amounts, then runs an update or insert and refreshes the main view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RentaRa
{
    public partial class FrmCwPayment : Form
    {
        /// <summary>
        /// Party key. For a new record the caller sets it before the form loads; for an edit, Load
        /// overwrites it from the stored row. btnOk_Click refuses to save while it is empty, and in
        /// insert mode its first character chooses the lookup table in Load.
        /// </summary>
        public string m_Khbh = "";
        /// <summary>
        /// dtime of the record being edited; empty means insert mode. It selects the row in Load
        /// and is the where key of the update in btnOk_Click.
        /// </summary>
        private string m_Time = "";
        /// <summary>
        /// List row whose amount cell is open in textBox1 or textBox2. Non-null means an edit is in
        /// progress; this also keeps the context menu from opening.
        /// </summary>
        private ListViewItem _EditItem = null;
        /// <summary>
        /// Client coordinates of the last click in the list view, used by the edit menu item to
        /// decide which column was clicked.
        /// </summary>
        private Point _Point = new Point(0, 0);

        /// <summary>
        /// FrmCwPayment
        /// </summary>
        /// <param name="time"></param>
        public FrmCwPayment(string time = "")
        {
            InitializeComponent();

            // The default empty string puts the form in insert mode.
            m_Time = time;

            // Setting an image list with 24-pixel-high images as SmallImageList makes each row at
            // least 24 pixels tall, so the 21-pixel edit boxes fit over a cell.
            ImageList image = new ImageList();
            image.ImageSize = new Size(1, 24);
            listView.SmallImageList = image;

            // A click on any cell selects the whole row, so SelectedItems[0] is the row the menu
            // actions work on.
            listView.FullRowSelect = true;
        }

        /// <summary>
        /// SqlText
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a single-quoted SQL literal;
            // for example a'b becomes a''b. Null becomes an empty string.
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// FrmCwPayment_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCwPayment_Load(object sender, EventArgs e)
        {
            // Edit mode: m_Time names an existing record. If several rows share that dtime, only
            // the first is shown.
            if (m_Time != "")
            {
                string sqlText = "select * from cw_payment where dtime='" + SqlText(m_Time) + "'";
                DataTable table = DataBase.GetDataTable(sqlText, "cw_payment");
                if (table != null && table.Rows.Count > 0)
                {
                    m_Khbh = table.Rows[0]["khbh"].ToString();
                    textKhmc.Text = table.Rows[0]["khmc"].ToString();
                    textYgxm.Text = table.Rows[0]["ygxm"].ToString();
                    // DateTime.Parse throws if sfrq is empty or is not a date.
                    dateSfrq.Value = DateTime.Parse(table.Rows[0]["sfrq"].ToString());

                    // flg "0" checks radio支付 and "1" checks radio收入. Any other value leaves both
                    // unchecked, and btnOk_Click then refuses to save.
                    if (table.Rows[0]["flg"].ToString() == "0")
                    {
                        radio支付.Checked = true;
                    }
                    else if (table.Rows[0]["flg"].ToString() == "1")
                    {
                        radio收入.Checked = true;
                    }

                    // sflx is compared with the same six labels that btnOk_Click writes. An
                    // unknown value leaves no type checked.
                    if (table.Rows[0]["sflx"].ToString() == "银行转账")
                    {
                        radio银行转账.Checked = true;
                    }
                    else if (table.Rows[0]["sflx"].ToString() == "现金无票")
                    {
                        radio现金无票.Checked = true;
                    }
                    else if (table.Rows[0]["sflx"].ToString() == "现金有票")
                    {
                        radio现金有票.Checked = true;
                    }
                    else if (table.Rows[0]["sflx"].ToString() == "支票汇票")
                    {
                        radio支票汇票.Checked = true;
                    }
                    else if (table.Rows[0]["sflx"].ToString() == "普通发票")
                    {
                        radio普通发票.Checked = true;
                    }
                    else if (table.Rows[0]["sflx"].ToString() == "增值税票")
                    {
                        radio增值税票.Checked = true;
                    }

                    textSfje.Text = table.Rows[0]["sfje"].ToString();
                    textHkje.Text = table.Rows[0]["hkje"].ToString();
                    textBzxx.Text = table.Rows[0]["bzxx"].ToString();

                    // htxx is a comma-separated list of pairs: a contract number, then its amounts
                    // as amount[_repayment][:note], as written by HtxxJe. For example,
                    // "A1,100_20:x,B2,50" gives rows A1|100|20|x and B2|50|(empty)|(empty).
                    if (table.Rows[0]["htxx"].ToString() != "")
                    {
                        listView.BeginUpdate();
                        listView.Items.Clear();

                        string[] _arry = table.Rows[0]["htxx"].ToString().Split(',');
                        for (int i = 0; i < _arry.Length; i++)
                        {
                            // Each odd index holds the amounts that belong to the contract number
                            // just before it. A trailing element with no partner is skipped.
                            if (i % 2 == 1)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = _arry[i - 1];

                                // With "_", the text before it is the amount. The repayment runs
                                // from after "_" up to ":", or to the end if there is no ":", and
                                // any text after ":" is the note.
                                if (_arry[i].Contains("_"))
                                {
                                    item.SubItems.Add(_arry[i].Substring(0, _arry[i].IndexOf('_')));

                                    if (_arry[i].Contains(":"))
                                    {
                                        int m_index = _arry[i].IndexOf('_') + 1;
                                        int n_index = _arry[i].IndexOf(':');

                                        item.SubItems.Add(_arry[i].Substring(m_index, n_index - m_index));
                                        item.SubItems.Add(_arry[i].Substring(n_index + 1));
                                    }
                                    else
                                    {
                                        item.SubItems.Add(_arry[i].Substring(_arry[i].IndexOf('_') + 1));
                                        item.SubItems.Add("");
                                    }
                                }
                                else if (_arry[i].Contains(":"))
                                {
                                    // With only ":", the row has an amount and a note and an empty
                                    // repayment cell.
                                    item.SubItems.Add(_arry[i].Substring(0, _arry[i].IndexOf(':')));
                                    item.SubItems.Add("");
                                    item.SubItems.Add(_arry[i].Substring(_arry[i].IndexOf(':') + 1));
                                }
                                else
                                {
                                    // Each branch adds exactly three subitems, so every row has
                                    // the four cells that other methods index as SubItems[1] to
                                    // SubItems[3].
                                    item.SubItems.Add(_arry[i]);
                                    item.SubItems.Add("");
                                    item.SubItems.Add("");
                                }

                                listView.Items.Add(item);
                            }
                        }

                        listView.EndUpdate();
                    }

                    // Only the user stored in xdxm, the last saver, sees OK and Cancel. For any
                    // other user both buttons are hidden, so btnOk_Click cannot be reached by a
                    // click.
                    if (table.Rows[0]["xdxm"].ToString() == App.m_UserName)
                    {
                        btnOk.Visible = true;
                        btnCancel.Visible = true;
                    }
                    else
                    {
                        btnOk.Visible = false;
                        btnCancel.Visible = false;
                    }

                    // Returns after a successful load. If no row matches, the method ends with the
                    // fields empty.
                    return;
                }
            }
            else if (m_Khbh != "")
            {
                // Insert mode: the first character of m_Khbh picks the table. "1" means xs_guest
                // and "0" means kf_supply, both keyed by khbh; anything else is looked up in
                // oa_employ by ygbh. The else-if guarantees m_Khbh is not empty, so Substring(0,
                // 1) is in range.
                if (m_Khbh.Substring(0, 1) == "1")
                {
                    string sqlText = "select * from xs_guest where khbh='" + SqlText(m_Khbh) + "'";
                    DataTable table = DataBase.GetDataTable(sqlText, "xs_guest");
                    if (table != null && table.Rows.Count > 0)
                    {
                        textKhmc.Text = table.Rows[0]["khmc"].ToString();
                        textYgxm.Text = table.Rows[0]["ygxm"].ToString();
                        return;
                    }
                }
                else if (m_Khbh.Substring(0, 1) == "0")
                {
                    string sqlText = "select * from kf_supply where khbh='" + SqlText(m_Khbh) + "'";
                    DataTable table = DataBase.GetDataTable(sqlText, "kf_supply");
                    if (table != null && table.Rows.Count > 0)
                    {
                        textKhmc.Text = table.Rows[0]["khmc"].ToString();
                        textYgxm.Text = table.Rows[0]["ygxm"].ToString();
                        return;
                    }
                }
                else
                {
                    string sqlText = "select * from oa_employ where ygbh='" + SqlText(m_Khbh) + "'";
                    DataTable table = DataBase.GetDataTable(sqlText, "oa_employ");
                    if (table != null && table.Rows.Count > 0)
                    {
                        // For an oa_employ match there is no company name, so only the employee
                        // name is filled.
                        textKhmc.Text = "";
                        textYgxm.Text = table.Rows[0]["ygxm"].ToString();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// BtnAdd
        /// </summary>
        public void BtnAdd()
        {
            // Public way to run the add logic without a click. btnAdd_Click does not read sender
            // or e, so passing nulls is fine.
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// listView_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the current cursor position. A click on blank space returns no item and
            // clears the selection.
            Point p = listView.PointToClient(Cursor.Position);
            ListViewItem item = listView.HitTest(p).Item;
            if (item != null)
            {
                item.Selected = true;
            }
            else
            {
                listView.SelectedItems.Clear();
            }

            // A click on another row or on blank space commits an open editor: its text goes into
            // the cell, the box is hidden and the matching total is recomputed. A click on the row
            // being edited leaves the editor open.
            if (_EditItem != null && _EditItem != item)
            {
                if (textBox1.Visible == true)
                {
                    _EditItem.SubItems[1].Text = textBox1.Text;
                    textBox1.Visible = false;

                    textSfje.Text = HtxxJe(1);
                }
                if (textBox2.Visible == true)
                {
                    _EditItem.SubItems[2].Text = textBox2.Text;
                    textBox2.Visible = false;

                    textHkje.Text = HtxxJe(2);
                }

                // Clearing the edit row lets the next right-click show the context menu again.
                _EditItem = null;
            }
        }

        /// <summary>
        /// listView_MouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Stored so that 修改ToolStripMenuItem_Click can tell which column was right-clicked.
            _Point.X = e.X;
            _Point.Y = e.Y;

            if (e.Button == MouseButtons.Right)
            {
                // While a cell is being edited, a right-click shows no menu.
                if (_EditItem == null)
                {
                    contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// 修改ToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // The edit row is set before the column test; if no editable column was hit, the
                // else branch clears it again.
                _EditItem = listView.SelectedItems[0];

                // Column boundaries in pixels, with x measured from the list's left edge. With the
                // designer widths of 100, column 1 covers x 101 to 199 and column 2 covers 201 to
                // 299. Because the comparisons are strict, a click exactly on a boundary, or in
                // column 0 or 3, opens no editor.
                int _width1 = listView.Columns[0].Width;
                int _width2 = listView.Columns[0].Width + listView.Columns[1].Width;
                int _width3 = listView.Columns[0].Width + listView.Columns[1].Width + listView.Columns[2].Width;

                if (_Point.X > _width1 && _Point.X < _width2)
                {
                    // Subitem bounds are relative to the list view. Adding its Left and Top moves
                    // them into form coordinates, since the edit box is a child of the form, and
                    // the width is widened to the whole column.
                    Rectangle rect = listView.SelectedItems[0].SubItems[1].Bounds;
                    rect.X += listView.Left + 2;
                    rect.Y += listView.Top + 4;
                    rect.Width = listView.Columns[1].Width;
                    textBox1.Bounds = rect;
                    textBox1.Text = listView.SelectedItems[0].SubItems[1].Text;
                    textBox1.Visible = true;
                    // listView was added to the form's Controls before textBox1, so it sits above
                    // it in z-order; BringToFront is needed for the box to be drawn over the list.
                    textBox1.BringToFront();
                    textBox1.Focus();
                }
                else if (_Point.X > _width2 && _Point.X < _width3)
                {
                    // Same overlay for the repayment column, using textBox2, which MouseDown and
                    // btnOk_Click write back into SubItems[2].
                    Rectangle rect = listView.SelectedItems[0].SubItems[2].Bounds;
                    rect.X += listView.Left + 2;
                    rect.Y += listView.Top + 4;
                    rect.Width = listView.Columns[2].Width;
                    textBox2.Bounds = rect;
                    textBox2.Text = listView.SelectedItems[0].SubItems[2].Text;
                    textBox2.Visible = true;
                    textBox2.BringToFront();
                    textBox2.Focus();
                }
                else
                {
                    // The click hit no editable column, so edit mode is not entered.
                    _EditItem = null;
                }
            }
        }

        /// <summary>
        /// 删除ToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // Removes the selected row, then recomputes both totals. If the list becomes
                // empty, HtxxJe returns "" and both amount boxes are cleared.
                listView.Items.RemoveAt(listView.SelectedItems[0].Index);

                textSfje.Text = HtxxJe(1);
                textHkje.Text = HtxxJe(2);
            }
        }

        /// <summary>
        /// textSfje_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textSfje_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, backspace and one '.': a '.' is swallowed when the text already has
            // one, and any other key, including '-', is swallowed. For example, typing '.' after
            // "12.5" does nothing.
            e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = ((TextBox)sender).Text.Contains(".");
            }
        }

        /// <summary>
        /// textHkje_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textHkje_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit, backspace and single-dot filter, applied to the repayment total.
            e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = ((TextBox)sender).Text.Contains(".");
            }
        }

        /// <summary>
        /// textBox1_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the in-place amount editor, so typed cell values stay positive
            // decimals.
            e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = ((TextBox)sender).Text.Contains(".");
            }
        }

        /// <summary>
        /// textBox2_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter for the in-place repayment editor.
            e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = ((TextBox)sender).Text.Contains(".");
            }
        }

        /// <summary>
        /// btnAdd_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Rows currently selected in the main form's "SalePact" view. Each one is checked
            // against every row already in the list before it is added.
            List<DataRow> list = App.m_MainForm.GetSelectedRows("SalePact");
            foreach (DataRow item in list)
            {
                foreach (ListViewItem _items in listView.Items)
                {
                    // A duplicate contract number ends the whole method. Rows already added in
                    // this call stay, and the totals are not recomputed.
                    if (_items.SubItems[0].Text == item["htbh"].ToString())
                    {
                        MessageBox.Show(this, "合同编号[" + item["htbh"].ToString() + "]已存在",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else if (_items.SubItems[3].Text.Contains("采购合同"))
                    {
                        // A list that already holds a 采购合同 row refuses sale contracts; the
                        // purchase loop below blocks the opposite mix.
                        MessageBox.Show(this, "禁止将销售合同加入采购合同列表", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                ListViewItem lvi = new ListViewItem();
                lvi.Text = item["htbh"].ToString();

                // For 退货 contracts a "-" is prefixed to the amounts that are not empty, so HtxxJe
                // subtracts them from the totals.
                if (item["htlx"].ToString() == "退货")
                {
                    lvi.SubItems.Add((item["htje"].ToString() != "" ? "-" : "") + item["htje"].ToString());
                    lvi.SubItems.Add((item["zkje"].ToString() != "" ? "-" : "") + item["zkje"].ToString());
                }
                else
                {
                    lvi.SubItems.Add(item["htje"].ToString());
                    lvi.SubItems.Add(item["zkje"].ToString());
                }

                // Column 3 is tagged "销售合同（htlx)". The mixing checks here and in btnOk_Click find
                // the contract kind with Contains on this text.
                lvi.SubItems.Add("销售合同（" + item["htlx"].ToString() + ")");

                // Both counts match any cw_payment row whose htxx holds this contract number as a
                // whole entry, first or after a comma. count1 covers the two invoice types and
                // count2 the four money-movement types.
                string sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(item["htbh"].ToString()) + ",%' or htxx like '%," + SqlText(item["htbh"].ToString()) + ",%') " +
                    "and sflx in ('普通发票','增值税票')";
                // ExecScalar's count is converted to int; the two counts decide the row color
                // below.
                int count1 = Convert.ToInt32(DataBase.ExecScalar(sqlText));
                sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(item["htbh"].ToString()) + ",%' or htxx like '%," + SqlText(item["htbh"].ToString()) + ",%') " +
                    "and sflx in ('银行转账','现金无票','现金有票','支票汇票')";
                int count2 = Convert.ToInt32(DataBase.ExecScalar(sqlText));

                // Blue marks a contract that has both invoice and money records, DarkOrange
                // invoice only, and LimeGreen money only. With no records the default color stays.
                // DarkOrange matches the text color of the two invoice radio buttons.
                if (count1 > 0 && count2 > 0)
                {
                    lvi.ForeColor = Color.Blue;
                }
                else if (count1 > 0)
                {
                    lvi.ForeColor = Color.DarkOrange;
                }
                else if (count2 > 0)
                {
                    lvi.ForeColor = Color.LimeGreen;
                }

                listView.Items.Add(lvi);
            }

            // Purchase contracts come from the main form's "BuyPact" selection. Their amount is
            // syje and their repayment cell is left empty.
            list = App.m_MainForm.GetSelectedRows("BuyPact");
            foreach (DataRow item in list)
            {
                foreach (ListViewItem _items in listView.Items)
                {
                    if (_items.SubItems[0].Text == item["htbh"].ToString())
                    {
                        MessageBox.Show(this, "合同编号[" + item["htbh"].ToString() + "]已存在",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    else if (_items.SubItems[3].Text.Contains("销售合同"))
                    {
                        // Reverse of the sale-side check: a list holding a 销售合同 row refuses
                        // purchase contracts.
                        MessageBox.Show(this, "禁止将采购合同加入销售合同列表", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                ListViewItem lvi = new ListViewItem();
                lvi.Text = item["htbh"].ToString();

                if (item["htlx"].ToString() == "退货")
                {
                    // Unlike sale returns, the "-" is added here without checking whether syje is
                    // empty.
                    lvi.SubItems.Add("-" + item["syje"].ToString());
                }
                else
                {
                    lvi.SubItems.Add(item["syje"].ToString());
                }

                lvi.SubItems.Add("");
                lvi.SubItems.Add("采购合同（" + item["htlx"].ToString() + ")");

                string sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(item["htbh"].ToString()) + ",%' or htxx like '%," + SqlText(item["htbh"].ToString()) + ",%') " +
                    "and sflx in ('普通发票','增值税票')";
                int count1 = Convert.ToInt32(DataBase.ExecScalar(sqlText));
                sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(item["htbh"].ToString()) + ",%' or htxx like '%," + SqlText(item["htbh"].ToString()) + ",%') " +
                    "and sflx in ('银行转账','现金无票','现金有票','支票汇票')";
                int count2 = Convert.ToInt32(DataBase.ExecScalar(sqlText));

                if (count1 > 0 && count2 > 0)
                {
                    lvi.ForeColor = Color.Blue;
                }
                else if (count1 > 0)
                {
                    lvi.ForeColor = Color.DarkOrange;
                }
                else if (count2 > 0)
                {
                    lvi.ForeColor = Color.LimeGreen;
                }

                listView.Items.Add(lvi);
            }

            // Selected "Payment" rows copy an existing record's contract list. Each one with a
            // non-empty htxx clears the whole list first, including contracts added above in this
            // call, so only the last such payment's contracts remain.
            list = App.m_MainForm.GetSelectedRows("Payment");
            foreach (DataRow item in list)
            {
                if (item["htxx"].ToString() != "")
                {
                    listView.Items.Clear();

                    // Same pair decoding as in FrmCwPayment_Load, plus the same coloring queries
                    // keyed on the decoded contract number.
                    string[] _arry = item["htxx"].ToString().Split(',');
                    for (int x = 0; x < _arry.Length; x++)
                    {
                        if (x % 2 == 1)
                        {
                            ListViewItem lvi = new ListViewItem();
                            lvi.Text = _arry[x - 1];

                            if (_arry[x].Contains("_"))
                            {
                                lvi.SubItems.Add(_arry[x].Substring(0, _arry[x].IndexOf('_')));

                                if (_arry[x].Contains(":"))
                                {
                                    int m_index = _arry[x].IndexOf('_') + 1;
                                    int n_index = _arry[x].IndexOf(':');

                                    lvi.SubItems.Add(_arry[x].Substring(m_index, n_index - m_index));
                                    lvi.SubItems.Add(_arry[x].Substring(n_index + 1));
                                }
                                else
                                {
                                    lvi.SubItems.Add(_arry[x].Substring(_arry[x].IndexOf('_') + 1));
                                    lvi.SubItems.Add("");
                                }
                            }
                            else if (_arry[x].Contains(":"))
                            {
                                lvi.SubItems.Add(_arry[x].Substring(0, _arry[x].IndexOf(':')));
                                lvi.SubItems.Add("");
                                lvi.SubItems.Add(_arry[x].Substring(_arry[x].IndexOf(':') + 1));
                            }
                            else
                            {
                                lvi.SubItems.Add(_arry[x]);
                                lvi.SubItems.Add("");
                                lvi.SubItems.Add("");
                            }

                            string sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(lvi.Text) + ",%' or htxx like '%," + SqlText(lvi.Text) + ",%') " +
                                "and sflx in ('普通发票','增值税票')";
                            int count1 = Convert.ToInt32(DataBase.ExecScalar(sqlText));
                            sqlText = "select count(*) from cw_payment where (htxx like '" + SqlText(lvi.Text) + ",%' or htxx like '%," + SqlText(lvi.Text) + ",%') " +
                                "and sflx in ('银行转账','现金无票','现金有票','支票汇票')";
                            int count2 = Convert.ToInt32(DataBase.ExecScalar(sqlText));

                            if (count1 > 0 && count2 > 0)
                            {
                                lvi.ForeColor = Color.Blue;
                            }
                            else if (count1 > 0)
                            {
                                lvi.ForeColor = Color.DarkOrange;
                            }
                            else if (count2 > 0)
                            {
                                lvi.ForeColor = Color.LimeGreen;
                            }

                            listView.Items.Add(lvi);
                        }
                    }
                }
            }

            // Both totals are recomputed from every row now in the list.
            textSfje.Text = HtxxJe(1);
            textHkje.Text = HtxxJe(2);
        }

        /// <summary>
        /// HtxxJe
        /// </summary>
        /// <param name="flg"></param>
        /// <returns></returns>
        private string HtxxJe(int flg)
        {
            // flg 0 returns the serialized htxx string, flg 1 the sum of column 1 and flg 2 the
            // sum of column 2, each formatted with two decimals. An empty list or any other flg
            // gives "". Example: rows A1|100|20|(empty) and B2|-30|(empty)|x give
            // "A1,100_20,B2,-30:x", "70.00" and "20.00".
            if (listView.Items.Count > 0)
            {
                double d1 = 0, d2 = 0;
                string _htxx = "";

                foreach (ListViewItem item in listView.Items)
                {
                    if (item.SubItems[1].Text != "")
                    {
                        d1 += Convert.ToDouble(item.SubItems[1].Text);
                    }
                    if (item.SubItems[2].Text != "")
                    {
                        d2 += Convert.ToDouble(item.SubItems[2].Text);
                    }

                    // The first row is written without a leading comma, and later rows add
                    // ",number,amount". The "_repayment" and ":note" parts are added only when
                    // those cells are not empty, which is the format the decoders in Load and
                    // btnAdd_Click expect.
                    if (_htxx == "")
                    {
                        _htxx = item.SubItems[0].Text + "," + item.SubItems[1].Text;
                        if (item.SubItems[2].Text != "")
                        {
                            _htxx = _htxx + "_" + item.SubItems[2].Text;
                        }
                        if (item.SubItems[3].Text != "")
                        {
                            _htxx = _htxx + ":" + item.SubItems[3].Text;
                        }
                    }
                    else
                    {
                        _htxx = _htxx + "," + item.SubItems[0].Text + "," + item.SubItems[1].Text;
                        if (item.SubItems[2].Text != "")
                        {
                            _htxx = _htxx + "_" + item.SubItems[2].Text;
                        }
                        if (item.SubItems[3].Text != "")
                        {
                            _htxx = _htxx + ":" + item.SubItems[3].Text;
                        }
                    }
                }

                // The string and both sums are built on every call, whichever flg is asked for.
                if (flg == 0)
                {
                    return _htxx;
                }
                else if (flg == 1)
                {
                    return d1.ToString("f2");
                }
                else if (flg == 2)
                {
                    return d2.ToString("f2");
                }
            }

            return "";
        }

        /// <summary>
        /// btnOk_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // An open cell editor is written back first, as a click elsewhere in the list does.
            if (_EditItem != null)
            {
                if (textBox1.Visible == true)
                {
                    _EditItem.SubItems[1].Text = textBox1.Text;
                    textBox1.Visible = false;

                    textSfje.Text = HtxxJe(1);
                }
                if (textBox2.Visible == true)
                {
                    _EditItem.SubItems[2].Text = textBox2.Text;
                    textBox2.Visible = false;

                    textHkje.Text = HtxxJe(2);
                }

                _EditItem = null;
            }

            // m_Khbh is set only by the caller or by a successful edit-mode load, so an empty key
            // means no party.
            if (m_Khbh == "")
            {
                MessageBox.Show(this, "公司信息错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // radio收入 and radio支付 sit directly on the form, not in groupBox1, so they form their
            // own exclusive pair, separate from the six types in the group box.
            if (!radio收入.Checked && !radio支付.Checked)
            {
                MessageBox.Show(this, "请选择收入或支付", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!radio支票汇票.Checked && !radio增值税票.Checked && !radio普通发票.Checked &&
                !radio现金无票.Checked && !radio现金有票.Checked && !radio银行转账.Checked)
            {
                MessageBox.Show(this, "请选择收付类型", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A collection amount is always required; the match against the list applies only when
            // the list has rows.
            if (textSfje.Text == "")
            {
                MessageBox.Show(this, "请输入收付金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (listView.Items.Count > 0)
            {
                // Compares the two-decimal text of the list total with the typed total parsed the
                // same way; for example, "70" becomes "70.00" and matches a list total of 70. An
                // empty repayment box always prompts, because HtxxJe(2) returns at least "0.00"
                // for a non-empty list.
                if (textSfje.Text == "" || HtxxJe(1) != Convert.ToDouble(textSfje.Text).ToString("f2"))
                {
                    DialogResult result = MessageBox.Show(this, "收付金额与列表中的不一致，要继续吗?", "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }

                if (textHkje.Text == "" || HtxxJe(2) != Convert.ToDouble(textHkje.Text).ToString("f2"))
                {
                    DialogResult result = MessageBox.Show(this, "回款金额与列表中的不一致，要继续吗?", "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }

                // For the four money types, 收入 may not include 采购合同 rows, and 支付 may include 销售合同
                // rows only when the repayment total is at least 0.01.
                if (radio支票汇票.Checked || radio现金无票.Checked || radio现金有票.Checked || radio银行转账.Checked)
                {
                    if (radio收入.Checked)
                    {
                        foreach (ListViewItem item in listView.Items)
                        {
                            if (item.SubItems[3].Text.Contains("采购合同"))
                            {
                                MessageBox.Show(this, "采购合同无需收款", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                    else if (radio支付.Checked)
                    {
                        foreach (ListViewItem item in listView.Items)
                        {
                            if (item.SubItems[3].Text.Contains("销售合同"))
                            {
                                if (textHkje.Text == "" || Convert.ToDouble(textHkje.Text) < 0.01)
                                {
                                    MessageBox.Show(this, "销售合同无需付款", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (radio增值税票.Checked || radio普通发票.Checked)
                {
                    // For the two invoice types the rule is reversed: 收入 rejects sale contracts
                    // and 支付 rejects purchase contracts.
                    if (radio收入.Checked)
                    {
                        foreach (ListViewItem item in listView.Items)
                        {
                            if (item.SubItems[3].Text.Contains("销售合同"))
                            {
                                MessageBox.Show(this, "销售合同无需收发票", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                    else if (radio支付.Checked)
                    {
                        foreach (ListViewItem item in listView.Items)
                        {
                            if (item.SubItems[3].Text.Contains("采购合同"))
                            {
                                MessageBox.Show(this, "采购合同无需开发票", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }
            }

            StringBuilder builder = new StringBuilder();
            // Edit mode updates the row found by the old dtime and stamps a new dtime with the
            // current time. khbh, khmc and ygxm are not changed.
            if (m_Time != "")
            {
                builder.Append("update cw_payment set ");
                // sfrq is stored as yyyy-MM-dd text.
                builder.Append("sfrq='" + dateSfrq.Value.ToString("yyyy-MM-dd") + "',");

                if (radio收入.Checked)
                {
                    builder.Append("flg='1',");
                }
                else if (radio支付.Checked)
                {
                    builder.Append("flg='0',");
                }

                if (radio支票汇票.Checked)
                {
                    builder.Append("sflx='支票汇票',");
                }
                else if (radio增值税票.Checked)
                {
                    builder.Append("sflx='增值税票',");
                }
                else if (radio普通发票.Checked)
                {
                    builder.Append("sflx='普通发票',");
                }
                else if (radio现金无票.Checked)
                {
                    builder.Append("sflx='现金无票',");
                }
                else if (radio现金有票.Checked)
                {
                    builder.Append("sflx='现金有票',");
                }
                else if (radio银行转账.Checked)
                {
                    builder.Append("sflx='银行转账',");
                }

                // xdxm becomes the current user, who from then on is the only user Load shows the
                // save buttons to.
                builder.Append("xdxm='" + SqlText(App.m_UserName) + "',");
                builder.Append("htxx='" + SqlText(HtxxJe(0)) + "',");
                builder.Append("sfje='" + SqlText(textSfje.Text) + "',");
                builder.Append("hkje='" + SqlText(textHkje.Text) + "',");
                builder.Append("bzxx='" + SqlText(textBzxx.Text) + "',");
                builder.Append("dtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                builder.Append("where dtime='" + SqlText(m_Time) + "'");
            }
            else
            {
                // Column order in the insert must match the order of the appended values, with flg
                // last.
                builder.Append("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) ");
                builder.Append("values(");
                builder.Append("'" + SqlText(m_Khbh) + "',");
                builder.Append("'" + SqlText(textKhmc.Text) + "',");
                builder.Append("'" + SqlText(textYgxm.Text) + "',");
                builder.Append("'" + SqlText(App.m_UserName) + "',");
                builder.Append("'" + SqlText(HtxxJe(0)) + "',");
                builder.Append("'" + dateSfrq.Value.ToString("yyyy-MM-dd") + "',");
                builder.Append("'" + SqlText(textSfje.Text) + "',");
                builder.Append("'" + SqlText(textHkje.Text) + "',");

                if (radio支票汇票.Checked)
                {
                    builder.Append("'支票汇票',");
                }
                else if (radio增值税票.Checked)
                {
                    builder.Append("'增值税票',");
                }
                else if (radio普通发票.Checked)
                {
                    builder.Append("'普通发票',");
                }
                else if (radio现金无票.Checked)
                {
                    builder.Append("'现金无票',");
                }
                else if (radio现金有票.Checked)
                {
                    builder.Append("'现金有票',");
                }
                else if (radio银行转账.Checked)
                {
                    builder.Append("'银行转账',");
                }

                builder.Append("'" + SqlText(textBzxx.Text) + "',");
                builder.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                if (radio收入.Checked)
                {
                    builder.Append("'1'");
                }
                else if (radio支付.Checked)
                {
                    builder.Append("'0'");
                }
                builder.Append(")");
            }

            // On success the form closes with OK and the main view is refreshed afterwards. On
            // failure a message is shown and the form stays open with its input intact.
            if (DataBase.ExecNonQuery(builder.ToString()) == true)
            {
                DialogResult = DialogResult.OK;
                Close();

                App.m_MainForm.RefreshMainView();
            }
            else
            {
                MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; an open cell edit is simply discarded.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
