/*
 * Runs the application as a single instance. It closes any leftover SubSysRFCalibration_Server
 * process, then shows the Ralsaria form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
namespace Factory_tool_ralsaria
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            // The mutex is created already owned and is held for as long as the form runs. The
            // Global\ prefix makes the name visible across all sessions on the machine.
            using (Mutex instance = new Mutex(true, "Global\\" + System.Windows.Forms.Application.ProductName, out createdNew))
            {
                // Another instance is running: it keeps its server and its form.
                if (!createdNew)
                    return;
                #region close last time server
                Process[] process = Process.GetProcessesByName("SubSysRFCalibration_Server");
                foreach (Process p in process)
                {
                    // CloseMainWindow only posts a close request and returns false when it cannot,
                    // so a server closed this way may still be exiting when the form starts.
                    if (!p.CloseMainWindow())
                    {
                        p.Kill();
                    }
                }
                #endregion
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Ralsaria());
            }
        }
    }
}
