/*
 * A borderless startup screen kept as one instance, which is created on first access.
 * ShowSplashScreen shows it without blocking. MainForm closes it once the main window is shown.
 * Status text can be set from any thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRa
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public class FrmSplash : Form
    {
        private static FrmSplash m_Instance = null;
        private Label labelTitle;
        private Label labelInfo;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(20, 40);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(380, 50);
            this.labelTitle.Text = "RentaRa 管理系统";
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.Color.White;
            this.labelInfo.Location = new System.Drawing.Point(20, 160);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(380, 20);
            // 
            // FrmSplash
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private FrmSplash()
        {
            InitializeComponent();
        }

        public static FrmSplash Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new FrmSplash();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// 显示启动画面，立即返回
        /// </summary>
        public void ShowSplashScreen()
        {
            Show();
            // Refresh paints the form at once, so it appears even while the calling thread stays
            // busy.
            Refresh();
        }

        /// <summary>
        /// 状态信息，启动画面关闭后或在其它线程设置也无妨
        /// </summary>
        public string SetInfo
        {
            set
            {
                // The text is dropped when the form is gone or has no handle yet.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                if (InvokeRequired)
                {
                    // Posts the assignment to the UI thread, where this setter runs again. The
                    // caller does not wait.
                    BeginInvoke(new Action(() => { SetInfo = value; }));
                    return;
                }
                labelInfo.Text = value;
                // Repaints now, because the UI thread may be busy with startup work.
                labelInfo.Refresh();
            }
        }
    }
}
