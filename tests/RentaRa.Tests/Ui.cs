using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RentaRa.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, answers the dialogs and message
    /// boxes that the program opens, and starts each test on a new database, logged in as admin.
    /// </summary>
    static class Ui
    {
        static Control s_Invoker;
        static Exception s_Error;

        static void Init()
        {
            if (s_Invoker != null)
            {
                return;
            }
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => s_Error = e.Exception;
                s_Invoker = new Control();
                s_Invoker.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerBoxes();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            // Forms are released while the display is still there: their finalizers fail after it.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    f.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
        }

        /// <summary>Runs the action on the UI thread and rethrows what it or an event handler threw.</summary>
        public static void Run(Action action)
        {
            Init();
            Exception error = null;
            s_Invoker.Invoke(new Action(() =>
            {
                try { action(); } catch (Exception e) { error = e; }
            }));
            error = error ?? s_Error;
            s_Error = null;
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>A new data folder and database, and a logged-in main window, shown.</summary>
        public static void Start()
        {
            Environment.SetEnvironmentVariable("RENTARA_DATA", Path.Combine(Path.GetTempPath(), "rentara-tests", Guid.NewGuid().ToString("N")));
            s_Answers.Clear();
            Run(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    f.Dispose();
                }
                FrmLogin login = new FrmLogin();
                login.Show();
                App.m_DataBase = "t" + Guid.NewGuid().ToString("N");
                Set(login, "textYgxm", "admin");
                Set(login, "textDlmm", "admin");
                Click(login, "btnOk");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                App.m_MainForm = new MainForm();
                App.m_MainForm.Show();
            });
        }

        /// <summary>Clicks a function of the main window's tree.</summary>
        public static void Menu(string text)
        {
            TreeView tree = Find<TreeView>(App.m_MainForm, "treeMenu");
            TreeNode node = Nodes(tree.Nodes).First(n => n.Text == text);
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>A private field of a form, such as a menu item or a chart.</summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Selects row index (none for -1) of the main list, opens its context menu and clicks the item.</summary>
        public static void ListMenu(int index, string text)
        {
            ListView list = MainList();
            list.SelectedItems.Clear();
            if (index >= 0)
            {
                list.Items[index].Selected = true;
            }
            ContextMenuStrip menu = Field<ContextMenuStrip>(list.Parent, "contextMenuStrip");
            typeof(ContextMenuStrip).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
            Assert.True(item.Available, text);
            item.PerformClick();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>The list control in the main area.</summary>
        public static ListView MainList()
        {
            return Find<ListView>(App.m_MainForm, "listView");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Set(Control parent, string name, string text)
        {
            Find<Control>(parent, name).Text = text;
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>Once a form of type T is shown (modal or not), runs the action on it.</summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    try
                    {
                        action(form);
                    }
                    catch (Exception error)
                    {
                        s_Error = error;
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        static readonly Queue<KeyValuePair<string, DialogResult>> s_Answers = new Queue<KeyValuePair<string, DialogResult>>();
        static Form s_LastBox;

        /// <summary>Answers the next message box, in the order asked, and counts it in Answered.</summary>
        public static void Answer(DialogResult result = DialogResult.OK)
        {
            Dialog("MessageBoxForm", result);
        }

        /// <summary>Answers the next shown form whose type is named type (a common dialog's form).</summary>
        public static void Dialog(string type, DialogResult result)
        {
            lock (s_Answers)
            {
                s_Answers.Enqueue(new KeyValuePair<string, DialogResult>(type, result));
            }
        }

        static void AnswerBoxes()
        {
            lock (s_Answers)
            {
                if (s_Answers.Count == 0)
                {
                    return;
                }
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == s_Answers.Peek().Key && f != s_LastBox);
                if (box != null)
                {
                    s_LastBox = box;
                    Answered++;
                    box.DialogResult = s_Answers.Dequeue().Value;
                }
            }
        }

        public static int Answered;

        /// <summary>Processes events until the condition holds (at most thirty seconds).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        public static void Exec(string sql)
        {
            Assert.True(DataBase.ExecNonQuery(sql), sql);
        }

        public static string Scalar(string sql)
        {
            return DataBase.ExecScalar(sql);
        }
    }
}
