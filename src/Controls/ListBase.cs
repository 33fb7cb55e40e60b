/*
 * Holds the shared behaviour of every list view control. A subclass passes its name, title and
 * ViewInfo, adds columns and menu items, and turns each DataRow into an item. On Load and on
 * RefreshListView, the SQL in ViewInfo is run and items are built with the DataRow in Tag. The
 * saved selection and top row are then restored. Mouse handlers report the selection index and top
 * row to the main form, so a later reload can restore them. They also show the context menu and
 * copy a double-clicked cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls
{
    /// <summary>
    /// 列表控件的公共部分：按 ViewInfo 加载列表、排序、选中行、滚动位置和右键菜单。
    /// 子类给出名称、标题、列和菜单，并把每行数据填成列表项。
    /// </summary>
    public abstract class ListBase : UserControl
    {
        private IContainer components = null;
        private Panel panelDwn;
        private Panel panelTop;
        private Label labelInfo;
        protected ListView listView;
        protected ContextMenuStrip contextMenuStrip;
        protected ViewInfo m_ViewInfo;
        protected DataTable m_Table;
        private string m_Title;
        /// <summary>
        /// Direction flag passed to ListViewItemComparer. It is flipped on every header click, even
        /// when a different column is clicked.
        /// </summary>
        private bool currentSort = false;
        /// <summary>
        /// Index of the column highlighted by the last sort. -1 means no column is highlighted yet.
        /// </summary>
        private int currentCol = -1;

        protected ListBase(string name, string title, ViewInfo viewinfo)
        {
            InitializeComponent();
            // This property is static, so the cross-thread check is turned off for every control
            // in the process.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.Name = name;
            m_Title = title;
            labelInfo.Text = title;
            // ViewInfo is kept only when its CtrlName matches this control. Otherwise m_ViewInfo
            // stays null, and LoadDataToListView does nothing until RefreshListView supplies one.
            if (this.Name == viewinfo.CtrlName)
            {
                m_ViewInfo = viewinfo;
            }
        }

        /// <summary>
        /// 一行数据的列表项，Tag 为该行
        /// </summary>
        protected abstract ListViewItem CreateItem(DataRow row);

        /// <summary>
        /// 右键菜单打开前按选中行设置菜单项，没有选中行时 row 为 null
        /// </summary>
        protected virtual void SetMenu(DataRow row)
        {
        }

        /// <summary>
        /// 左键单击一行，子类可在子窗口显示该行的详细信息
        /// </summary>
        protected virtual void RowClick(DataRow row)
        {
        }

        protected void AddColumn(string text, int width)
        {
            ColumnHeader column = new ColumnHeader();
            column.Text = text;
            column.Width = width;
            listView.Columns.Add(column);
        }

        protected ToolStripMenuItem AddMenu(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            // For example, "考勤登记" gives the name "考勤登记ToolStripMenuItem".
            item.Name = text + "ToolStripMenuItem";
            item.Click += click;
            contextMenuStrip.Items.Add(item);
            return item;
        }

        protected DataRow SelectedRow
        {
            // Returns the first selected item's row, read back from the Tag set in
            // LoadDataToListView, or null when nothing is selected.
            get { return listView.SelectedItems.Count > 0 ? listView.SelectedItems[0].Tag as DataRow : null; }
        }

        public ListView GetListView()
        {
            return listView;
        }

        public void ViewCheckBox()
        {
            listView.CheckBoxes = !listView.CheckBoxes;
        }

        public List<DataRow> GetSelectedRows()
        {
            return CheckedOrSelected(listView);
        }

        /// <summary>
        /// 显示复选框时为勾选的行，否则为选中的行
        /// </summary>
        public static List<DataRow> CheckedOrSelected(ListView listView)
        {
            List<DataRow> rows = new List<DataRow>();
            // With checkboxes shown, only checked items count and the selection is ignored. The
            // result is empty when none apply.
            IList items = listView.CheckBoxes ? (IList)listView.CheckedItems : listView.SelectedItems;
            foreach (ListViewItem item in items)
            {
                rows.Add(item.Tag as DataRow);
            }
            return rows;
        }

        public void RefreshListView()
        {
            // The current top row is saved before the reload, so the fresh ViewInfo from
            // GetViewInfo(0) can carry it back into SetScrollPosition.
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

        private void ListBase_Load(object sender, EventArgs e)
        {
            listView.AllowColumnReorder = true;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            ImageList list = new ImageList();
            // A 1-pixel-wide, 32-pixel-high image list makes each details row 32 pixels tall.
            list.ImageSize = new Size(1, 32);
            listView.SmallImageList = list;
            LoadDataToListView();
        }

        private void SetScrollPosition(int pos)
        {
            if (listView.Items.Count > 0)
            {
                // A position that is out of range, including -1, scrolls to the last item instead.
                if (pos < 0 || pos >= listView.Items.Count)
                {
                    listView.EnsureVisible(listView.Items.Count - 1);
                    return;
                }
                listView.EnsureVisible(pos);
                // TopItem is set again up to ten times while the top index still differs from pos.
                // Once they match, the loop changes nothing.
                for (int i = 0; i < 10; i++)
                {
                    if (listView.TopItem != null && listView.TopItem.Index != pos)
                    {
                        listView.TopItem = listView.Items[pos];
                    }
                }
            }
        }

        private void LoadDataToListView()
        {
            if (m_ViewInfo != null)
            {
                m_Table = DataBase.GetDataTable(m_ViewInfo.SqlString, Name);
                if (m_Table != null)
                {
                    // BeginUpdate and EndUpdate stop the list redrawing for every added item.
                    listView.BeginUpdate();
                    listView.Items.Clear();
                    foreach (DataRow row in m_Table.Rows)
                    {
                        ListViewItem item = CreateItem(row);
                        // The Tag is what SelectedRow and CheckedOrSelected read the DataRow back
                        // from.
                        item.Tag = row;
                        listView.Items.Add(item);
                    }
                    listView.EndUpdate();
                    // For example, three rows in the 销售合同 list give "销售合同：共3条记录".
                    labelInfo.Text = m_Title + "：共" + listView.Items.Count + "条记录";
                    // The saved selection is applied only if it still falls within the new item
                    // count.
                    if (m_ViewInfo.SelIndex >= 0 && m_ViewInfo.SelIndex < listView.Items.Count)
                    {
                        listView.Items[m_ViewInfo.SelIndex].Selected = true;
                    }
                    SetScrollPosition(m_ViewInfo.TopIndex);
                }
                else
                {
                    // GetDataTable returns null on failure. The old items then stay in the list.
                    MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            currentSort = !currentSort;
            listView.ListViewItemSorter = new ListViewItemComparer(e.Column, currentSort);
            listView.Sort();
            for (int i = 0; i < listView.Items.Count; i++)
            {
                // Per-subitem BackColor is drawn only when the item style is not applied to all
                // subitems.
                listView.Items[i].UseItemStyleForSubItems = false;
                if (currentCol >= 0)
                {
                    // The previously highlighted column is set back to white before the new one is
                    // shaded.
                    listView.Items[i].SubItems[currentCol].BackColor = Color.White;
                }
                listView.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
            }
            currentCol = e.Column;
        }

        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any open sub-control is cleared on every mouse press, before the hit test.
            App.m_MainForm.ClearSubControl();
            // The hit test uses the current cursor position rather than the event's coordinates.
            ListViewItem item = listView.HitTest(listView.PointToClient(Cursor.Position)).Item;
            if (item != null)
            {
                item.Selected = true;
                // The main form stores the index so a refresh can reselect this row. -1 records
                // that nothing is selected.
                App.m_MainForm.UpdateSelIndex(item.Index);
            }
            else
            {
                listView.SelectedItems.Clear();
                App.m_MainForm.UpdateSelIndex(-1);
            }
            // The menu is shown by hand on a right press, and only when it has any items. Its
            // Opening handler can still cancel it.
            if (e.Button == MouseButtons.Right && contextMenuStrip.Items.Count > 0)
            {
                contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && SelectedRow != null)
            {
                RowClick(SelectedRow);
            }
        }

        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }
            // Only a subitem of the first selected item under the pointer is copied as text.
            ListViewItem.ListViewSubItem subitem = listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
            if (subitem != null)
            {
                Clipboard.SetDataObject(subitem.Text);
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            SetMenu(SelectedRow);
            // Opening is cancelled unless at least one item is available after SetMenu. For
            // example, when SetMenu hides every item, Cancel stays true.
            e.Cancel = true;
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                e.Cancel = e.Cancel && !item.Available;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout for this control. The list fills the space between a 50-pixel title panel and a
        /// 5-pixel bottom strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(1124, 5);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1124, 50);
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            // 
            // listView
            // 
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // ListBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Size = new System.Drawing.Size(1124, 450);
            this.Load += new System.EventHandler(this.ListBase_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
