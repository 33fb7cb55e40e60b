/*
 * Reports an unhandled UI-thread exception with its full text, then ends the process outright.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
//处理界面上的异常
namespace RentaRa
{
    class CustomExceptionHandler
    {
        public void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show("系统发生一个异常:" + e.Exception + ",应用程序即将关闭.", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Kill ends the process without closing the forms. Any error raised while
                // reporting is swallowed.
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Asks a yes/no question that shows only the exception's message, and returns the user's
        /// choice.
        /// </summary>
        private DialogResult ShowThreadExceptionDialog(Exception e)
        {
            string errorMsg = "系统发生一个异常:" + e.Message + ",关闭并重启应用程序?";
            return MessageBox.Show(errorMsg, "系统错误",
            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }
    }
}
