/*
 * Tests the contract, contract-line, purchase and payment searches, the awaiting-settlement lists,
 * and the FrmCwPayment window that sums checked contracts into a payment. Helpers seed xs_sales,
 * kf_sales and cw_payment rows with SQL. Search dialogs are driven by Ui.When handlers registered
 * before the menu that opens them. Most cases seed rows that a filter should drop, so the expected
 * list names only the rows that pass every filter. Results are read from the main list, SQL
 * scalars and App.CountHjje.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class PactTests
    {
        static string Listed()
        {
            // Joins the first column of every main-list row with commas, giving strings such as
            // S1,S6 to compare.
            return string.Join(",", Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        /// <summary>
        /// Sets the date range the search dialogs share as dateHtrq1 and dateHtrq2.
        /// </summary>
        static void Dates(Form form, string from, string to)
        {
            Ui.Find<DateTimePicker>(form, "dateHtrq1").Value = DateTime.Parse(from);
            Ui.Find<DateTimePicker>(form, "dateHtrq2").Value = DateTime.Parse(to);
        }

        static void Check(Form form, params string[] names)
        {
            foreach (string name in names)
            {
                Ui.Find<CheckBox>(form, name).Checked = true;
            }
        }

        /// <summary>
        /// Seeds a sales contract for customer 1001 with zkje 0 and empty notes; the employee
        /// defaults to admin.
        /// </summary>
        static void Sale(string htbh, string khmc, string htlx, string htrq, string flg, string htje, string ygxm = "admin")
        {
            Ui.Exec("insert into xs_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,htje,zkje,bzxx) values('" + htbh + "','1001','" + khmc + "','" + htlx + "','" + htrq + "','" + ygxm + "','" + flg + "','" + htje + "','0','')");
        }

        /// <summary>
        /// Seeds a purchase contract for supplier 0001, with its amount in syje.
        /// </summary>
        static void Buy(string htbh, string khmc, string htlx, string htrq, string flg, string syje)
        {
            Ui.Exec("insert into kf_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,syje,bzxx) values('" + htbh + "','0001','" + khmc + "','" + htlx + "','" + htrq + "','admin','" + flg + "','" + syje + "','')");
        }

        /// <summary>
        /// Seeds a payment with sfje 0 whose htxx holds contract,amount pairs. The seconds of dtime
        /// come from the current row count, giving 10:00:00, then 10:00:01 and so on, so each row
        /// gets its own time.
        /// </summary>
        static void Paid(string htxx, string sflx)
        {
            Ui.Exec("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) values('1001','华星','admin','admin','" + htxx + "','2026-03-05','0','','" + sflx + "','','2026-03-05 10:00:0" + Ui.Scalar("select count(*) from cw_payment") + "','1')");
        }

        /// <summary>Opens 财务收付票款 from employee row employee, checks the given rows of the 2026 sales contracts and presses "+".</summary>
        static FrmCwPayment AddSalePacts(int employee, params int[] rows)
        {
            Ui.Menu("员工信息");
            Ui.ListMenu(employee, "财务收付票款");
            FrmCwPayment pay = Ui.Open<FrmCwPayment>();
            // The handler is registered first because the menu opens the search dialog;
            // FrmCwPayment stays open while the main list is filled.
            Ui.When<FrmSearchSalePact>(form =>
            {
                Dates(form, "2026-01-01", "2026-12-31");
                Ui.Click(form, "btnOk");
            });
            Ui.Menu("查询销售合同");
            Ui.Find<ToolStrip>(App.m_MainForm, "toolStrip").Items["btnCheckBox"].PerformClick();
            foreach (int row in rows)
            {
                // Row indexes follow the list order, which for these seeds is the contract order
                // S1, S2, S3.
                Ui.MainList().Items[row].Checked = true;
            }
            Ui.Click(pay, "btnAdd");
            return pay;
        }

        [Fact]
        public void SalesContractSearchFiltersReachTheList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Sale("S1", "华星电子", "销售", "2026-03-01", "1", "1000");
                Sale("S2", "华星电子", "退货", "2026-03-02", "2", "200");
                Sale("S3", "其他公司", "销售", "2026-03-03", "2", "300");
                Sale("S4", "华星电子", "销售", "2026-03-04", "0", "400");
                Sale("S5", "华星电子", "销售", "2025-03-05", "3", "500");
                Sale("S6", "华星电子", "销售", "2026-03-06", "3", "600", "李四");
                Ui.When<FrmSearchSalePact>(form =>
                {
                    Ui.Set(form, "textKhmc", "华星");
                    Check(form, "check销售");
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询销售合同");
                // S2 is a return, S3 another company, S4 has flg 0 and S5 falls in 2025; S6 is
                // kept even though 李四 made it.
                Assert.Equal("S1,S6", Listed());
                // S6 has flg 3, shown as 已完成 in column 7.
                Assert.Equal("已完成", Ui.MainList().Items[1].SubItems[7].Text);
            });
        }

        [Fact]
        public void ContractLineSearchFiltersReachTheList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                foreach (string[] l in new[] { new[] { "S1", "GD01", "螺丝", "销售", "1" }, new[] { "S2", "GD02", "螺母", "销售", "1" }, new[] { "S3", "GD01", "螺丝", "维修", "1" }, new[] { "S4", "GD01", "螺丝", "销售", "0" } })
                {
                    Ui.Exec("insert into xs_salesmx(htbh,khbh,khmc,htlx,htrq,ygxm,flg,spbh,spmc,spxh,spxx,spsl,spdw,spdj,spje) values('" + l[0] + "','1001','华星','" + l[3] + "','2026-03-01','admin','" + l[4] + "','" + l[1] + "','" + l[2] + "','M3','','10','个','2','20')");
                }
                Ui.When<FrmSearchSalePactMx>(form =>
                {
                    Ui.Set(form, "textSpxx", "螺丝");
                    Check(form, "check销售");
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询销售明细");
                // S2 is other goods, S3 is a repair line and S4 has flg 0, so only S1 is found.
                Assert.Equal("S1", Listed());
            });
        }

        [Fact]
        public void PurchaseContractSearchFiltersReachTheList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Buy("P1", "华星五金", "采购", "2026-03-01", "1", "100");
                Buy("P2", "华星五金", "退货", "2026-03-02", "1", "100");
                Buy("P3", "其他五金", "采购", "2026-03-03", "1", "100");
                Buy("P4", "华星五金", "采购", "2026-03-04", "3", "100");
                Ui.When<FrmSearchBuyPact>(form =>
                {
                    Ui.Set(form, "textKhmc", "华星");
                    Check(form, "check采购");
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询采购合同");
                // P2 is a return and P3 another supplier; P4 passes despite flg 3.
                Assert.Equal("P1,P4", Listed());
                Ui.When<FrmSearchBuyPact>(form =>
                {
                    // This is a new dialog with only 未完成的合同 ticked. P4 with flg 3 drops out while
                    // P2 and P3 come back, so the earlier name and type filters are not carried
                    // over.
                    Check(form, "check未完成的合同");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询采购合同");
                Assert.Equal("P1,P2,P3", Listed());
            });
        }

        [Fact]
        public void PaymentSearchFiltersReachTheList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) values('1001','华星','admin','admin','','2026-03-01','100','','银行转账','','t1','1')");
                Ui.Exec("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) values('1001','华星','admin','admin','','2026-03-02','200','','银行转账','','t2','0')");
                Ui.Exec("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) values('1001','华星','admin','admin','','2026-03-03','300','','增值税票','','t3','1')");
                Ui.Exec("insert into cw_payment(khbh,khmc,ygxm,xdxm,htxx,sfrq,sfje,hkje,sflx,bzxx,dtime,flg) values('1002','宏达','admin','admin','','2026-03-04','400','','银行转账','','t4','1')");
                Ui.When<FrmSearchPayment>(form =>
                {
                    Ui.Set(form, "textKhxx", "华星");
                    Check(form, "check收入", "check银行转账");
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询收付记录");
                // Only the first row passes: t2 has flg 0, t3 is 增值税票 and t4 belongs to 宏达.
                Assert.Equal("2026-03-01", Listed());
                // Cells 1 to 4 without the customer name leave the direction, payment type and
                // amount.
                Assert.Equal("收入|银行转账|100", string.Join("|", Ui.MainList().Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(s => s.Text).Where(t => t != "华星")));
            });
        }

        [Fact]
        public void AwaitingSettlementListsShippedUnpaidSalesAndUnpaidPurchases()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Sale("C1", "华星", "销售", "2026-03-01", "2", "1000");
                Sale("C2", "华星", "销售", "2026-03-01", "3", "1000");
                Sale("C3", "华星", "销售", "2026-03-01", "2", "1000");
                Ui.Exec("insert into xs_orders(ddbh,jllx,htbh) values('D1','发货单','C1')");
                Ui.Exec("insert into xs_orders(ddbh,jllx,htbh) values('D2','发货单','C2')");
                Paid("C1,400", "银行转账");
                // One payment can name several contracts: this htxx credits C2 with 600 and C1
                // with 100, followed by a suffix.
                Paid("C2,600,C1,100:销售合同（销售)", "现金无票");
                Paid("C2,400", "支票汇票");
                Paid("C1,900", "增值税票");
                // C12 begins with C1 but names another contract.
                Paid("C12,700", "银行转账");
                Ui.When<FrmCwSearchSalePact>(form =>
                {
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("待结算销售合同");
                // C2 has flg 3 and 600 plus 400 paid, and C3 has no 发货单; only C1 is listed.
                Assert.Equal("C1", Listed());
                // C1's total is 400 + 100 = 500: the 900 paid under 增值税票 and the 700 for C12 are
                // not counted.
                Assert.Equal(500, App.CountHjje("C1", 1));

                Buy("P1", "华星五金", "采购", "2026-03-01", "2", "500");
                Buy("P2", "华星五金", "采购", "2026-03-01", "3", "500");
                Paid("P1,100", "银行转账");
                Paid("P2,500", "银行转账");
                Ui.When<FrmCwSearchBuyPact>(form =>
                {
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("待结算采购合同");
                // P1 has 100 of 500 paid; P2, with flg 3 and its 500 paid, is not listed.
                Assert.Equal("P1", Listed());
            });
        }

        [Fact]
        public void CheckedContractsAreAddedToAPaymentAndItsMakerAloneMayEditIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','孙七','2')");
                Sale("S1", "华星", "销售", "2026-03-01", "2", "1000");
                Sale("S2", "华星", "销售", "2026-03-02", "2", "250");
                Sale("S3", "华星", "销售", "2026-03-03", "2", "800");
                // Rows 0 and 2 are S1 and S3, so the sum is 1000 + 800 = 1800.00.
                FrmCwPayment pay = AddSalePacts(1, 0, 2);
                Assert.Equal("1800.00", Ui.Find<TextBox>(pay, "textSfje").Text);
                Ui.Find<RadioButton>(pay, "radio收入").Checked = true;
                Ui.Find<RadioButton>(pay, "radio银行转账").Checked = true;
                Ui.Click(pay, "btnOk");
                Assert.Equal(1000, App.CountHjje("S1", 1));
                Assert.Equal(800, App.CountHjje("S3", 1));
                // Saving credits each checked contract with its full amount and leaves the
                // unchecked S2 at 0.
                Assert.Equal(0, App.CountHjje("S2", 1));

                Ui.When<FrmSearchPayment>(form =>
                {
                    // A range of today alone finds the payment just saved.
                    Dates(form, DateTime.Today.ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"));
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询收付记录");
                foreach (string user in new[] { "admin", "孙七" })
                {
                    // App.m_UserName is switched so the same payment is opened as each user.
                    App.m_UserName = user;
                    Ui.ListMenu(0, "收付信息");
                    FrmCwPayment view = Ui.Open<FrmCwPayment>();
                    Assert.Equal(2, Ui.Find<ListView>(view, "listView").Items.Count);
                    // Both users see the payment's two contract lines, but only admin, who saved
                    // it, gets btnOk.
                    Assert.Equal(user == "admin", Ui.Find<Button>(view, "btnOk").Visible);
                    view.Dispose();
                }
            });
        }

        [Fact]
        public void AReturnContractWithNoDiscountAmountIsSubtracted()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Sale("S1", "华星", "销售", "2026-03-01", "2", "1000");
                Sale("S2", "华星", "退货", "2026-03-02", "2", "300");
                // zkje is blanked for both contracts.
                Ui.Exec("update xs_sales set zkje=''");
                FrmCwPayment pay = AddSalePacts(0, 0, 1);
                // A return subtracts its amount: 1000 − 300 = 700.00, and its empty zkje stays an
                // empty cell.
                Assert.Equal("700.00", Ui.Find<TextBox>(pay, "textSfje").Text);
                Assert.Equal("", Ui.Find<ListView>(pay, "listView").Items[1].SubItems[2].Text);
            });
        }

        [Fact]
        public void OkRefusesPayingOutSalesWithANegativeRebateAndSavesAnOpenCellEdit()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Sale("S1", "华星", "销售", "2026-03-01", "2", "1000");
                Sale("S2", "华星", "退货", "2026-03-02", "2", "300");
                Ui.Exec("update xs_sales set zkje='50' where htbh='S2'");
                FrmCwPayment pay = AddSalePacts(0, 0, 1);
                // The return's zkje of 50 shows as -50.00 in textHkje.
                Assert.Equal("-50.00", Ui.Find<TextBox>(pay, "textHkje").Text);
                Ui.Find<RadioButton>(pay, "radio支付").Checked = true;
                Ui.Find<RadioButton>(pay, "radio银行转账").Checked = true;
                int answered = Ui.Answered;
                Ui.Answer();
                Ui.Click(pay, "btnOk");
                // Paying out with this negative amount is refused with one message box, and
                // nothing is saved.
                Assert.Equal(answered + 1, Ui.Answered);
                Assert.Equal("0", Ui.Scalar("select count(*) from cw_payment"));

                Ui.Find<RadioButton>(pay, "radio收入").Checked = true;
                ListView list = Ui.Find<ListView>(pay, "listView");
                list.Items[0].Selected = true;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0) });
                Ui.Field<ToolStripMenuItem>(pay, "修改ToolStripMenuItem").PerformClick();
                Ui.Find<TextBox>(pay, "textBox1").Text = "900";
                Ui.Click(pay, "btnOk");
                // OK saves the still open edit: S1's 900 minus S2's 300 gives sfje 600.00, and
                // htxx starts with S1,900_0.
                Assert.Equal("600.00|S1,900_0", Ui.Scalar("select sfje||'|'||substr(htxx,1,8) from cw_payment"));
            });
        }

        [Fact]
        public void ContractInfoRepairRecordAndPriceChartAreShown()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Sale("S1", "华星", "销售", "2026-03-01", "2", "1000");
                // jhqx and oem get values so the view form has something to show for them.
                Ui.Exec("update xs_sales set jhqx='30天',oem='中性' where htbh='S1'");
                Ui.Exec("insert into xs_salesmx(htbh,khmc,htlx,htrq,ygxm,flg,spbh,spmc,spsl,spdw,spdj,spje,orq,wxr,wxjl,wxlx) values('S1','华星','销售','2026-03-01','admin','2','GD01','电源','2','台','300','600','2026-01-09','李工','更换电容','B')");
                Ui.Exec("insert into xs_salesmx(htbh,khmc,htlx,htrq,ygxm,flg,spbh,spmc,spsl,spdw,spdj,spje,orq) values('S1','华星','销售','2026-03-01','admin','2','GD02','线缆','4','根','100','400','')");
                Ui.When<FrmSearchSalePact>(form =>
                {
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询销售合同");
                Ui.ListMenu(0, "合同信息");
                FrmViewSalePact pact = Ui.Open<FrmViewSalePact>();
                Assert.Equal("30天", Ui.Find<TextBox>(pact, "textJhqx").Text);
                // Rows are counted without the grid's new-row line.
                Assert.Equal(2, Ui.Find<DataGridView>(pact, "dataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                pact.Dispose();
                // With htrq null, a freshly opened view still loads both lines and ticks the radio
                // for oem 中性.
                Ui.Exec("update xs_sales set htrq=null");
                pact = new FrmViewSalePact("S1");
                pact.Show();
                Assert.True(Ui.Find<RadioButton>(pact, "radio中性").Checked);
                Assert.Equal(2, Ui.Find<DataGridView>(pact, "dataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                pact.Dispose();

                Ui.When<FrmSearchSalePactMx>(form =>
                {
                    Dates(form, "2026-01-01", "2026-12-31");
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询销售明细");
                Click(0);
                Assert.Equal("李工", Ui.Find<TextBox>(App.m_MainForm, "textWxr").Text);
                // Clicking the first line shows its repair record: 李工 as repairer and wxlx B as
                // 器件故障.
                Assert.True(Ui.Find<RadioButton>(App.m_MainForm, "radio器件故障").Checked);

                foreach (string[] l in new[] { new[] { "P2", "2026-02-01", "12.5" }, new[] { "P1", "2025-11-20", "11" }, new[] { "P3", "2026-04-01", "13" } })
                {
                    Ui.Exec("insert into kf_salesmx(htbh,khbh,khmc,htrq,gdbh,gdmc,gdsl,fhsl,gddj) values('" + l[0] + "','0001','五金','" + l[1] + "','GD01','电源','5','0','" + l[2] + "')");
                }
                Ui.Exec("insert into kf_salesmx(htbh,khbh,khmc,htrq,gdbh,gdmc,gdsl,fhsl,gddj) values('P4','0001','五金','2026-01-01','GD02','线缆','5','0','3')");
                App.m_MainForm.ClearAllControls();
                // A ViewInfo over supplier 0001's lines ordered by htrq is installed by hand,
                // giving the rows P1, P4, P2, P3.
                ViewInfo view = new ViewInfo("BuyPactMx", "select * from kf_salesmx where khbh='0001' order by htrq");
                App.m_MainForm.AddMainControl(view);
                App.m_MainForm.AddViewInfo(view);
                Click(3);
                var chart = Ui.Find<System.Windows.Forms.DataVisualization.Charting.Chart>(App.m_MainForm, "chart");
                // Clicking row 3, P3 of GD01, charts GD01's prices by date for P1, P2 and P3, with
                // dashes dropped from the labels. P4, which is GD02, is left out.
                Assert.Equal("20251120=11,20260201=12.5,20260401=13", string.Join(",", chart.Series[0].Points.Select(p => p.AxisLabel + "=" + p.YValues[0])));
            });
        }

        /// <summary>
        /// Selects a main-list row and raises the protected OnMouseClick through reflection, as a
        /// user's click would.
        /// </summary>
        static void Click(int index)
        {
            ListView list = Ui.MainList();
            list.Items[index].Selected = true;
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }
    }
}
