/*
 * Exercises warehouse receipts. Received seeds goods stock, purchase contract P1 and unlocked
 * receipt R1 and opens the 库房记录 list, and each test acts on R1 through its context menu. Stock
 * reads quantities in goods-code order so a test can compare them before and after locking,
 * unlocking or revoking. Locking moves receipt quantities into kf_goods, while revoking takes them
 * off the contract's fhsl. The voucher test locks R1 by flag before printing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class StoreTests
    {
        /// <summary>Purchase contract P1 and its 采购入库 R1 of 20 GD01 and 10 GD02, not yet locked.</summary>
        static void Received()
        {
            Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gddj) values('GD01','电源','P1','个',100,'2')");
            Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gddj) values('GD02','线缆','C2','台',5,'7')");
            Ui.Exec("insert into kf_sales(htbh,khbh,khmc,htlx,htrq,ygxm,flg,syje) values('P1','0001','五金','采购','2026-03-01','admin','2','170')");
            // GD01 has 30 of 50 received and GD02 all 10, the amounts the revoke test reduces.
            Ui.Exec("insert into kf_salesmx(htbh,gdbh,gdmc,gdxh,gddw,gdsl,fhsl,gddj) values('P1','GD01','电源','P1','个','50','30','2')");
            Ui.Exec("insert into kf_salesmx(htbh,gdbh,gdmc,gdxh,gddw,gdsl,fhsl,gddj) values('P1','GD02','线缆','C2','台','10','10','7')");
            Ui.Exec("insert into kf_orders(ddbh,jllx,htbh,khbh,khmc,htrq,ygxm,xdxm,dtime,flg) values('R1','采购入库','P1','0001','五金','2026-03-01','admin','admin','2026-03-02 10:00:00','0')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdxh,gddw,gdsl,gdxx,xdxm,dtime,flg) values('R1','采购入库','0001','五金','GD01','电源','P1','个','20','','admin','2026-03-02 10:00:00','0')");
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdxh,gddw,gdsl,gdxx,xdxm,dtime,flg) values('R1','采购入库','0001','五金','GD02','线缆','C2','台','10','加长','admin','2026-03-02 10:00:00','0')");
            Ui.Menu("库房记录");
        }

        /// <summary>A second line of GD01 in R1, 5 more.</summary>
        static void AnotherLine()
        {
            Ui.Exec("insert into kf_ordersmx(ddbh,jllx,khbh,khmc,gdbh,gdmc,gdxh,gddw,gdsl,gdxx,xdxm,dtime,flg) values('R1','采购入库','0001','五金','GD01','电源','P1','个','5','','admin','2026-03-02 10:00:00','0')");
        }

        static string Stock()
        {
            // Joined as GD01|GD02, for example 100|5 before locking.
            return Ui.Scalar("select group_concat(gdsl,'|') from (select gdsl from kf_goods order by gdbh)");
        }

        [Fact]
        public void LockingAReceiptAddsItToStockAndUnlockingTakesItBack()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Received();
                AnotherLine();
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "审核锁定记录");
                // Locking adds all of R1's lines to stock, GD01 100 + 20 + 5 = 125 and GD02 5 + 10
                // = 15, and sets flag 1 on the header and every line.
                Assert.Equal("125|15", Stock());
                Assert.Equal("1|1", Ui.Scalar("select (select flg from kf_orders)||'|'||(select group_concat(distinct flg) from kf_ordersmx)"));
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "解除锁定状态");
                // Unlocking subtracts the same amounts and resets every flag to 0.
                Assert.Equal("100|5", Stock());
                Assert.Equal("0|0", Ui.Scalar("select (select flg from kf_orders)||'|'||(select group_concat(distinct flg) from kf_ordersmx)"));
            });
        }

        [Fact]
        public void RevokingAReceiptTakesItOffTheContractAndDeletesIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Received();
                AnotherLine();
                // GD02's fhsl starts at -1, and the result of -11 shows the subtraction goes below
                // zero.
                Ui.Exec("update kf_salesmx set fhsl='-1' where gdbh='GD02'");
                // Hiding kf_salesmx makes the contract step impossible; the receipt and its three
                // lines must still be there afterwards.
                Ui.Exec("alter table kf_salesmx rename to kf_salesmx_gone");
                Ui.Answer(DialogResult.Yes);
                Ui.Answer();
                Ui.ListMenu(0, "撤销记录");
                Assert.Equal("1|3", Ui.Scalar("select (select count(*) from kf_orders)||'|'||(select count(*) from kf_ordersmx)"));
                Ui.Exec("alter table kf_salesmx_gone rename to kf_salesmx");

                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "撤销记录");
                // R1 is taken off P1: GD01 30 − 20 − 5 = 5 and GD02 −1 − 10 = −11, while the
                // contract flag stays 2.
                Assert.Equal("5|-11", Ui.Scalar("select group_concat(fhsl,'|') from (select fhsl from kf_salesmx order by gdbh)"));
                Assert.Equal("2", Ui.Scalar("select flg from kf_sales"));
                Assert.Equal("0|0", Ui.Scalar("select (select count(*) from kf_orders)||'|'||(select count(*) from kf_ordersmx)"));
                // Stock is unchanged because R1 was never locked.
                Assert.Equal("100|5", Stock());
            });
        }

        [Fact]
        public void RecordInfoShowsItsLinesAndTheGoodsListIsPrinted()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Received();
                Ui.ListMenu(0, "记录信息");
                FrmKfOrderInfo info = Ui.Open<FrmKfOrderInfo>();
                // SubItems[4] holds the line quantity.
                Assert.Equal(new[] { "GD01|20", "GD02|10" }, Ui.Find<ListView>(info, "listView").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[4].Text));
                info.Dispose();

                // Printing writes a PDF into $HOME/PDF; the files already there are noted so the
                // new one can be told apart.
                string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                // Answers the print dialog with OK.
                Ui.Dialog("DialogForm", DialogResult.OK);
                Ui.ListMenu(0, "打印货物清单");
                string page = "";
                // Polls until exactly one new file exists, extracts its text with pdftotext to
                // standard output, and repeats until that text contains 制单人.
                Ui.WaitFor(() =>
                {
                    string[] pdf = Directory.Exists(folder) ? Directory.GetFiles(folder).Except(before).ToArray() : new string[0];
                    if (pdf.Length == 1)
                    {
                        Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf[0] + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
                        page = pdftotext.StandardOutput.ReadToEnd();
                        pdftotext.WaitForExit();
                    }
                    return page.Contains("制单人");
                });
                Assert.Contains("库房货物清单【采购入库】", page);
                Assert.Contains("R1", page);
                Assert.Contains("电源", page);
                Assert.Contains("线缆", page);
            });
        }

        [Fact]
        public void PrintingTheFinanceVoucherFromARecordIssuesIt()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Received();
                // Marks R1 locked directly in the table before printing.
                Ui.Exec("update kf_orders set flg='1'");
                Ui.ListMenu(0, "打印财务单据");
                // The amount is R1's quantities at the prices seeded for GD01 and GD02, 20 × 2 +
                // 10 × 7 = 110.00; voucher number 1 is also written back to kf_orders.cwdh.
                Assert.Equal("1|采购入库|110.00", Ui.Scalar("select cwdh||'|'||jllx||'|'||hjje from cw_orders where ddbh='R1'"));
                Assert.Equal("1", Ui.Scalar("select cwdh from kf_orders where ddbh='R1'"));
            });
        }
    }
}
