/*
 * Covers the supplier screens. Supplier inserts a kf_supply row with fixed contact data,
 * AllSuppliers opens the 所有供应商 list through an unfiltered search, and Listed reads the supplier
 * numbers shown. Tests then act on row 0 through the context menu to edit the supplier, add a
 * purchase contract, print an express slip, record a payment or save a memo. They check the tables
 * and forms that result. Zone and city are stored as combo-box indexes that the forms show as
 * place names.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RentaRa.Controls;
using Xunit;

namespace RentaRa.Tests
{
    public class SupplyTests
    {
        /// <summary>
        /// zone and city are combo-box indexes; an empty zhrq keeps the supplier out of the 已成交
        /// filter, and flg defaults to 2, with 0 used for a stopped supplier.
        /// </summary>
        static void Supplier(string khbh, string khmc, string ygxm, string zone, string city, string zhrq, string flg = "2")
        {
            Ui.Exec("insert into kf_supply(khbh,khmc,lxr,tel,mobl,khdz,ygxm,zone,city,zhrq,flg) values('" + khbh + "','" + khmc + "','钱八','','13900000000','杭州市西湖区','" + ygxm + "','" + zone + "','" + city + "','" + zhrq + "','" + flg + "')");
        }

        static string Listed()
        {
            // Column 1 holds the supplier number.
            return string.Join(",", Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        }

        static void AllSuppliers()
        {
            // Clicks OK with no criteria; the 所有供应商 menu then also lists stopped suppliers.
            Ui.When<FrmSearchSupply>(form => Ui.Click(form, "btnOk"));
            Ui.Menu("所有供应商");
        }

        [Fact]
        public void SearchFiltersReachTheListAndABarePlaceNameIsRefused()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','李四','2')");
                // Only 0001 passes every filter below: 0002 has another employee, 0003 city 1,
                // 0004 no zhrq, 0005 another name and 0006 zone 11.
                Supplier("0001", "华星A", "admin", "10", "0", "2026-01-01");
                Supplier("0002", "华星B", "李四", "10", "0", "2026-01-01");
                Supplier("0003", "华星C", "admin", "10", "1", "2026-01-01");
                Supplier("0004", "华星D", "admin", "10", "0", "");
                Supplier("0005", "宏达E", "admin", "10", "0", "2026-01-01");
                Supplier("0006", "华星F", "admin", "11", "0", "2026-01-01");
                Ui.When<FrmSearchSupply>(form =>
                {
                    Ui.Set(form, "textKhxx", "华星");
                    Ui.Find<ComboBox>(form, "combYgxm").SelectedValue = "admin";
                    // The city list stays empty until a zone is chosen, so zone must be set before
                    // city.
                    Assert.Empty(Ui.Find<ComboBox>(form, "combCity").Items);
                    Ui.Find<ComboBox>(form, "combZone").SelectedIndex = 10;
                    Ui.Find<ComboBox>(form, "combCity").SelectedIndex = 0;
                    Ui.Find<RadioButton>(form, "radio已成交").Checked = true;
                    Ui.Click(form, "btnOk");
                });
                Ui.Menu("所有供应商");
                Assert.Equal("0001", Listed());

                Ui.When<FrmSearchSupply>(form =>
                {
                    // A bare place name is refused: one message is answered, the form stays open,
                    // and closing it leaves the earlier list as it was.
                    Ui.Set(form, "textKhxx", "杭州市");
                    int answered = Ui.Answered;
                    Ui.Answer();
                    Ui.Click(form, "btnOk");
                    Assert.Equal(answered + 1, Ui.Answered);
                    Assert.True(form.Visible);
                    form.Close();
                });
                Ui.Menu("查询供应商");
                Assert.Equal("0001", Listed());
            });
        }

        [Fact]
        public void EditingASupplierSavesItsProvinceAndCity()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Supplier("0001", "华星A", "admin", "10", "0", "");
                AllSuppliers();
                Ui.ListMenu(0, "供应商信息");
                FrmSupplyInfo form = Ui.Open<FrmSupplyInfo>();
                // Zone 10 with city 0 is shown as 杭州.
                Assert.Equal("杭州", Ui.Find<ComboBox>(form, "combCity").Text);
                Ui.Find<ComboBox>(form, "combZone").SelectedIndex = 18;
                Ui.Find<ComboBox>(form, "combCity").SelectedIndex = 2;
                Ui.Set(form, "textKhmc", "华星电子");
                Ui.Click(form, "btnOk");
                // The chosen indexes are saved as they are; reopening shows 18 and 2 as 深圳.
                Assert.Equal("华星电子|18|2", Ui.Scalar("select khmc||'|'||zone||'|'||city from kf_supply"));
                Assert.Equal("华星电子", Ui.MainList().Items[0].SubItems[2].Text);
                Ui.ListMenu(0, "供应商信息");
                Assert.Equal("深圳", Ui.Find<ComboBox>(Ui.Open<FrmSupplyInfo>(), "combCity").Text);
            });
        }

        [Fact]
        public void NewPurchaseContractSavesHeaderAndLinesAndTheSupplierMenuListsThem()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Supplier("0001", "华星五金", "admin", "10", "0", "");
                Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl) values('GD01','电源','P1','个',0)");
                Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl) values('GD02','线缆','C2','根',0)");
                AllSuppliers();
                Ui.ListMenu(0, "新增采购合同");
                FrmBuyPactInfo form = Ui.Open<FrmBuyPactInfo>();
                // Each line picks goods by combo index, sets quantity and price and adds it; the
                // total is 10 × 2.5 + 4 × 7 = 25 + 28 = 53.00.
                foreach (string[] line in new[] { new[] { "0", "10", "2.5" }, new[] { "1", "4", "7" } })
                {
                    Ui.Find<ComboBox>(form, "combGoods").SelectedIndex = int.Parse(line[0]);
                    Ui.Set(form, "textGdsl", line[1]);
                    Ui.Set(form, "textGddj", line[2]);
                    Ui.Click(form, "btnAdd");
                }
                Ui.Set(form, "textShr", "孙七");
                // The contract number is generated by the form, so it is read before saving to
                // look the rows up.
                string htbh = Ui.Find<TextBox>(form, "textHtbh").Text;
                Ui.Click(form, "btnOk");
                // A new contract starts at flg 0 with nothing received, fhsl 0 on both lines.
                Assert.Equal("采购|0001|华星五金|admin|孙七|53.00|0", Ui.Scalar("select htlx||'|'||khbh||'|'||khmc||'|'||ygxm||'|'||shr||'|'||syje||'|'||flg from kf_sales where htbh='" + htbh + "'"));
                Assert.Equal("GD01|10|0|2.5,GD02|4|0|7", Ui.Scalar("select group_concat(gdbh||'|'||gdsl||'|'||fhsl||'|'||gddj) from (select * from kf_salesmx where htbh='" + htbh + "' and khbh='0001' order by gdbh)"));

                Ui.ListMenu(0, "查看采购合同");
                Assert.Equal("BuyPact", Ui.MainList().Parent.Name);
                Assert.Equal(htbh, Ui.MainList().Items[0].Text);
                // The main list now shows contracts, so the supplier list is reopened before the
                // second menu.
                AllSuppliers();
                Ui.ListMenu(0, "查看采购明细");
                Assert.Equal("BuyPactMx", Ui.MainList().Parent.Name);
                Assert.Equal(2, Ui.MainList().Items.Count);
            });
        }

        [Fact]
        public void ExpressSlipAndPaymentFromASupplierAreFilledFromIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Supplier("0001", "华星五金", "admin", "10", "0", "");
                AllSuppliers();
                Ui.ListMenu(0, "打印快递单据");
                // The slip form may not be open yet when the menu returns, so the test waits for
                // it.
                Ui.WaitFor(() => Application.OpenForms.OfType<FrmKddInfo>().Any());
                FrmKddInfo slip = Ui.Open<FrmKddInfo>();
                // The recipient fields are filled from the supplier's name, contact, mobile and
                // address.
                Assert.Equal("华星五金|钱八|13900000000|杭州市西湖区", string.Join("|", new[] { "textGsmc2", "textLxr2", "textLxdh2", "textGsdz2" }.Select(n => Ui.Find<TextBox>(slip, n).Text)));
                slip.Dispose();
                Ui.ListMenu(0, "财务收付票款");
                Assert.Equal("华星五金", Ui.Find<TextBox>(Ui.Open<FrmCwPayment>(), "textKhmc").Text);
            });
        }

        [Fact]
        public void MemoIsSavedAndShownAgainAndAllSuppliersListsAStoppedOne()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Supplier("0001", "华星五金", "admin", "10", "0", "");
                Supplier("0002", "旧供应商", "admin", "10", "0", "", "0");
                // Selects row 0 and raises the protected OnMouseClick through reflection to show
                // the MemoInfo panel for that supplier.
                Func<MemoInfo> memo = () =>
                {
                    ListView list = Ui.MainList();
                    list.Items[0].Selected = true;
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    return (MemoInfo)App.m_MainForm.Controls.Find("MemoInfo", true).Single();
                };
                // The search lists only 0001, leaving out 0002 with flg 0.
                Ui.When<FrmSearchSupply>(form => Ui.Click(form, "btnOk"));
                Ui.Menu("查询供应商");
                Assert.Equal("0001", Listed());
                MemoInfo first = memo();
                Ui.Set(first, "textMemo", "每月初对账");
                Ui.Click(first, "btnSave");
                // Clearing the panel and opening it again shows the memo is loaded back, not just
                // left in the old control.
                App.m_MainForm.ClearSubControl();
                Assert.Equal("每月初对账", Ui.Find<TextBox>(memo(), "textMemo").Text);

                AllSuppliers();
                // 所有供应商 includes the stopped 0002.
                Assert.Equal("0001,0002", Listed());
            });
        }
    }
}
