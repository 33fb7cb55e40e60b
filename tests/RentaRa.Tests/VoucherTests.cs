/*
 * Tests that issuing a voucher from a sales delivery or a purchase return writes cw_orders and
 * cw_ordersmx rows and stamps the voucher number into the source document, and that vouchers can
 * be viewed and revoked from the main list. Each test starts on a new database through Ui.Start,
 * then does all its work inside Ui.Run on the UI thread. SalesDocument seeds the records; Issue
 * drives the voucher forms; message boxes are answered by answers queued beforehand.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class VoucherTests
    {
        /// <summary>
        /// Contract S1 prices GD01 at 12.5 and GD02 at 3; delivery D1 ships 4 and 10 of them, which
        /// gives the 80.00 total checked below.
        /// </summary>
        static void SalesDocument()
        {
            Ui.Exec("insert into xs_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,htje) values('S1','1001','华星','销售','2026-03-01','李四','2','1000')");
            Ui.Exec("insert into xs_salesmx(htbh,spbh,spmc,spxh,spdw,spsl,spdj,sjdj) values('S1','GD01','电源','P1','台','10','12.5','12')");
            Ui.Exec("insert into xs_salesmx(htbh,spbh,spmc,spxh,spdw,spsl,spdj,sjdj) values('S1','GD02','线缆','C2','根','50','3','2.8')");
            Ui.Exec("insert into xs_orders(ddbh,jllx,htbh,khbh,khmc,htrq,ygxm,xdxm,dtime) values('D1','发货单','S1','1001','华星','2026-03-01','李四','李四','2026-03-05 09:00:00')");
            Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D1','GD01','电源','P1','台','4')");
            Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D1','GD02','线缆','C2','根','10')");
        }

        /// <summary>
        /// Showing the form is enough to write the voucher, as the asserts after each call check.
        /// Disposing it at once keeps it out of Application.OpenForms, where Ui.Open later expects
        /// exactly one FrmCwdOrder.
        /// </summary>
        static void Issue(Form form)
        {
            form.Show();
            form.Dispose();
        }

        [Fact]
        public void IssuingVouchersWritesThemWithTheirTotalsAndMarksTheDocuments()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                SalesDocument();
                Issue(new FrmCwdOrder("") { m_Ddbh = "D1" });
                // hjje is 4 × 12.5 + 10 × 3 = 50 + 30 = 80.00, using the contract's spdj rather
                // than sjdj.
                Assert.Equal("1|发货单|S1|华星|销售|80.00|李四|admin", Ui.Scalar("select cwdh||'|'||jllx||'|'||htbh||'|'||khmc||'|'||htlx||'|'||hjje||'|'||ygxm||'|'||xdxm from cw_orders where ddbh='D1'"));
                Assert.Equal("2", Ui.Scalar("select count(*) from cw_ordersmx where cwdh=1 and ddbh='D1'"));
                Assert.Equal("50.00", Ui.Scalar("select spje from cw_ordersmx where spbh='GD01'"));
                Assert.Equal("1", Ui.Scalar("select cwdh from xs_orders where ddbh='D1'"));

                Ui.Exec("insert into kf_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,syje) values('P1','0001','五金','退货','2026-02-01','王五','2','90')");
                Ui.Exec("insert into kf_salesmx(htbh,gdbh,gdmc,gdxh,gddw,gdsl,fhsl,gddj) values('P1','GD09','垫片','M5','个','100','30','0.3')");
                Ui.Exec("insert into kf_orders(ddbh,jllx,htbh,khbh,khmc,htrq,ygxm,xdxm,dtime,flg) values('R1','采购退货','P1','0001','五金','2026-02-01','王五','王五','2026-02-03 10:00:00','1')");
                Ui.Exec("insert into kf_ordersmx(ddbh,jllx,gdbh,gdmc,gdxh,gddw,gdsl,flg) values('R1','采购退货','GD09','垫片','M5','个','30','1')");
                // This is the second voucher in the database, so it gets number 2.
                Issue(new FrmCgdOrder("") { m_Ddbh = "R1" });
                // The type 退货 comes from contract P1, and the total is 30 × 0.3 = 9.00.
                Assert.Equal("2|采购退货|退货|9.00", Ui.Scalar("select cwdh||'|'||jllx||'|'||htlx||'|'||hjje from cw_orders where ddbh='R1'"));
                Assert.Equal("2", Ui.Scalar("select cwdh from kf_orders where ddbh='R1'"));

                // a line that matches no contract line issues nothing
                Ui.Exec("insert into xs_orders(ddbh,jllx,htbh,khmc,dtime) values('D2','退货单','S1','华星','2026-03-06 09:00:00')");
                Ui.Exec("insert into xs_ordersmx(ddbh,spbh,spmc,spxh,spdw,spsl) values('D2','GD03','外壳','K1','个','1')");
                // Queued before the call, because the form shows a modal box here and the UI timer
                // can only answer answers already waiting.
                Ui.Answer();
                Issue(new FrmCwdOrder("") { m_Ddbh = "D2" });
                Assert.Equal("0", Ui.Scalar("select count(*) from cw_orders where ddbh='D2'"));
                Assert.Equal("", Ui.Scalar("select cwdh from xs_orders where ddbh='D2'"));
            });
        }

        [Fact]
        public void VoucherInfoFromTheListShowsItsLines()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                SalesDocument();
                Issue(new FrmCwdOrder("") { m_Ddbh = "D1" });
                Ui.Menu("财务单据");
                // The first row is the voucher just issued, and its info form opens as the only
                // FrmCwdOrder.
                Ui.ListMenu(0, "单据信息");
                FrmCwdOrder form = Ui.Open<FrmCwdOrder>();
                ListView lines = Ui.Find<ListView>(form, "listView");
                // Sub-items 4, 5 and 6 hold quantity, price and amount.
                Assert.Equal(new[] { "GD01|4|12.5|50.00", "GD02|10|3|30.00" }, lines.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[4].Text + "|" + i.SubItems[5].Text + "|" + i.SubItems[6].Text));
                Assert.Contains("合计金额：80.00", Ui.Find<Label>(form, "labelInfo").Text);
            });
        }

        [Fact]
        public void RevokingAVoucherClearsItAndTheListNoLongerShowsIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                SalesDocument();
                Issue(new FrmCwdOrder("") { m_Ddbh = "D1" });
                Ui.Menu("财务单据");
                Assert.Equal(1, Ui.MainList().Items.Count);
                // Yes confirms the revoke prompt that the menu click raises.
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "撤销单据");
                Assert.Equal("", Ui.Scalar("select jllx from cw_orders where cwdh=1"));
                Assert.Equal("", Ui.Scalar("select cwdh from xs_orders where ddbh='D1'"));
                Assert.Equal(0, Ui.MainList().Items.Count);
            });
        }
    }
}
