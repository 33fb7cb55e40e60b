/*
 * Checks the main list's stock-detail and voucher views. Seeded kf_ordersmx and cw_orders rows are
 * listed through menus, and the summary in labelInfo is compared with expected totals. Records are
 * deleted through FrmDelRecord, either by checked rows or by a date span. Dialogs are answered by
 * handlers registered with Ui.When before the action that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RentaRa.Controls;
using Xunit;

namespace RentaRa.Tests
{
    public class MainListTests
    {
        /// <summary>
        /// Inserts one stock line of goods GD01 with the given order number, record type, quantity
        /// and time; flg is '1'.
        /// </summary>
        static void Line(string ddbh, string jllx, string gdsl, string dtime)
        {
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,gdbh,gdmc,gdsl,xdxm,dtime,flg) values('" + ddbh + "','" + jllx + "','GD01','电源','" + gdsl + "','admin','" + dtime + "','1')");
        }

        /// <summary>
        /// The handler is registered before the menu opens FrmSearchKfOrderMx; only the start date
        /// is set, so the end date keeps the dialog's default.
        /// </summary>
        static void Search(DateTime from)
        {
            Ui.When<FrmSearchKfOrderMx>(form =>
            {
                Ui.Find<DateTimePicker>(form, "dateHtrq1").Value = from;
                Ui.Click(form, "btnOk");
            });
            Ui.Menu("查询库房明细");
        }

        [Fact]
        public void ReturnedMaterialCountsAsStockIn()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                Line("K1", "采购入库", "10", today + " 09:00:00");
                Line("K2", "库房退料", "3", today + " 10:00:00");
                Line("K3", "库房领料", "2", today + " 11:00:00");
                Search(DateTime.Today);
                // 库房退料 counts as stock-in: 10 bought plus 3 returned gives 13 in, and the 2 drawn
                // give 2 out.
                Assert.Contains("共3条记录（入库数量：13  出库数量：2）", Ui.Find<Label>(App.m_MainForm, "labelInfo").Text);
                // The second row is K2, so its quantity column shows 3.
                Assert.Equal("3", Ui.MainList().Items[1].SubItems[6].Text);
            });
        }

        [Fact]
        public void RevokedVoucherIsNotCounted()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into cw_orders(cwdh,ddbh,jllx,hjje,dtime) values(1,'D1','发货单','80.00','2026-03-01 09:00:00')");
                // D2 has an empty jllx and is not counted: the summary shows one record and only
                // the 80.00 of the 发货单.
                Ui.Exec("insert into cw_orders(cwdh,ddbh,jllx,hjje,dtime) values(2,'D2','','50.00','2026-03-02 09:00:00')");
                Ui.Menu("财务单据");
                Assert.StartsWith("财务单据：共1条记录（销售发货：80.00", Ui.Find<Label>(App.m_MainForm, "labelInfo").Text);
            });
        }

        [Fact]
        public void DeleteRecordsRemovesTheCheckedLinesOrTheLinesInTheSpan()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Line("K1", "采购入库", "10", "2026-03-01 09:00:00");
                Line("K2", "采购入库", "11", "2026-03-02 09:00:00");
                Line("K3", "采购入库", "12", "2026-03-03 09:00:00");
                Line("K4", "采购入库", "13", "2026-03-04 09:00:00");
                Line("K5", "采购入库", "14", "2026-03-05 09:00:00");
                Line("K6", "采购入库", "15", DateTime.Today.ToString("yyyy-MM-dd") + " 09:00:00");
                // From 2026-03-01 the list holds all six lines in time order, K1 first and K6
                // last.
                Search(new DateTime(2026, 3, 1));
                ToolStrip tools = Ui.Find<ToolStrip>(App.m_MainForm, "toolStrip");
                // The check-box button shows check boxes, so rows 0 and 4, which are K1 and K5,
                // can be ticked.
                tools.Items["btnCheckBox"].PerformClick();
                Ui.MainList().Items[0].Checked = true;
                Ui.MainList().Items[4].Checked = true;
                Ui.When<FrmDelRecord>(form => Ui.Click(form, "btnOk"));
                tools.Items["btnDelRecord"].PerformClick();
                // With rows checked, the dialog deletes only those two lines.
                Assert.Equal("K2,K3,K4,K6", Ui.Scalar("select group_concat(ddbh) from (select ddbh from kf_ordersmx order by ddbh)"));

                Ui.When<FrmDelRecord>(form =>
                {
                    Ui.Find<CheckBox>(form, "checkRange").Checked = true;
                    DateTimePicker begin = Ui.Find<DateTimePicker>(form, "dateBegin");
                    DateTimePicker end = Ui.Find<DateTimePicker>(form, "dateEnd");
                    begin.Checked = end.Checked = true;
                    begin.Value = new DateTime(2026, 3, 3);
                    end.Value = new DateTime(2026, 3, 4);
                    Ui.Click(form, "btnOk");
                });
                tools.Items["btnDelRecord"].PerformClick();
                // The span from 2026-03-03 to 2026-03-04 includes both ends, so K3 and K4 go, and
                // the list is refreshed to match.
                Assert.Equal("K2,K6", Ui.Scalar("select group_concat(ddbh) from (select ddbh from kf_ordersmx order by ddbh)"));
                Assert.Equal(new[] { "K2", "K6" }, Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.Text));

                // A span of one day, the dialog's defaults: a refused span would answer a message box
                Ui.Answer();
                Ui.When<FrmDelRecord>(form =>
                {
                    Ui.Find<CheckBox>(form, "checkRange").Checked = true;
                    Ui.Find<DateTimePicker>(form, "dateBegin").Checked = Ui.Find<DateTimePicker>(form, "dateEnd").Checked = true;
                    Ui.Click(form, "btnOk");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });
                tools.Items["btnDelRecord"].PerformClick();
                // The default span is today, so only K6 goes.
                Assert.Equal("K2", Ui.Scalar("select group_concat(ddbh) from kf_ordersmx"));
            });
        }
    }
}
