/*
 * Drives the sales-document screens end to end. Each test starts the app with Ui.Start, seeds the
 * xs_ and cw_ tables with raw SQL inside Ui.Run, and opens the document list through the 查询销售单据
 * menu with a search handler registered beforehand. It then acts on list rows through their
 * context menu and checks both the forms and the database. Shipped builds the shared fixture of
 * contract S1 and shipment D1, and Document inserts bare headers that the tests add lines to.
 * Seeding comes before the menu, since the list is loaded from the tables when the menu runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RentaRa.Controls;
using Xunit;

namespace RentaRa.Tests
{
    public class SalesDocTests
    {
        /// <summary>
        /// Today's date in the yyyy-MM-dd form the tables store, so documents seeded with it pass
        /// the search's date filter while those dated 2020 do not.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// Inserts only an xs_orders header tied to contract S1 and customer 1001; the caller adds
        /// any xs_ordersmx lines itself. Values are concatenated into the SQL, so they must not
        /// contain quotes.
        /// </summary>
        static void Document(string ddbh, string jllx, string khmc, string dtime)
        {
            Ui.Exec("insert into xs_orders(ddbh,jllx,htbh,khbh,khmc,htrq,ygxm,xdxm,dtime) values('" + ddbh + "','" + jllx + "','S1','1001','" + khmc + "','2026-03-01','admin','admin','" + dtime + "')");
        }

        /// <summary>A fully shipped contract S1 and its 发货单 D1 shipping 4 of GD01 and 10 of GD02.</summary>
        static void Shipped()
        {
            Ui.Exec("insert into xs_guest(khbh,khmc,lxr,tel,mobl,khdz,ygxm,flg) values('1001','华星','赵经理','021-5555','','上海市浦东新区','admin','2')");
            // htje 275 is the contract total: 10 × 12.5 for GD01 plus 50 × 3 for GD02 is 125 +
            // 150. Flag 3 goes with fhsl equal to spsl on both lines.
            Ui.Exec("insert into xs_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,htje) values('S1','1001','华星','销售','2026-03-01','admin','3','275')");
            Ui.Exec("insert into xs_salesmx(htbh,spbh,spmc,spxh,spdw,spsl,fhsl,spdj) values('S1','GD01','电源','P1','台','10','10','12.5')");
            Ui.Exec("insert into xs_salesmx(htbh,spbh,spmc,spxh,spdw,spsl,fhsl,spdj) values('S1','GD02','线缆','C2','根','50','50','3')");
            // D1's two lines at the contract prices come to 4 × 12.5 + 10 × 3 = 80, the amount the
            // finance tests expect.
            Document("D1", "发货单", "华星", Today + " 09:00:00");
            Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D1','GD01','电源','P1','台','4')");
            Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D1','GD02','线缆','C2','根','10')");
        }

        static void Search(string khmc)
        {
            // Registered before the menu so the handler fills the search form when the menu opens
            // it; an empty name leaves the customer filter open.
            Ui.When<FrmSearchXsOrder>(form =>
            {
                Ui.Set(form, "textKhmc", khmc);
                Ui.Click(form, "btnOk");
            });
            Ui.Menu("查询销售单据");
        }

        [Fact]
        public void SearchFiltersReachTheList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // Of the four documents only D1 passes all three filters: D2 is a production
                // order, D3 belongs to another customer and D4 is dated outside today.
                Document("D1", "发货单", "华星电子", Today + " 09:00:00");
                Document("D2", "生产单", "华星电子", Today + " 10:00:00");
                Document("D3", "发货单", "宏达", Today + " 11:00:00");
                Document("D4", "发货单", "华星电子", "2020-01-01 09:00:00");
                Ui.When<FrmSearchXsOrder>(form =>
                {
                    Ui.Set(form, "textKhmc", "华星");
                    Ui.Find<CheckBox>(form, "check发货单").Checked = true;
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("查询销售单据");
                Assert.Equal(new[] { "D1" }, Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void DocumentInfoOpensTheLayoutOfSetting1301OrTheProductionOrder()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Shipped();
                Document("D2", "生产单", "华星", Today + " 10:00:00");
                Search("");
                // Setting 1301 in oa_sys picks which form 单据信息 opens for a shipment: FHD gives
                // FrmFhdOrder titled 发货单, SHD gives FrmShdOrder titled 送货单. The setting is
                // rewritten before each open, so the menu must read it at open time.
                foreach (string setting in new[] { "FHD", "SHD" })
                {
                    Ui.Exec("update oa_sys set cssz='" + setting + "' where csbh='1301'");
                    Ui.ListMenu(0, "单据信息");
                    FrmXsOrder form = Ui.Open<FrmXsOrder>();
                    Assert.IsType(setting == "FHD" ? typeof(FrmFhdOrder) : typeof(FrmShdOrder), form);
                    Assert.Equal(setting == "FHD" ? "发货单" : "送货单", form.Text);
                    // The address comes from the xs_guest row for customer 1001, and the list
                    // shows D1's two goods lines.
                    Assert.Contains("上海市浦东新区", Ui.Find<Label>(form, "labelInfo").Text);
                    Assert.Equal(2, Ui.Find<ListView>(form, "listView").Items.Count);
                    form.Dispose();
                }
                // Row 1 is the 生产单 D2, which opens FrmScdOrder whatever setting 1301 holds.
                Ui.ListMenu(1, "单据信息");
                Assert.Equal("生产单", Ui.Open<FrmScdOrder>().Text);
            });
        }

        [Fact]
        public void RevokingAShipmentTakesItsQuantitiesOffTheContractAndDeletesItWithItsVoucher()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Shipped();
                // Voucher 7 and its line belong to D1 so the revoke can be checked to delete them;
                // the extra GD01 line raises D1 to 5 of GD01 and 10 of GD02.
                Ui.Exec("insert into cw_orders(cwdh,ddbh,jllx,hjje) values(7,'D1','','80.00')");
                Ui.Exec("insert into cw_ordersmx(cwdh,ddbh,spbh) values(7,'D1','GD01')");
                Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D1','GD01','电源','P1','台','1')");
                // D2 is a return with a negative quantity, revoked last to show that a minus line
                // adds back to fhsl.
                Document("D2", "退货单", "华星", Today + " 10:00:00");
                Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D2','GD02','线缆','C2','根','-10')");
                Search("");
                // Hiding xs_salesmx makes the contract step impossible; the first Answer confirms
                // the prompt and the second answers the message that follows. Counts staying at
                // 2|4|1|1 show nothing is deleted when the contract cannot be updated.
                Ui.Exec("alter table xs_salesmx rename to xs_salesmx_gone");
                Ui.Answer(DialogResult.Yes);
                Ui.Answer();
                Ui.ListMenu(0, "撤销单据");
                Assert.Equal("2|4|1|1", Ui.Scalar("select (select count(*) from xs_orders)||'|'||(select count(*) from xs_ordersmx)||'|'||(select count(*) from cw_orders)||'|'||(select count(*) from cw_ordersmx)"));
                Ui.Exec("alter table xs_salesmx_gone rename to xs_salesmx");

                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "撤销单据");
                // Revoking D1 subtracts its quantities from S1: 10 − 5 = 5 for GD01 and 50 − 10 =
                // 40 for GD02, and the contract flag drops from 3 to 2.
                Assert.Equal("5|40", Ui.Scalar("select group_concat(fhsl,'|') from xs_salesmx where htbh='S1'"));
                Assert.Equal("2", Ui.Scalar("select flg from xs_sales where htbh='S1'"));
                // D1, its three lines, voucher 7 and its line are gone; only D2 and its line
                // remain, now at row 0.
                Assert.Equal("1|1|0|0", Ui.Scalar("select (select count(*) from xs_orders)||'|'||(select count(*) from xs_ordersmx)||'|'||(select count(*) from cw_orders)||'|'||(select count(*) from cw_ordersmx)"));
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "撤销单据");
                // Revoking the return subtracts −10, bringing GD02 from 40 back to 50.
                Assert.Equal("5|50", Ui.Scalar("select group_concat(fhsl,'|') from xs_salesmx where htbh='S1'"));
                Assert.Equal(0, Ui.MainList().Items.Count);
            });
        }

        [Fact]
        public void ShippingInfoSetsTheDateAndOrderInfoShowsIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Shipped();
                Search("");
                Ui.ListMenu(0, "发货信息");
                FrmHuoYunInfo form = Ui.Open<FrmHuoYunInfo>();
                Ui.Find<DateTimePicker>(form, "dateFhrq").Value = new DateTime(2026, 3, 6);
                Ui.Click(form, "btnOk");
                Assert.Equal("2026-03-06", Ui.Scalar("select fhrq from xs_orders where ddbh='D1'"));
                ListView list = Ui.MainList();
                Assert.Equal(Color.Green, list.Items[0].ForeColor);
                list.Items[0].Selected = true;
                // OnMouseClick is protected on Control, so it is invoked through reflection to
                // raise the click that shows the OrderInfo panel.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                OrderInfo info = (OrderInfo)App.m_MainForm.Controls.Find("OrderInfo", true).Single();
                Assert.Contains("发货日期：2026-03-06", Ui.Find<Label>(info, "labelInfo").Text);
                Assert.Equal(2, Ui.Find<ListView>(info, "listView").Items.Count);
            });
        }

        [Fact]
        public void PrintingTheFinanceVoucherIssuesItAndViewingListsIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Shipped();
                Document("D2", "退货单", "华星", Today + " 10:00:00");
                Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D2','GD02','线缆','C2','根','-10')");
                Search("");
                // The return D2 is row 1; its voucher amount is −10 × 3 = −30.00 at GD02's
                // contract price.
                Ui.ListMenu(1, "打印财务单据");
                Assert.Equal("-30.00", Ui.Scalar("select hjje from cw_orders where ddbh='D2'"));
                Ui.Open<FrmCwdOrder>().Dispose();
                Ui.ListMenu(0, "打印财务单据");
                // D1 gives 4 × 12.5 + 10 × 3 = 80.00.
                Assert.Equal("80.00", Ui.Scalar("select hjje from cw_orders where ddbh='D1'"));
                Ui.Open<FrmCwdOrder>().Dispose();
                // Viewing switches the main list to the CwOrder view, which lists a single voucher
                // numbered 2, issued after D2's.
                Ui.ListMenu(0, "查看财务单据");
                Assert.Equal("CwOrder", Ui.MainList().Parent.Name);
                Assert.Equal(new[] { "2" }, Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }
    }
}
