/*
 * Starts the application: installs the UI exception handler and requires a successful login. It
 * then shows a splash screen while MainForm is built and run as the main window.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace RentaRa
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Computer.DisabledWindowsError();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //处理界面上的异常
            CustomExceptionHandler cu = new CustomExceptionHandler();
            // Registered before any form opens, so exceptions in the login dialog also reach the
            // handler.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(cu.OnThreadException);
            FrmLogin loginForm = new FrmLogin();
            // Any result other than OK ends Main, so the application exits without loading
            // MainForm.
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                FrmSplash.Instance.ShowSplashScreen();
                FrmSplash.Instance.TopMost = true;
                //添加域资源加载事件委托
                // Subscribed after the splash is shown so each assembly loaded while building
                // MainForm updates its text.
                AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(AsmLoadHandler);
                FrmSplash.Instance.SetInfo = "正在加载配置资源 ...";
                App.m_MainForm = new MainForm();
                Application.Run(App.m_MainForm);
            }
        }
        static void AsmLoadHandler(object sender, AssemblyLoadEventArgs args)
        {
            // Runs on each assembly load after the subscription and shows the loaded assembly's
            // short name.
            FrmSplash.Instance.SetInfo = "正在加载动态库 " +
            args.LoadedAssembly.GetName().Name + " ...";
        }
    }
}
