/*
 * Drives the express screens through the Ui helper. It adds, edits and deletes a courier company
 * in oa_express, saves parcel slips from FrmKddInfo into oa_exphistory, cancels a parcel, shows
 * its tracking and saves label print positions. Each test seeds rows with plain SQL and acts
 * through menus, list menus and form buttons. It then reads results back through SQL scalars and
 * the main list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RentaRa.Controls;
using Xunit;

namespace RentaRa.Tests
{
    public class ExpressTests
    {
        /// <summary>
        /// Seeds two companies, SF with dzmd 'Y' and ZT with dzmd 'N'. It also seeds customer 1001,
        /// whose tel is empty and whose contact, mobile and address later appear on saved slips.
        /// </summary>
        static void Companies()
        {
            Ui.Exec("insert into oa_express(code,kdgs,flg,dzmd) values('SF','顺丰','1','Y')");
            Ui.Exec("insert into oa_express(code,kdgs,flg,dzmd) values('ZT','中通','1','N')");
            Ui.Exec("insert into xs_guest(khbh,khmc,lxr,tel,mobl,khdz,ygxm,flg) values('1001','华星','赵经理','','13700000000','上海市浦东新区','admin','2')");
        }

        /// <summary>
        /// Opens a slip form for customer 1001, picks the company by name as the combo value, sets
        /// combFlg to its third entry and the typed number, then presses OK; the form is returned
        /// to the caller.
        /// </summary>
        static FrmKddInfo Slip(string kdgs, string kddh = "")
        {
            FrmKddInfo form = new FrmKddInfo("") { m_Khbh = "1001" };
            form.Show();
            Ui.Find<ComboBox>(form, "combKdgs").SelectedValue = kdgs;
            Ui.Find<ComboBox>(form, "combFlg").SelectedIndex = 2;
            Ui.Set(form, "textKddh", kddh);
            Ui.Click(form, "btnOk");
            return form;
        }

        [Fact]
        public void CompanyIsAddedEditedAndDeletedThroughTheKdgsList()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Menu("快递公司");
                Ui.ListMenu(-1, "增加快递公司");
                FrmKdgsInfo form = Ui.Open<FrmKdgsInfo>();
                Ui.Set(form, "textCode", "YD");
                Ui.Set(form, "textKdgs", "韵达");
                Ui.Set(form, "textYjzh", "A001");
                Ui.Click(form, "btnOk");
                Assert.Equal("韵达", Ui.MainList().Items[0].SubItems[1].Text);

                Ui.ListMenu(0, "修改快递公司");
                form = Ui.Open<FrmKdgsInfo>();
                Assert.Equal("A001", Ui.Find<TextBox>(form, "textYjzh").Text);
                Ui.Set(form, "textKdgs", "韵达快递");
                Ui.Find<CheckBox>(form, "check电子面单").Checked = true;
                // m_Picture is private, so reflection puts three bytes into it; the pic length of
                // 3 checked below shows the bytes reach the database.
                typeof(FrmKdgsInfo).GetField("m_Picture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(form, new byte[] { 1, 2, 3 });
                Ui.Click(form, "btnOk");
                // One row remains after the edit: code YD is kept, the new name, account and
                // ticked dzmd are saved, and flg is 1.
                Assert.Equal("1|YD|韵达快递|A001|Y|1", Ui.Scalar("select count(*)||'|'||code||'|'||kdgs||'|'||yjzh||'|'||dzmd||'|'||flg from oa_express"));
                Assert.Equal("3", Ui.Scalar("select length(pic) from oa_express"));

                // The answer is queued before the menu click so that the delete's question gets
                // Yes.
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "删除快递公司");
                Assert.Equal("0", Ui.Scalar("select count(*) from oa_express"));
                Assert.Equal(0, Ui.MainList().Items.Count);
            });
        }

        [Fact]
        public void EWaybillSlipGetsItsNumberFromTheServiceAndAPaperSlipKeepsTheTypedOne()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Companies();
                Slip("顺丰");
                // No number was typed for 顺丰, yet SF100000001 is saved. Contact, mobile and
                // address come from customer 1001, and lxr1 is admin.
                Assert.Equal("SF100000001|2|1001|赵经理|13700000000|上海市浦东新区|admin", Ui.Scalar("select kddh||'|'||flg||'|'||khbh||'|'||lxr2||'|'||lxdh2||'|'||gsdz2||'|'||lxr1 from oa_exphistory where kdgs='顺丰'"));

                Slip("中通", "ZT7788");
                Assert.Equal("ZT7788", Ui.Scalar("select kddh from oa_exphistory where kdgs='中通'"));
                // The paper slip opens a print form whose recipient label carries the customer's
                // contact.
                FrmKdZzdOrder paper = Ui.Open<FrmKdZzdOrder>();
                Assert.Equal("赵经理", Ui.Find<Label>(paper, "label4").Text);

                Ui.Menu("快递记录");
                Assert.Equal(new[] { "SF100000001", "ZT7788" }, Ui.MainList().Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).OrderBy(t => t));
            });
        }

        [Fact]
        public void CancellingAParcelCancelsItWithTheServiceAndEmptiesItsState()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Companies();
                Slip("顺丰");
                // With the number changed to SF999 the cancel does not go through: after Yes and
                // one more message box the row keeps flg 2.
                Ui.Exec("update oa_exphistory set kddh='SF999'");
                Ui.Menu("快递记录");
                Ui.Answer(DialogResult.Yes);
                Ui.Answer();
                Ui.ListMenu(0, "撤销快递");
                Assert.Equal("2", Ui.Scalar("select flg from oa_exphistory"));

                Ui.Exec("update oa_exphistory set kddh='SF100000001'");
                Ui.Menu("快递记录");
                Ui.Answer(DialogResult.Yes);
                Ui.ListMenu(0, "撤销快递");
                // With the real number the cancel succeeds: flg is emptied and the list greys the
                // row.
                Assert.Equal("", Ui.Scalar("select flg from oa_exphistory"));
                Assert.Equal(System.Drawing.Color.LightGray, Ui.MainList().Items[0].ForeColor);
                // dtime is reduced to digits for OrderCancelByJson, e.g. 2026-03-05 10:00:00
                // becomes 20260305100000. Cancelling the same parcel again then reports Success
                // false.
                string dtime = Ui.Scalar("select dtime from oa_exphistory").Replace("-", "").Replace(" ", "").Replace(":", "");
                Assert.False((bool)JObject.Parse(new KdApiEOrderDemo().OrderCancelByJson("SF", dtime, "SF100000001", "", ""))["Success"]);
            });
        }

        [Fact]
        public void ClickingAParcelShowsItsTrackingAndPrintPositionsAreReadBack()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Companies();
                Slip("顺丰");
                Ui.Menu("快递记录");
                ListView list = Ui.MainList();
                list.Items[0].Selected = true;
                // OnMouseClick is protected, so reflection raises the click on the selected row,
                // which puts a TraceInfo control on the main form.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                TraceInfo trace = (TraceInfo)App.m_MainForm.Controls.Find("TraceInfo", true).Single();
                Assert.StartsWith("已下单：admin 寄往 赵经理", Ui.Find<ListView>(trace, "listView").Items[0].SubItems[1].Text);

                Ui.Menu("快递公司");
                Ui.ListMenu(0, "设置打印位置");
                FrmKdZzdOrder edit = Ui.Open<FrmKdZzdOrder>();
                // In position-setting mode the recipient label shows the placeholder 收件人 instead
                // of a name.
                Assert.Equal("收件人", Ui.Find<Label>(edit, "label4").Text);
                Ui.Find<Label>(edit, "label4").Location = new System.Drawing.Point(300, 140);
                Ui.Click(edit, "btnOk");
                // A new print form for 中通 with 钱八 as recipient reads back the saved label position
                // and shows the name there.
                FrmKdZzdOrder print = new FrmKdZzdOrder("中通", "", "", "", "", "钱八", "", "", "", "");
                print.Show();
                Assert.Equal(new System.Drawing.Point(300, 140), Ui.Find<Label>(print, "label4").Location);
                Assert.Equal("钱八", Ui.Find<Label>(print, "label4").Text);
                print.Dispose();
            });
        }
    }
}
