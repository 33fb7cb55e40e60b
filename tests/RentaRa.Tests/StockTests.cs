/*
 * Tests the warehouse line search. AddLines seeds five kf_ordersmx rows, and Search fills
 * FrmSearchKfOrderMx with a goods filter and a start date of yesterday before the 查询库房明细 menu
 * opens it. The tests then read the main list, its totals label and the rows the main form reports
 * as selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class StockTests
    {
        static void AddLines()
        {
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // Of these lines K4 is left out by flg 0 and K5 by its 2020 date, so a GD0001 search
            // returns K1 and K2; K3 has another goods code.
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('K1','采购入库','0001','供方','GD0001','螺丝','10','admin','" + today + " 09:00:00','1')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('K2','库房领料','','','GD0001','螺丝','3','admin','" + today + " 10:00:00','1')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('K3','采购入库','0001','供方','GD0002','螺母','5','admin','" + today + " 11:00:00','1')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('K4','采购入库','0001','供方','GD0001','螺丝','8','admin','" + today + " 12:00:00','0')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('K5','采购入库','0001','供方','GD0001','螺丝','6','admin','2020-01-01 12:00:00','1')");
        }

        static void Search(string goods)
        {
            Ui.When<FrmSearchKfOrderMx>(form =>
            {
                Ui.Set(form, "textGdxx", goods);
                Ui.Find<DateTimePicker>(form, "dateHtrq1").Value = DateTime.Today.AddDays(-1);
                Ui.Click(form, "btnOk");
            });
            Ui.Menu("查询库房明细");
        }

        [Fact]
        public void SearchFiltersReachTheListWithTotalsAndRefreshKeepsSelection()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                AddLines();
                for (int i = 0; i < 60; i++)
                {
                    // Sixty outgoing lines of 1, timed 13:10:00 to 13:15:09 so they sort after K2;
                    // i = 37 gives 13:13:07.
                    Ui.Exec("insert into kf_ordersmx(ddbh,jllx,gdbh,gdmc,gdsl,dtime,flg) values('L" + i + "','日常出库','GD0001','螺丝','1','" + DateTime.Today.ToString("yyyy-MM-dd") + " 13:" + (10 + i / 10) + ":0" + i % 10 + "','1')");
                }
                Search("GD0001");
                ListView list = Ui.MainList();
                Assert.Equal(new[] { "K1", "K2", "L0" }, list.Items.Cast<ListViewItem>().Take(3).Select(i => i.Text));
                // Outgoing lines show negative quantities: K2's 3 appears as -3.
                Assert.Equal("-3", list.Items[1].SubItems[6].Text);
                // The 62 rows are K1, K2 and L0 to L59; incoming is K1's 10, outgoing 3 + 60 × 1 =
                // 63.
                Assert.Contains("共62条记录（入库数量：10  出库数量：63）", Ui.Find<Label>(App.m_MainForm, "labelInfo").Text);

                // Scrolling to row 30 and selecting row 1 before the refresh lets the test check
                // that both survive the list being rebuilt from the changed table.
                list.TopItem = list.Items[30];
                App.m_MainForm.UpdateSelIndex(1);
                Ui.Exec("update kf_ordersmx set gdmc='新螺丝' where ddbh='K2'");
                Ui.Find<ToolStrip>(App.m_MainForm, "toolStrip").Items["btnRefresh"].PerformClick();
                list = Ui.MainList();
                Assert.True(list.Items[1].Selected);
                Assert.Equal(30, list.TopItem.Index);
                Assert.Equal(62, list.Items.Count);
                Assert.Equal("新螺丝", list.Items[1].SubItems[4].Text);
            });
        }

        [Fact]
        public void SelectedRowsAreTheCheckedOnesWithCheckBoxesElseTheSelected()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                AddLines();
                Search("");
                ListView list = Ui.MainList();
                list.Items[2].Selected = true;
                // Without check boxes the selected row K3 is the whole result for the KfOrderMx
                // view, and another view name gets no rows.
                Assert.Equal("K3", App.m_MainForm.GetSelectedRows("KfOrderMx").Single()["ddbh"]);
                Assert.Empty(App.m_MainForm.GetSelectedRows("SalePact"));

                Ui.Find<ToolStrip>(App.m_MainForm, "toolStrip").Items["btnCheckBox"].PerformClick();
                Assert.True(list.CheckBoxes);
                list.Items[0].Checked = true;
                list.Items[1].Checked = true;
                // With check boxes on, the checked K1 and K2 are returned and the still-selected
                // K3 is ignored.
                Assert.Equal(new object[] { "K1", "K2" }, App.m_MainForm.GetSelectedRows("KfOrderMx").Select(r => r["ddbh"]));
            });
        }
    }
}
