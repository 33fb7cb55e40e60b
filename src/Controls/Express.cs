/*
 * Lists shipment records from the "oa_exphistory" query described by m_ViewInfo, one ListView row
 * per DataRow with the row kept in the item's Tag. Every later handler reads its data back from
 * SelectedItems[0].Tag. Mouse handlers report the selected and top rows to App.m_MainForm, and a
 * reload restores both from the view info's SelIndex and TopIndex. The context menu opens a detail
 * form or cancels a shipment. Cancelling calls OrderCancelByJson, blanks the row's flg in the
 * database, then reloads through RefreshListView.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RentaRa.Controls
{
    public partial class Express : UserControl
    {
        /// <summary>
        /// Result of the last query; it is replaced on every load, and the items' Tags point at its
        /// rows.
        /// </summary>
        private DataTable m_Table;
        /// <summary>
        /// Stays null unless the constructor's name check matches or RefreshListView fetches one;
        /// while null, LoadDataToListView does nothing.
        /// </summary>
        private ViewInfo m_ViewInfo;
        /// <summary>
        /// Sort direction flag; it flips on every header click, whichever column is clicked.
        /// </summary>
        private bool currentSort = false;
        /// <summary>
        /// Index of the column currently shaded as sorted, or -1 before the first sort.
        /// </summary>
        private int currentCol = -1;


        public Express(ViewInfo viewinfo)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;

            // InitializeComponent sets Name to "Express", so the view info is accepted only when
            // its CtrlName equals that text.
            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }

        public ListView GetListView()
        {
            return listView;
        }
        /// <summary>
        /// 刷新列表
        /// </summary>
        public void RefreshListView()
        {
            // Reports the current top row first, because the reload scrolls to the fetched view
            // info's TopIndex.
            UpdateTopItemIndex();
            
            // Always takes view info 0 from the main form, replacing whatever the constructor
            // stored.
            m_ViewInfo = App.m_MainForm.GetViewInfo(0);

            LoadDataToListView(); 
        }

        public void UpdateTopItemIndex()
        {
            // TopItem is null when the list is empty, so nothing is reported then.
            if(listView.TopItem!=null)
                App.m_MainForm.UpdateTopIndex(listView.TopItem.Index);
        }

        private void Express_Load(object sender, EventArgs e)
        {
            listView.AllowDrop = true;
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;

            ImageList liImg = new ImageList();
            // The image list is 1 pixel wide, so no icon shows; its 32-pixel height sets the row
            // height.
            liImg.ImageSize = new Size(1, 32);
            listView.SmallImageList = liImg;

            LoadDataToListView();
        }

        //自动滚动到指定位置
        private void SetScrollPosition(int pos)
        {
            if (listView.Items.Count > 0)
            {
                // An out-of-range position, such as -1 or an index beyond a shrunken list, scrolls
                // to the last item instead.
                if (pos < 0 || pos >= listView.Items.Count)
                {
                    listView.EnsureVisible(listView.Items.Count - 1);

                    return;
                }

                listView.EnsureVisible(pos);

                // EnsureVisible may leave the item at the bottom of the view, so TopItem is also
                // assigned to put it first. The assignment is repeated up to 10 times while
                // TopItem.Index differs from pos; for example, pos 40 of 100 items.
                for (int i = 0; i < 10; i++)
                {
                    if (listView.TopItem!=null && listView.TopItem.Index != pos)
                    {
                        listView.TopItem = listView.Items[pos];
                    }
                }
            }
        }
        /// <summary>
        /// 显示快递信息
        /// </summary>
        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                // A null result means the query failed and leads to the error box below.
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, "oa_exphistory");
                
                if (m_Table != null)
                {
                    // The label shows only the first three counts; flg "3" rows and rows with any
                    // other value appear only in the total.
                    int iXF = 0; //现付
                    int iDF = 0; //到付 
                    int iYJ = 0; //月结
                    int iWZ = 0; 

                    // Redrawing is suspended while all rows are rebuilt and resumes at EndUpdate.
                    listView.BeginUpdate();

                    listView.Items.Clear();

                    foreach (DataRow dr in m_Table.Rows)
                    {
                        ListViewItem li = new ListViewItem();

                        li.Tag = dr;                       
                        li.Text = dr["dtime"].ToString();                      
                        li.SubItems.Add(dr["ygxm"].ToString());                      
                        li.SubItems.Add(dr["kdgs"].ToString());         
          
                        // Flags "0", "1", "2" and "3" map to a settlement text. Any other value,
                        // including the empty flg written by a cancellation, leaves the cell blank
                        // and greys the row.
                        if(dr["flg"].ToString()=="0")
                        {
                            li.SubItems.Add("现付");
                            iXF++;
                        }
                        else if (dr["flg"].ToString() == "1")
                        {
                            li.SubItems.Add("到付");
                            iDF++;
                        }
                        else if (dr["flg"].ToString() == "2")
                        {
                            li.SubItems.Add("月结");
                            iYJ++;
                        }
                        else if (dr["flg"].ToString() == "3")
                        {
                            li.SubItems.Add("其它");
                        }
                        else
                        {
                            li.SubItems.Add("");
                            li.ForeColor = Color.LightGray;
                            iWZ++;
                        }

                        // Sub-items are added in the column order of the header array, so each
                        // value lands under its heading.
                        li.SubItems.Add(dr["kddh"].ToString());
                        li.SubItems.Add(dr["lxr1"].ToString());
                        li.SubItems.Add(dr["gsmc2"].ToString());
                        li.SubItems.Add(dr["lxr2"].ToString());
                        li.SubItems.Add(dr["lxdh2"].ToString());
                        li.SubItems.Add(dr["gsdz2"].ToString());
                        li.SubItems.Add(dr["bzxx"].ToString());    
     
                        listView.Items.Add(li);
                    }

                    listView.EndUpdate();

                    // For example, 10 rows with flags 0,0,0,0,1,1,1,2,2 and one empty flag give a
                    // total of 10 with 4, 3 and 2.
                    labelInfo.Text = "快递记录：共" + m_Table.Rows.Count + "条记录（现付：" + iXF + "条， 到付：" + iDF + "条， 月结：" + iYJ + "条）";
         
                    // A SelIndex of -1, or one past the reloaded rows, leaves nothing selected.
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

            // The comparer gets the clicked column and the direction flag. After sorting, item
            // indexes refer to the new order.
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
            listView.Sort();

            // UseItemStyleForSubItems must be false for a sub-item BackColor to show. The old
            // column is reset to white before the new one is shaded.
            if (currentCol >= 0)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].UseItemStyleForSubItems = false;
                    listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
            }

            // Every item has 11 sub-items, so any clicked column index is valid here.
            for (int i = 0; i < listView.Items.Count; i++)
            {
                listView.Items[i].UseItemStyleForSubItems = false;
                listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
                currentCol = e.Column;
            }
        }

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // The main form's sub-control area is cleared on every press; a left click on a row
            // may then add a new TraceInfo.
            App.m_MainForm.ClearSubControl();

            //鼠标经过的项目
            Point point = listView.PointToClient(Cursor.Position);
            // The hit test uses the current cursor position converted to client coordinates.
            ListViewHitTestInfo hitTestInfo = listView.HitTest(point);
            ListViewItem li = hitTestInfo.Item;

            if (li != null)
            {
                li.Selected = true;
                App.m_MainForm.UpdateSelIndex(li.Index);
            }
            else
            {
                listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
        }

        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Relies on MouseDown having already selected the item under the cursor.
            DataRow rw = listView.SelectedItems[0].Tag as DataRow;

            if (e.Button == MouseButtons.Left)
            {
                // A trace panel is added only when both the code and the waybill number are
                // non-empty.
                if (rw["code"].ToString() != "" && rw["kddh"].ToString() != "")
                {
                    App.m_MainForm.AddSubControl(new TraceInfo(rw["code"].ToString(), rw["kddh"].ToString()));
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The menu is shown by hand at the cursor because it is not attached to the
                // ListView.
                contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item =  listView.SelectedItems[0];
            // The double-click coordinates pick the cell, and that cell's text goes to the
            // clipboard.
            ListViewItem.ListViewSubItem subItem = item.GetSubItemAt(e.X, e.Y);
            if (subItem != null)
            {
                Clipboard.SetDataObject(subItem.Text);
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            DataRow rw = listView.SelectedItems[0].Tag as DataRow;

            // Cancellation is offered only while flg is non-empty. The user must also be the row's
            // employee or have "i" in App.m_Authority.
            if (rw["flg"].ToString() != "")
            {
                if (rw["ygxm"].ToString() == App.m_UserName || App.m_Authority.Contains("i"))
                {
                    撤销快递ToolStripMenuItem.Visible = true;
                }
                else
                {
                    撤销快递ToolStripMenuItem.Visible = false;
                }
                
            }
            else
            {
                撤销快递ToolStripMenuItem.Visible = false;
            }
        }

        private void 快递信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {    
            DataRow rw = listView.SelectedItems[0].Tag as DataRow;

            InvokeFrmKdd inv = new InvokeFrmKdd(ShowFrmKdd);
            // BeginInvoke queues ShowFrmKdd on the control's thread, so the form opens after this
            // click handler returns.
            BeginInvoke(inv, new object[] { rw["dtime"].ToString() });
        }

        private delegate void InvokeFrmKdd(string time);

        private void ShowFrmKdd(string time)
        {
            FrmKddInfo frm = new FrmKddInfo(time);
            frm.Show();
        }

        private void 撤销快递ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow rw = listView.SelectedItems[0].Tag as DataRow;

            string strMsg = "确认要撤销快递单[" + rw["kdgs"].ToString() + ": "+ rw["kddh"].ToString()+"]吗?";

            DialogResult result = MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                KdApiEOrderDemo kdapi = new KdApiEOrderDemo();

                // Removes '-', ' ' and ':' from the dtime text; a value shaped yyyy-MM-dd HH:mm:ss
                // becomes the 14 characters yyyyMMddHHmmss.
                string orderCode = rw["dtime"].ToString().Replace("-", "");
                orderCode = orderCode.Replace(" ", "");
                orderCode = orderCode.Replace(":", "");

                strMsg = kdapi.OrderCancelByJson(rw["code"].ToString(), orderCode, rw["kddh"].ToString(),"","");

                JObject jobject = JsonConvert.DeserializeObject<JObject>(strMsg);
                // A response that does not parse, or one whose Success is false, stops here
                // without touching the database.
                if (jobject == null || !(bool)jobject["Success"])
                {
                    MessageBox.Show(this, "撤销快递失败：" + (jobject == null ? strMsg : (string)jobject["Reason"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                ArrayList AryCmd = new ArrayList();                 
                // dtime serves as the row key, and single quotes are doubled to keep it a valid
                // SQL literal. Setting flg to '' makes the row grey and hides the cancel entry
                // afterwards.
                AryCmd.Add("update oa_exphistory set flg='' where dtime='" + rw["dtime"].ToString().Replace("'", "''") + "'");
                
                // The list is reloaded only when the command succeeds.
                if (DataBase.TranExecNonQuery(AryCmd))
                {
                    RefreshListView();
                }
                else
                {
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        
    }
}
