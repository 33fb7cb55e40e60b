/*
 * Each test drives the running program through the Ui helper. It calls Ui.Start, then does all its
 * work inside Ui.Run, seeds rows with Ui.Exec and opens screens by menu text or by creating a
 * form. Before any action that raises a message box it queues a reply with Ui.Answer. It then
 * checks Ui.Answered against a value read before the action, to count the prompts that were shown,
 * and checks the stored outcome with Ui.Scalar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace RentaRa.Tests
{
    public class AdminTests
    {
        [Fact]
        public void BackupWritesTheFileOfSetting1400()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // The target path goes into setting 1400 and matches what SqlConnection.FileOf
                // gives for the database "bak" + current name, so a later switch of App.m_DataBase
                // points the queries at the copy.
                string file = Path.Combine(Environment.GetEnvironmentVariable("RENTARA_DATA"), "bak" + App.m_DataBase + ".db");
                Ui.Exec("update oa_sys set cssz='" + file + "' where csbh='1400'");
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','备份员工','2')");
                int answered = Ui.Answered;
                Ui.Answer();
                Ui.Menu("数据备份");
                // Blocks until the reply queued just above has been used, which marks that the
                // backup has reported back.
                Ui.WaitFor(() => Ui.Answered > answered);
                // The employee was inserted before the backup, so finding it in the bak-prefixed
                // database proves the copy holds the current data.
                App.m_DataBase = "bak" + App.m_DataBase;
                Assert.Equal("1", Ui.Scalar("select count(*) from oa_employ where ygxm='备份员工'"));
            });
        }

        [Fact]
        public void MonthSettleCopiesEveryGoodsRowStampedWithUser()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gdxx) values('GD0001','螺丝','M3','个',120,'')");
                Ui.Exec("insert into kf_goods(gdbh,gdmc,gdxh,gddw,gdsl,gdxx) values('GD0002','螺母','M4','个',7,'')");
                // Two replies are queued: Yes for the confirmation and a default for the notice
                // after it. The wait below needs Answered to rise by two.
                Ui.Answer(DialogResult.Yes);
                int answered = Ui.Answered;
                Ui.Answer();
                Ui.Menu("库存月结");
                Ui.WaitFor(() => Ui.Answered > answered + 1);
                // Both goods rows must be copied, each stamped with the user admin and a time
                // starting with today's date and a space.
                Assert.Equal("2", Ui.Scalar("select count(*) from kf_ordersmx where xdxm='admin' and dtime like '" + DateTime.Now.ToString("yyyy-MM-dd") + " %'"));
                Assert.Equal("120", Ui.Scalar("select gdsl from kf_ordersmx where gdbh='GD0001'"));
            });
        }

        [Fact]
        public void EmployeeIsAddedAndThe11thRefusedWhileUnregistered()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // An existing 0001 row is present, yet the check below expects the first new
                // employee to get 8001.
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('0001','老员工','2')");
                for (int i = 0; i < 2; i++)
                {
                    FrmEmployInfo form = new FrmEmployInfo();
                    form.Show();
                    Ui.Set(form, "textYgxm", "张三" + i);
                    Ui.Find<ComboBox>(form, "combFlg").SelectedIndex = 2;
                    // Index 4 of combGzbm is expected to store 销售部, as the first check after the
                    // loop shows.
                    Ui.Find<ComboBox>(form, "combGzbm").SelectedIndex = 4;
                    int answered = Ui.Answered;
                    if (i == 1)
                    {
                        // n runs from 3 to 9, inserting seven rows with codes 8013 to 8019, so the
                        // table is full before the second save.
                        for (int n = 3; n < 10; n++)
                        {
                            Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('80" + (10 + n) + "','员工" + n + "','2')");
                        }
                        Ui.Answer();
                    }
                    Ui.Click(form, "btnOk");
                    // The first pass must save without any prompt, and the second must raise
                    // exactly one, the refusal, after which no 张三1 row exists.
                    Assert.Equal(answered + i, Ui.Answered);
                    form.Dispose();
                }
                Assert.Equal("销售部", Ui.Scalar("select gzbm from oa_employ where ygxm='张三0'"));
                Assert.Equal("8001", Ui.Scalar("select ygbh from oa_employ where ygxm='张三0'"));
                Assert.Equal("0", Ui.Scalar("select count(*) from oa_employ where ygxm='张三1'"));
            });
        }

        [Fact]
        public void GoodsAreAddedAndADuplicateCodeRefused()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    FrmGoodInfo form = new FrmGoodInfo();
                    form.Show();
                    Ui.Set(form, "textGdbh", "GD-001");
                    Ui.Set(form, "textGdmc", "货物" + i);
                    // Index 1 of combGddw is expected to store 台, as the last check shows.
                    Ui.Find<ComboBox>(form, "combGddw").SelectedIndex = 1;
                    int answered = Ui.Answered;
                    if (i == 1)
                    {
                        // The second pass reuses GD-001, so one prompt is expected and the count
                        // of that code stays 1.
                        Ui.Answer();
                    }
                    Ui.Click(form, "btnOk");
                    Assert.Equal(answered + i, Ui.Answered);
                    form.Dispose();
                }
                Assert.Equal("1", Ui.Scalar("select count(*) from kf_goods where gdbh='GD-001'"));
                Assert.Equal("台", Ui.Scalar("select gddw from kf_goods where gdbh='GD-001' and gdmc='货物0'"));
            });
        }

        [Fact]
        public void AttendanceRecordIsAddedWithItsDayCount()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // The same 2 to 4 March span is saved twice. With hours 0 the record must count 3
                // days, 2 to 4 counted inclusively, and with 4 hours it must count 2 days.
                foreach (string hours in new[] { "0", "4" })
                {
                    FrmKaoQin form = new FrmKaoQin("", "admin");
                    form.Show();
                    // Index 3 of combKqlx is expected to be stored as flg '3'.
                    Ui.Find<ComboBox>(form, "combKqlx").SelectedIndex = 3;
                    Ui.Find<DateTimePicker>(form, "dateHtrq1").Value = new DateTime(2026, 3, 2);
                    Ui.Find<DateTimePicker>(form, "dateHtrq2").Value = new DateTime(2026, 3, 4);
                    Ui.Set(form, "textHour", hours);
                    Ui.Set(form, "textKqxx", "事假" + hours);
                    Ui.Click(form, "btnOk");
                    form.Dispose();
                }
                Assert.Equal("3", Ui.Scalar("select days from oa_kqdays where ygxm='admin' and kqxx='事假0' and flg='3'"));
                Assert.Equal("2", Ui.Scalar("select days from oa_kqdays where kqxx='事假4' and hours=4"));
            });
        }

        [Fact]
        public void NoteIsSavedChangedAndDeleted()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                string today = DateTime.Today.ToString("yyyy-MM-dd");
                // Closing the form must save its text. The third, empty text must delete the day's
                // row, leaving oa_notes empty.
                foreach (string text in new[] { "拜访客户", "改为明天拜访", "" })
                {
                    Ui.Menu("工作日记");
                    FrmNote note = Application.OpenForms.OfType<FrmNote>().Single();
                    Assert.Equal(today, note.Text);
                    Ui.Find<TextBox>(note, "textBox").Text = text;
                    note.Close();
                    Assert.Equal(text, Ui.Scalar("select note from oa_notes where ygxm='admin' and gzrq='" + today + "'"));
                }
                Assert.Equal("0", Ui.Scalar("select count(*) from oa_notes"));

                Ui.Menu("工作日记");
                FrmNote kept = Application.OpenForms.OfType<FrmNote>().Single();
                Ui.Find<TextBox>(kept, "textBox").Text = "写入失败时留下";
                // Renaming the table makes the save fail. The queued reply takes the error
                // message, and the form must stay open until a close succeeds after the table is
                // restored.
                Ui.Exec("alter table oa_notes rename to oa_notes_x");
                Ui.Answer();
                kept.Close();
                Assert.False(kept.IsDisposed);
                Ui.Exec("alter table oa_notes_x rename to oa_notes");
                kept.Close();
                Assert.Equal("写入失败时留下", Ui.Scalar("select note from oa_notes"));
            });
        }

        [Fact]
        public void ReportDrawsEachOfItsFourReports()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                Ui.Exec("insert into oa_employ(ygbh,ygxm,flg) values('8001','李四','2')");
                Ui.Exec("insert into xs_guest(khbh,khmc,ygxm,zhrq,flg) values('1001','甲','李四','2026-01-05','2')");
                // Of two guests, only 1001 has a zhrq, so the first report expects 2 guests in all
                // and 1 that closed a deal.
                Ui.Exec("insert into xs_guest(khbh,khmc,ygxm,zhrq,flg) values('1002','乙','李四','','2')");
                Ui.Exec("insert into xs_sales(htbh,htlx,htrq,ygxm,syje,flg) values('X1','销售','2026-01-10','李四','30000','3')");
                Ui.Exec("insert into xs_sales(htbh,htlx,htrq,ygxm,syje,flg) values('X2','退货','2026-02-10','李四','10000','3')");
                // X1's 30000 less the 10000 return X2 gives 20000, expected as 2. X3, with flg '2'
                // and owner admin, must not count: by month that is 3, -1 and 0 for January to
                // March.
                Ui.Exec("insert into xs_sales(htbh,htlx,htrq,ygxm,syje,flg) values('X3','销售','2026-02-11','admin','50000','2')");
                Ui.Menu("统计报表");
                FrmReportDlg form = Application.OpenForms.OfType<FrmReportDlg>().Single();
                Chart chart = Ui.Field<Chart>(form, "chart");
                Ui.Find<DateTimePicker>(form, "dateHtrq1").Value = new DateTime(2026, 1, 1);
                Ui.Find<DateTimePicker>(form, "dateHtrq2").Value = new DateTime(2026, 12, 31);
                Func<int, string> report = index =>
                {
                    Ui.Find<ComboBox>(form, "combRept").SelectedIndex = index;
                    Ui.Click(form, "btnOk");
                    // Drawing to a bitmap runs the chart's paint code on each report's series.
                    chart.DrawToBitmap(new System.Drawing.Bitmap(400, 300), new System.Drawing.Rectangle(0, 0, 400, 300));
                    return string.Join(" ", chart.Series.Select(s => s.Name + ":" + string.Join(",", s.Points.Select(p => p.AxisLabel + "=" + p.YValues[0]))));
                };
                Assert.Equal("全部客户:李四=2 成交客户:李四=1", report(0));
                Assert.Equal("销售金额:李四=2", report(1));
                Assert.StartsWith("销售金额:2026-01=3,2026-02=-1,2026-03=0,", report(2));
                Assert.Equal("销售金额:2026=2", report(3));
                form.Dispose();
            });
        }

        [Fact]
        public void GuestGroupIsAddedRenamedAndDeletedAndTheTreeFollows()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                TreeView menu = Ui.Find<TreeView>(App.m_MainForm, "treeMenu");
                Func<string> groups = () => string.Join(",", Ui.Nodes(menu.Nodes).First(n => n.Text == "客户分组").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The handler is registered before the menu call at the end, which opens
                // FrmGuestGrp and so runs it.
                Ui.When<FrmGuestGrp>(form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeView_Group");
                    tree.SelectedNode = tree.Nodes[0];
                    Ui.Field<ToolStripMenuItem>(form, "添加分组ToolStripMenuItem").PerformClick();
                    Assert.StartsWith("新建分组", groups());

                    TreeNode node = tree.Nodes[0].Nodes[0];
                    Ui.Exec("insert into xs_guest(khbh,khmc,grup,flg) values('1001','甲','" + node.Tag + "','2')");
                    tree.SelectedNode = node;
                    Ui.Field<ToolStripMenuItem>(form, "修改分组ToolStripMenuItem").PerformClick();
                    tree.Controls.OfType<TextBox>().Single().Text = "VIP";
                    // Invokes TreeView's non-public LabelEditFinished to end the label edit, as if
                    // the user had finished typing.
                    typeof(TreeView).GetMethod("LabelEditFinished", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(tree, new object[] { null, EventArgs.Empty });
                    Assert.Equal("VIP", groups());
                    // The rename must change setting 8000 to GRPVIP8000 and update the group of
                    // the guest that used the old tag.
                    Assert.Equal("GRPVIP8000", Ui.Scalar("select cssz from oa_sys where csbh='8000'"));
                    Assert.Equal("GRPVIP8000", Ui.Scalar("select grup from xs_guest where khbh='1001'"));

                    // Yes is queued for the delete confirmation. The group must leave the tree,
                    // and the guest's grup must be emptied.
                    Ui.Answer(DialogResult.Yes);
                    Ui.Field<ToolStripMenuItem>(form, "删除分组ToolStripMenuItem").PerformClick();
                    Assert.Equal("", groups());
                    Assert.Equal("", Ui.Scalar("select grup from xs_guest where khbh='1001'"));
                    form.Close();
                });
                Ui.Menu("客户分组");
            });
        }
    }
}
