using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RentaRa.Controls {
    public class KfOrderMx : UserControl {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.panelDwn = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Location = new System.Drawing.Point(0, 445);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(1124, 5);
            this.panelDwn.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1124, 50);
            this.panelTop.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelInfo.Size = new System.Drawing.Size(93, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "库房记录明细";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 50);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(1124, 395);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "库房编号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "记录类型";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "公司名称";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "货物编号";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "货物名称";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "货物型号";
            this.columnHeader6.Width = 200;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "数量";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "单位";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "备注信息";
            this.columnHeader9.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "下单人";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "日期时间";
            this.columnHeader11.Width = 150;
            // 
            // KfOrderMx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "KfOrderMx";
            this.Size = new System.Drawing.Size(1124, 450);
            this.Load += new System.EventHandler(this.KfOrderMx_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panelDwn;
        private Panel panelTop;
        private Label labelInfo;
        private int currentCol = -1;
        private DataTable m_Table;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ViewInfo m_ViewInfo;
        private bool currentSort;

        public ListView GetListView()
        {
            return listView;
        }

        public void ViewCheckBox()
        {
            if (listView.CheckBoxes)
            {
                listView.CheckBoxes = false;
                return;
            }
            listView.CheckBoxes = true;
        }

        public void RefreshListView()
        {
            UpdateTopItemIndex();
            m_ViewInfo = App.m_MainForm.GetViewInfo(0);
            LoadDataToListView();
        }

        public void UpdateTopItemIndex()
        {
            if (listView.TopItem != null) 
            {
                App.m_MainForm.UpdateTopIndex(listView.TopItem.Index);
            }
        }

        public List<DataRow> GetSelectedRows()
        {
            List<DataRow> rows = new List<DataRow>();
            if (listView.CheckBoxes)
            {
                foreach (ListViewItem item in listView.Items)
                {
                    if (item.Checked == true)
                    {
                        rows.Add(item.Tag as DataRow);
                        item.Checked = false;
                    }
                }
            }
            return rows;
        }

        public KfOrderMx(ViewInfo viewinfo)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false; 
            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }

        private void KfOrderMx_Load(object sender, EventArgs e)
        {
            listView.AllowDrop = true;
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            ImageList list = new ImageList();
            list.ImageSize = new Size(1, 32);
            listView.SmallImageList = list;
            LoadDataToListView();
        }

        private void SetScrollPosition(int pos)
        {
            if (listView.Items.Count > 0)
            {
                if (pos < 0 || pos >= listView.Items.Count)
                {
                    listView.EnsureVisible(listView.Items.Count - 1);
                    return;
                }
                listView.EnsureVisible(pos);
                for (int i = 0; i < 10; i++)
                {
                    if (listView.TopItem != null)
                    {
                        if (listView.TopItem.Index != pos)
                        {
                            listView.TopItem = listView.Items[pos];
                        }
                    }
                }
            }
        }

        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                int n1 = 0;     // 记录数
                int i1 = 0;     // 入库数量
                int o1 = 0;     // 出库数量
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, "kf_ordersmx");
                if (m_Table != null)
                {
                    listView.BeginUpdate();
                    listView.Items.Clear();
                    foreach (DataRow row in m_Table.Rows)
                    {
                        if (row["jllx"].ToString() != "领料模板" && row["flg"].ToString() != "0")
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = row;
                            item.Text = row["ddbh"].ToString();
                            item.SubItems.Add(row["jllx"].ToString());
                            item.SubItems.Add(row["khmc"].ToString());
                            item.SubItems.Add(row["gdbh"].ToString());
                            item.SubItems.Add(row["gdmc"].ToString());
                            item.SubItems.Add(row["gdxh"].ToString());
                            if (row["jllx"].ToString() == "采购入库" || row["jllx"].ToString() == "库房退料" || row["jllx"].ToString() == "日常入库" || row["jllx"].ToString() == "调账入库")
                            {
                                item.SubItems.Add(row["gdsl"].ToString());
                                n1++;
                                i1 += Convert.ToInt32(row["gdsl"]);
                            }
                            else if (row["jllx"].ToString() == "采购退货" || row["jllx"].ToString() == "报废出库" || row["jllx"].ToString() == "库房领料" || row["jllx"].ToString() == "日常出库" || row["jllx"].ToString() == "调账出库")
                            {
                                item.SubItems.Add("-"+row["gdsl"].ToString());
                                n1++;
                                o1 += Convert.ToInt32(row["gdsl"]);
                            }
                            else
                            {
                                item.BackColor = System.Drawing.Color.Beige;
                                item.SubItems.Add(row["gdsl"].ToString());
                            }
                            item.SubItems.Add(row["gddw"].ToString());
                            item.SubItems.Add(row["gdxx"].ToString());
                            item.SubItems.Add(row["xdxm"].ToString());
                            item.SubItems.Add(row["dtime"].ToString());
                            listView.Items.Add(item);
                        }
                    }
                    listView.EndUpdate();
                    labelInfo.Text = "库存记录明细：共" + n1 + "条记录（入库数量："+i1+"  出库数量："+o1+"）";
                    if (m_ViewInfo.SelIndex >= 0 && m_ViewInfo.SelIndex < listView.Items.Count)
                    {
                        listView.Items[m_ViewInfo.SelIndex].Selected = true;
                    }
                    SetScrollPosition(m_ViewInfo.TopIndex);
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!currentSort)
            {
                currentSort = true;
            }
            else if (currentSort)
            {
                currentSort = false;
            }
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
            listView.Sort();
            if (currentCol >= 0)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].UseItemStyleForSubItems = false;
                    listView.Items[i].SubItems[currentCol].BackColor = System.Drawing.Color.White;
                }
            }
            for (int i = 0; i < listView.Items.Count; i++)
            {
                listView.Items[i].UseItemStyleForSubItems = false;
                listView.Items[i].SubItems[e.Column].BackColor = System.Drawing.Color.WhiteSmoke;
                currentCol = e.Column;
            }
        }

        private void listView_MouseDown(object sender, MouseEventArgs e) 
        {
            Point ptThis = listView.PointToClient(Cursor.Position);
            ListViewItem item = listView.HitTest(ptThis).Item;
            if (item != null)
            {
                item.Selected = true;
                App.m_MainForm.UpdateSelIndex(item.Index);
            }
            else
            {
                listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e) 
        {
            if (listView.SelectedItems.Count == 0) {
                return;
            }
            ListViewItem.ListViewSubItem subitem = listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
            if (subitem != null) {
                Clipboard.SetDataObject(subitem.Text);
            }
        }
    }
}

namespace RentaRa {
    public class ListViewItemComparer : System.Collections.IComparer
    {
        private int col;
        public bool sort;
        public ListViewItemComparer(int column, bool sortb)
        {
            col = column;
            sort = sortb;
        }

        public int Compare(object x, object y)
        {
            // Two numbers, such as quantities, compare by value.
            double a, b;
            if (double.TryParse(((ListViewItem)x).SubItems[col].Text, out a) && double.TryParse(((ListViewItem)y).SubItems[col].Text, out b))
            {
                return sort ? a.CompareTo(b) : b.CompareTo(a);
            }
            if (sort)
            {
                return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }
            return string.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
        }
    }

    public class ViewInfo
    {
        public int TopIndex =-1;
        public int SelIndex =-1;
        public string CtrlName = "";
        public string SqlString = "";
        public ViewInfo(string name,string sqlstr)
        { 
            CtrlName=name;
            SqlString=sqlstr;
        }
    }
}
