/*
 * Checks the login that Ui.Start performs and that the login form refuses bad credentials,
 * reporting each refusal with one message.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RentaRa.Tests
{
    public class StartTests
    {
        [Fact]
        public void ValidLoginOpensMainWindowWithTree()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // Ui.Start logs in as admin, employee 8000, whose authority includes Z; the tree
                // lists 查询库房明细 among its second-level nodes.
                Assert.Equal("admin", App.m_UserName);
                Assert.Equal("8000", App.m_UserId);
                Assert.Contains("Z", App.m_Authority);
                TreeView tree = Ui.Find<TreeView>(App.m_MainForm, "treeMenu");
                Assert.Contains("查询库房明细", tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
            });
        }

        [Fact]
        public void WrongPasswordAndDepartedEmployeeAreRefused()
        {
            Ui.Start();
            Ui.Run(() =>
            {
                // The departed employee has the right password pw but flg 0, so a correct password
                // alone must not log in.
                Ui.Exec("insert into oa_employ(ygbh,ygxm,dlmm,zwqx,flg) values('8001','gone','pw','系统管理员','0')");
                foreach (string[] login in new[] { new[] { "admin", "wrong" }, new[] { "gone", "pw" } })
                {
                    FrmLogin form = new FrmLogin();
                    form.Show();
                    Ui.Set(form, "textYgxm", login[0]);
                    Ui.Set(form, "textDlmm", login[1]);
                    // Ui.Answered counts answered message boxes; a rise of exactly one shows the
                    // refusal was reported, and a result other than OK shows the login was not
                    // accepted.
                    int answered = Ui.Answered;
                    Ui.Answer();
                    Ui.Click(form, "btnOk");
                    Assert.Equal(answered + 1, Ui.Answered);
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    form.Dispose();
                }
            });
        }
    }
}
