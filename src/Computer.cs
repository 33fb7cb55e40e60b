/*
 * Turns off the Windows critical-error and crash dialog boxes for the whole process by calling
 * SetErrorMode in kernel32, but only on Win32NT platforms.
 */
using System;
using System.Runtime.InteropServices;

namespace RentaRa
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class Computer
    {
        private const uint SEM_FAILCRITICALERRORS = 0x0001;
        private const uint SEM_NOGPFAULTERRORBOX = 0x0002;

        [DllImport("kernel32.dll")]
        private static extern uint SetErrorMode(uint uMode);

        /// <summary>
        /// 关闭 Windows 的错误报告对话框；其它系统没有这些对话框
        /// </summary>
        public static void DisabledWindowsError()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // SetErrorMode replaces the process's current mode with just these two flags, ORed
                // together.
                SetErrorMode(SEM_FAILCRITICALERRORS | SEM_NOGPFAULTERRORBOX);
            }
        }
    }
}
