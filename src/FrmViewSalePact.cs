/*
 * Shows one contract as a read-only form. The constructor stores the contract number in textHtbh,
 * and Load uses it to read the header row from xs_sales into the radio buttons, text boxes and
 * date picker, then calls LoadDataToGridView to fill the grid from xs_salesmx. Both queries read
 * textHtbh.Text, so it has to be set before Load runs. An empty number leaves the whole form
 * blank.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace RentaRa
{
    public partial class FrmViewSalePact : Form
    {
        public FrmViewSalePact(string htbh = "")
        {
            InitializeComponent();
            textHtbh.Text = htbh;
            dataGridView.ReadOnly = true;
            dataGridView.MultiSelect = false;
            // This replaces the designer's FullRowSelect, so clicks select single cells.
            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

        private void FrmViewSalePact_Load(object sender, EventArgs e)
        {
            if (textHtbh.Text != "")
            {
                // Single quotes are doubled to keep the number inside the SQL literal, e.g. A'1
                // becomes 'A''1'.
                string sql = "select * from xs_sales where htbh='" + textHtbh.Text.Replace("'", "''") + "'";
                DataTable dt = DataBase.GetDataTable(sql, "xs_sales");
                // If nothing is found, the form stays blank and the grid is never loaded. When
                // several rows match, only the first is used.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Matching is exact. An htlx value outside these six leaves every
                    // contract-type button unchecked, since the designer checks none of them.
                    if (dt.Rows[0]["htlx"].ToString() == "销售")
                    {
                        //切换合同类型
                        radio销售.Checked = true;
                    }
                    else if (dt.Rows[0]["htlx"].ToString() == "试用")
                    {
                        radio试用.Checked = true;
                    }
                    else if (dt.Rows[0]["htlx"].ToString() == "换货")
                    {
                        radio换货.Checked = true;
                    }
                    else if (dt.Rows[0]["htlx"].ToString() == "改装")
                    {
                        radio改装.Checked = true;
                    }
                    else if (dt.Rows[0]["htlx"].ToString() == "维修")
                    {
                        radio维修.Checked = true;
                    }
                    else if (dt.Rows[0]["htlx"].ToString() == "退货")
                    {
                        radio退货.Checked = true;
                    }
                    textKhmc.Text = dt.Rows[0]["khmc"].ToString();
                    textJhqx.Text = dt.Rows[0]["jhqx"].ToString();
                    textBzxx.Text = dt.Rows[0]["bzxx"].ToString();
                    // A DBNull or empty htrq leaves the picker as it is.
                    if (dt.Rows[0]["htrq"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture and throws FormatException on
                        // text it cannot read.
                        dateHtrq.Value = DateTime.Parse(dt.Rows[0]["htrq"].ToString());
                    }
                    // For any other oem value, 品牌 stays checked, as it is checked by default in
                    // the designer.
                    if (dt.Rows[0]["oem"].ToString() == "品牌")
                    {
                        radio品牌.Checked = true;
                    }
                    else if (dt.Rows[0]["oem"].ToString() == "中性")
                    {
                        radio中性.Checked = true;
                    }
                    // Line items are loaded only after a header row has been found.
                    LoadDataToGridView();
                }
            }
        }

        private void LoadDataToGridView()
        {
            if (textHtbh.Text != "")
            {
                string sql = "select * from xs_salesmx where htbh='" + textHtbh.Text.Replace("'", "''") + "'";
                DataTable dt = DataBase.GetDataTable(sql, "xs_salesmx");
                if (dt != null)
                {
                    Boolean bShowChrq = false;
                    // Clearing first means a repeated call replaces the rows rather than adding to
                    // them.
                    dataGridView.Rows.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        int index = dataGridView.Rows.Add();
                        // Each grid row keeps its source DataRow in Tag.
                        dataGridView.Rows[index].Tag = dr;
                        // Cell indexes 0 to 9 follow the column order set in the designer, from 编号
                        // to 出厂日期.
                        dataGridView.Rows[index].Cells[0].Value = dr["spbh"].ToString();
                        dataGridView.Rows[index].Cells[1].Value = dr["spmc"].ToString();
                        dataGridView.Rows[index].Cells[2].Value = dr["spxh"].ToString();
                        dataGridView.Rows[index].Cells[3].Value = dr["spsl"].ToString();
                        dataGridView.Rows[index].Cells[4].Value = dr["spdw"].ToString();
                        dataGridView.Rows[index].Cells[5].Value = dr["spdj"].ToString();
                        dataGridView.Rows[index].Cells[6].Value = dr["sjdj"].ToString();
                        dataGridView.Rows[index].Cells[7].Value = dr["spje"].ToString();
                        dataGridView.Rows[index].Cells[8].Value = dr["spxx"].ToString();
                        dataGridView.Rows[index].Cells[9].Value = dr["orq"].ToString();
                        if (dr["orq"].ToString() != "")
                        {
                            // A single line with a non-empty orq is enough to show the 出厂日期
                            // column.
                            bShowChrq = true;
                        }
                    }
                    // With no lines, or no dated lines, 出厂日期 stays hidden.
                    出厂日期.Visible = bShowChrq;
                    // Rows.Add can leave a cell selected, so this opens the grid with nothing
                    // highlighted.
                    dataGridView.ClearSelection();
                }
            }
        }
    }
}
