/*
 * Shows the rows of the oa_express table in a details ListView, one row per company keyed by its
 * kdgs value, and offers a right-click menu to add, edit or delete a company and to set print
 * positions. LoadDataToListView runs the query held in m_ViewInfo, stores each DataRow in its
 * item's Tag, and restores the selected row and scroll position from that view info. The mouse
 * handlers report the selected index to App.m_MainForm, and RefreshListView reports the top row
 * before reloading. The menu handlers read the selected item's Tag, so they depend on MouseDown
 * having set a selection first.
 */
using RentaRa.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa.Controls
{
	public class Kdgs : UserControl
	{
		private System.Data.DataTable m_Table;

		/// <summary>
		/// Holds the SQL text and the saved selection and top index; while it is null,
		/// LoadDataToListView does nothing.
		/// </summary>
		private ViewInfo m_ViewInfo;

		/// <summary>
		/// Sort direction flag, flipped on every header click whatever the column; for example,
		/// clicking column 1 gives true and then clicking column 2 gives false.
		/// </summary>
		private bool currentSort = false;

		private IContainer components;

		private Panel panelDwn;

		private Panel panelTop;

		private Label labelInfo;

		private ContextMenuStrip contextMenuStrip;

		private System.Windows.Forms.ToolStripMenuItem 增加快递公司ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 修改快递公司ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 删除快递公司ToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem 设置打印位置ToolStripMenuItem;

		private ListView listView;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader0;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		/// <summary>
		/// Column shaded by the last header click; -1 until the first sort, so there is no earlier
		/// shading to clear.
		/// </summary>
		private int currentCol = -1;

		private ColumnHeader columnHeader5;

        public Kdgs(ViewInfo viewinfo)
		{
            this.InitializeComponent();
            // This is a static setting, so it turns off the cross-thread check for every control
            // in the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
			// Name is "Kdgs" after InitializeComponent, so only a ViewInfo whose CtrlName is
			// "Kdgs" is kept; any other leaves m_ViewInfo null until RefreshListView sets it.
			if (base.Name == viewinfo.CtrlName)
			{
				this.m_ViewInfo = viewinfo;
			}
		}

		public ListView GetListView()
		{
			return this.listView;
		}

		public void RefreshListView()
		{
			// The top index is reported before the list is cleared and refilled, while TopItem
			// still points at a row currently on screen.
			this.UpdateTopItemIndex();
			this.m_ViewInfo = App.m_MainForm.GetViewInfo(0);
			this.LoadDataToListView();
		}

		public void UpdateTopItemIndex()
		{
			if (this.listView.TopItem != null)
			{
				App.m_MainForm.UpdateTopIndex(this.listView.TopItem.Index);
			}
		}

		private void Kdgs_Load(object sender, EventArgs e)
		{
			this.listView.AllowDrop = true;
			this.listView.AllowColumnReorder = true;
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.MultiSelect = false;
			this.listView.HideSelection = false;
			ImageList imageList = new ImageList();
			// A 1×32 image list raises every row to 32 pixels, because in details view the row
			// height follows the small image height.
			imageList.ImageSize = new System.Drawing.Size(1, 32);
			this.listView.SmallImageList = imageList;
			this.LoadDataToListView();
		}

		private void SetScrollPosition(int pos)
		{
			if (this.listView.Items.Count > 0)
			{
				// Any out-of-range position, including -1, scrolls to the last row; for example,
				// with 20 rows and pos 25 the list shows row 19.
				if (pos < 0 || pos >= this.listView.Items.Count)
				{
					this.listView.EnsureVisible(this.listView.Items.Count - 1);
					return;
				}
				this.listView.EnsureVisible(pos);
				// The TopItem assignment is checked and retried up to ten times until the
				// requested row is at the top.
				for (int i = 0; i < 10; i++)
				{
					if (this.listView.TopItem != null && this.listView.TopItem.Index != pos)
					{
						this.listView.TopItem = this.listView.Items[pos];
					}
				}
			}
		}

		private void LoadDataToListView()
		{
			if (this.m_ViewInfo != null)
			{
				this.m_Table = DataBase.GetDataTable(this.m_ViewInfo.SqlString, "oa_express");
				if (this.m_Table != null)
				{
					this.listView.BeginUpdate();
					this.listView.Items.Clear();
					foreach (DataRow dataRow in this.m_Table.Rows)
					{
						ListViewItem listViewItem = new ListViewItem();
						// The DataRow is kept in Tag so that the menu handlers can read columns
						// such as kdgs and dzmd, including dzmd, which is not shown in the list.
						listViewItem.Tag = dataRow;
						listViewItem.Text = dataRow["code"].ToString();
						listViewItem.SubItems.Add(dataRow["kdgs"].ToString());
						listViewItem.SubItems.Add(dataRow["yjzh"].ToString());
						listViewItem.SubItems.Add(dataRow["name"].ToString());
						listViewItem.SubItems.Add(dataRow["pawd"].ToString());
						listViewItem.SubItems.Add(dataRow["site"].ToString());
						// Rows whose flg is "0" are drawn in light gray.
						if (dataRow["flg"].ToString() == "0")
						{
							listViewItem.ForeColor = System.Drawing.Color.LightGray;
						}
						this.listView.Items.Add(listViewItem);
					}
					this.listView.EndUpdate();
					this.labelInfo.Text = "快递公司：共" + this.m_Table.Rows.Count + "条记录";
					// The saved selection is applied only when it falls inside the new row count,
					// so a stale index after a delete is ignored.
					if (this.m_ViewInfo.SelIndex >= 0 && this.m_ViewInfo.SelIndex < this.listView.Items.Count)
					{
						this.listView.Items[this.m_ViewInfo.SelIndex].Selected = true;
					}
					this.SetScrollPosition(this.m_ViewInfo.TopIndex);
					return;
				}
				MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (!this.currentSort)
			{
				this.currentSort = true;
			}
			else if (this.currentSort)
			{
				this.currentSort = false;
			}
			this.listView.ListViewItemSorter = new ListViewItemComparer(e.Column, this.currentSort);
			this.listView.Sort();
			if (this.currentCol >= 0)
			{
				for (int i = 0; i < this.listView.Items.Count; i++)
				{
					// Turning off UseItemStyleForSubItems lets each cell's BackColor show; this
					// shading clears the previous sort column before the new one is shaded.
					this.listView.Items[i].UseItemStyleForSubItems = false;
					this.listView.Items[i].SubItems[this.currentCol].BackColor = System.Drawing.Color.White;
				}
			}
			for (int j = 0; j < this.listView.Items.Count; j++)
			{
				this.listView.Items[j].UseItemStyleForSubItems = false;
				this.listView.Items[j].SubItems[e.Column].BackColor = System.Drawing.Color.WhiteSmoke;
				this.currentCol = e.Column;
			}
		}

		private void listView_MouseDown(object sender, MouseEventArgs e)
		{
			// The hit test uses the current cursor position, converted to list coordinates, rather
			// than the event's coordinates.
			System.Drawing.Point pt = this.listView.PointToClient(Cursor.Position);
			ListViewItem item = this.listView.HitTest(pt).Item;
			if (item != null)
			{
				item.Selected = true;
				App.m_MainForm.UpdateSelIndex(item.Index);
			}
			else
			{
				this.listView.SelectedItems.Clear();
				App.m_MainForm.UpdateSelIndex(-1);
			}
			if (e.Button == MouseButtons.Right)
			{
				// Control.MousePosition is in screen coordinates, which is what this Show overload
				// expects.
				this.contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
			}
		}

		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// MouseDown has already selected the row under the pointer, so the copied text is from
			// the cell that was double-clicked.
			ListViewItem.ListViewSubItem subItemAt = this.listView.SelectedItems[0].GetSubItemAt(e.X, e.Y);
			if (subItemAt != null)
			{
				Clipboard.SetDataObject(subItemAt.Text);
			}
		}

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (this.listView.SelectedItems.Count > 0)
			{
				DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;
				// The print-position entry is hidden for companies whose dzmd is "Y". With nothing
				// selected, only the add entry stays visible.
				if (dataRow["dzmd"].ToString() == "Y")
				{
					this.设置打印位置ToolStripMenuItem.Visible = false;
				}
				else
				{
					this.设置打印位置ToolStripMenuItem.Visible = true;
				}
				this.修改快递公司ToolStripMenuItem.Visible = true;
				this.删除快递公司ToolStripMenuItem.Visible = true;
				return;
			}
			this.设置打印位置ToolStripMenuItem.Visible = false;
			this.修改快递公司ToolStripMenuItem.Visible = false;
			this.删除快递公司ToolStripMenuItem.Visible = false;
		}

		private void 增加快递公司ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A null row opens the form for a new company, while the edit handler passes the
			// selected row. The form is shown modelessly, so this list is not reloaded here.
			FrmKdgsInfo frmKdgsInfo = new FrmKdgsInfo(null);
			frmKdgsInfo.Show(this);
		}

		private void 设置打印位置ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;
			// Only the company name is passed; the other nine arguments are empty strings.
			FrmKdZzdOrder frmKdZzdOrder = new FrmKdZzdOrder(dataRow["kdgs"].ToString(), "", "", "", "", "", "", "", "", "")
			{
				m_Edit = true
			};
			frmKdZzdOrder.Show(this);
		}

		private void 修改快递公司ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow row = this.listView.SelectedItems[0].Tag as DataRow;
			FrmKdgsInfo frmKdgsInfo = new FrmKdgsInfo(row);
			frmKdgsInfo.Show(this);
		}

		private void 删除快递公司ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow dataRow = this.listView.SelectedItems[0].Tag as DataRow;
			string text = "确认要删除[" + dataRow["kdgs"].ToString() + "]吗?";
			DialogResult dialogResult = MessageBox.Show(this, text, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				// Single quotes are doubled so that the name stays inside the SQL literal. Every
				// row with this kdgs value is deleted.
				string strsql = "delete from oa_express where kdgs='" + dataRow["kdgs"].ToString().Replace("'", "''") + "'";
				if (DataBase.ExecNonQuery(strsql))
				{
					this.LoadDataToListView();
					return;
				}
				MessageBox.Show(this, "数据库操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// listView is added before the two panels, so it docks last and Fill takes the space left
		/// between the top and bottom panels.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panelDwn = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.增加快递公司ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置打印位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改快递公司ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除快递公司ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader0 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDwn
            // 
            this.panelDwn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelDwn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDwn.Location = new System.Drawing.Point(0, 445);
            this.panelDwn.Name = "panelDwn";
            this.panelDwn.Size = new System.Drawing.Size(1061, 5);
            this.panelDwn.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelInfo);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1061, 50);
            this.panelTop.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(10, 20);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelInfo.Size = new System.Drawing.Size(65, 19);
            this.labelInfo.TabIndex = 14;
            this.labelInfo.Text = "快递公司";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.增加快递公司ToolStripMenuItem,
            this.设置打印位置ToolStripMenuItem,
            this.修改快递公司ToolStripMenuItem,
            this.删除快递公司ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(149, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // 增加快递公司ToolStripMenuItem
            // 
            this.增加快递公司ToolStripMenuItem.Name = "增加快递公司ToolStripMenuItem";
            this.增加快递公司ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.增加快递公司ToolStripMenuItem.Text = "增加快递公司";
            this.增加快递公司ToolStripMenuItem.Click += new System.EventHandler(this.增加快递公司ToolStripMenuItem_Click);
            // 
            // 设置打印位置ToolStripMenuItem
            // 
            this.设置打印位置ToolStripMenuItem.Name = "设置打印位置ToolStripMenuItem";
            this.设置打印位置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.设置打印位置ToolStripMenuItem.Text = "设置打印位置";
            this.设置打印位置ToolStripMenuItem.Click += new System.EventHandler(this.设置打印位置ToolStripMenuItem_Click);
            // 
            // 修改快递公司ToolStripMenuItem
            // 
            this.修改快递公司ToolStripMenuItem.Name = "修改快递公司ToolStripMenuItem";
            this.修改快递公司ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改快递公司ToolStripMenuItem.Text = "修改快递公司";
            this.修改快递公司ToolStripMenuItem.Click += new System.EventHandler(this.修改快递公司ToolStripMenuItem_Click);
            // 
            // 删除快递公司ToolStripMenuItem
            // 
            this.删除快递公司ToolStripMenuItem.Name = "删除快递公司ToolStripMenuItem";
            this.删除快递公司ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除快递公司ToolStripMenuItem.Text = "删除快递公司";
            this.删除快递公司ToolStripMenuItem.Click += new System.EventHandler(this.删除快递公司ToolStripMenuItem_Click);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 50);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(1061, 395);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "公司编码";
            this.columnHeader0.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "公司名称";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "月结帐号";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "用户名称";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "用户密码";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "网点名称";
            this.columnHeader5.Width = 150;
            // 
            // Kdgs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDwn);
            this.Name = "Kdgs";
            this.Size = new System.Drawing.Size(1061, 450);
            this.Load += new System.EventHandler(this.Kdgs_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
