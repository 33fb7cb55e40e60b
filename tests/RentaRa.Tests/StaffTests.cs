/*
 * Covers editing records reached from list context menus: employees, attendance, goods and staff
 * payments. Each test seeds rows with SQL, opens a list by menu, opens the edit form for a row
 * with Ui.ListMenu and saves with btnOk. It then checks that the table was updated in place and
 * that the list shows the new values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class StaffTests
    {
        [Fact]
        public void EditingAnEmployeeFromTheListKeepsItsNumber()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // The seeded 8001 lands at row 1 of the employee list, after admin.
                Ui.Exec("insert into oa_employ(ygbh,ygxm,ygxb,gzbm,zwqx,rzrq,flg) values('8001','王五','男','销售部','系统管理员','2025-05-06','2')");
                Ui.Menu("员工信息");
                Ui.ListMenu(1, "员工信息");
                FrmEmployInfo form = Ui.Open<FrmEmployInfo>();
                Assert.Equal("王五", Ui.Find<TextBox>(form, "textYgxm").Text);
                Ui.Set(form, "textYgxm", "王小五");
                Ui.Set(form, "textMobl", "13900000000");
                Ui.Click(form, "btnOk");
                Assert.Equal("王小五|13900000000|销售部", Ui.Scalar("select ygxm||'|'||mobl||'|'||gzbm from oa_employ where ygbh='8001'"));
                // Two rows, admin and 8001, show the edit updated the existing record instead of
                // inserting another.
                Assert.Equal("2", Ui.Scalar("select count(*) from oa_employ"));
                Assert.Equal("王小五", Ui.MainList().Items[1].SubItems[1].Text);
            });
        }

        [Fact]
        public void EditingAttendanceRewritesItAndRegistrationFromEmployPreselects()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // Flag 3 is shown as 事假 although kqxx holds other text, so the list takes the type
                // from flg, not kqxx.
                Ui.Exec("insert into oa_kqdays(ygxm,ksrq,jsrq,days,hours,kqxx,dtime,flg) values('admin','2026-03-02','2026-03-02',1,0,'请假','2026-03-01 08:00:00','3')");
                Ui.Menu("考勤记录");
                Assert.Equal("事假", Ui.MainList().Items[0].SubItems[1].Text);
                Ui.ListMenu(0, "考勤信息");
                FrmKaoQin form = Ui.Open<FrmKaoQin>();
                // Type index 4 is saved as flg 4 and shown as 病假; an end date of 3 March makes the
                // span 2 days.
                Ui.Find<ComboBox>(form, "combKqlx").SelectedIndex = 4;
                Ui.Find<DateTimePicker>(form, "dateHtrq2").Value = new DateTime(2026, 3, 3);
                Ui.Set(form, "textKqxx", "感冒");
                Ui.Click(form, "btnOk");
                // One row remaining shows the edit rewrote the record rather than adding one.
                Assert.Equal("1", Ui.Scalar("select count(*) from oa_kqdays"));
                Assert.Equal("4|2|感冒", Ui.Scalar("select flg||'|'||days||'|'||kqxx from oa_kqdays"));
                Assert.Equal("病假", Ui.MainList().Items[0].SubItems[1].Text);

                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','赵六','2')");
                Ui.Menu("员工信息");
                // Row 1 of the employee list is 赵六, and the attendance form opens with that name
                // already chosen.
                Ui.ListMenu(1, "考勤登记");
                Assert.Equal("赵六", Ui.Open<FrmKaoQin>().Controls.Find("combYgxm", true).Cast<ComboBox>().Single().SelectedValue);
            });
        }

        [Fact]
        public void EditingGoodsChangesNameAndUnitButNotTheCode()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gdxx,alert,store,clid) values('GD0009','垫片','M5','个',40,'','5','一号库房',2)");
                Ui.Menu("货物信息");
                Ui.ListMenu(0, "货物信息");
                FrmGoodInfo form = Ui.Open<FrmGoodInfo>();
                // The goods code is read-only on edit, so only name and unit change; stock 40 and
                // clid 2 must survive the save.
                Assert.True(Ui.Find<TextBox>(form, "textGdbh").ReadOnly);
                Ui.Set(form, "textGdmc", "弹簧垫片");
                Ui.Find<ComboBox>(form, "combGddw").SelectedValue = "套";
                Ui.Click(form, "btnOk");
                Assert.Equal("GD0009|弹簧垫片|套|40|2", Ui.Scalar("select gdbh||'|'||gdmc||'|'||gddw||'|'||gdsl||'|'||clid from kf_goods"));
                Assert.Equal("弹簧垫片", Ui.MainList().Items[0].SubItems[1].Text);
            });
        }

        [Fact]
        public void PaymentForAnEmployeeIsFilledFromStaffAndSavedUnderItsNumber()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','孙七','2')");
                Ui.Menu("员工信息");
                Ui.ListMenu(1, "财务收付票款");
                FrmCwPayment form = Ui.Open<FrmCwPayment>();
                // The form takes the employee's name from the selected row; 支付 is saved as flg 0
                // and the employee number goes into khbh.
                Assert.Equal("孙七", Ui.Find<TextBox>(form, "textYgxm").Text);
                Ui.Find<RadioButton>(form, "radio支付").Checked = true;
                Ui.Find<RadioButton>(form, "radio现金无票").Checked = true;
                Ui.Set(form, "textSfje", "500");
                Ui.Click(form, "btnOk");
                Assert.Equal("孙七|500|0|现金无票|admin", Ui.Scalar("select ygxm||'|'||sfje||'|'||flg||'|'||sflx||'|'||xdxm from cw_payment where khbh='8001'"));

                // With the authority string narrowed to these letters the payment item is no
                // longer available, and Ui.ListMenu raises an xUnit true-assertion failure, which
                // the test expects.
                App.m_Authority = "cefijklmnoqsvwZ";
                Ui.MainList().Items[1].Selected = true;
                Assert.Throws<Xunit.Sdk.TrueException>(() => Ui.ListMenu(1, "财务收付票款"));
            });
        }
    }
}
