/*
 * Starts the main window unless another process with the same process name is already running, in
 * which case it shows a message and exits.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RDVRTool
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Diagnostics.Process[] ps =
                System.Diagnostics.Process.GetProcessesByName(
                    System.Diagnostics.Process.GetCurrentProcess().ProcessName);
            // The current process is in the list itself, so a count above one means another
            // instance.
            if (ps.Length > 1)
            {
                MessageBox.Show(Application.ProductName + " cannot start more than once.");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
