/*
 * Decides at start-up between launching an external updater and running the Main form. Without the
 * first argument APIUPDATED, it starts YApiUpdator.exe from its own folder with elevation and
 * exits. With that argument, it runs the form only if it is already elevated; otherwise it
 * relaunches its own executable elevated and exits. Before Application.Run it offers to end other
 * running copies, and it logs unhandled UI-thread exceptions through Application_ThreadException.
 */
using CommonControlLibrary;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace renrirel
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // args.Length is tested first, so an empty argument list never indexes args[0].
            if (args.Length == 0 || args[0] != "APIUPDATED")
            {
                try
                {
                    ProcessStartInfo processInfo2 = new ProcessStartInfo();
                    processInfo2.UseShellExecute = true;
                    processInfo2.FileName = Application.StartupPath + string.Format("/{0}.exe", "YApiUpdator");
                    processInfo2.WorkingDirectory = Environment.CurrentDirectory;
                    // The runas verb, which needs UseShellExecute set to true, asks Windows for
                    // elevation; a refused prompt surfaces as an exception, caught below.
                    processInfo2.Verb = "runas";
                    Process process2 = Process.Start(processInfo2);
                }
                catch (Exception e)
                {
                    Utils.MessageBoxShow(e.Message.ToString());
                }
                // No message loop is running yet, so Main simply returns after this and the
                // process ends.
                Application.Exit();
            }
            else
            {
                if (Utils.IsRunningAsAdministrator())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Registered before Application.Run, so exceptions on the UI thread reach the
                    // logger instead of the default error dialog.
                    Application.ThreadException += Application_ThreadException;

                    // The list includes this process, hence the test for more than one and the Id
                    // check that keeps the current process alive.
                    var processes = Process.GetProcessesByName(Defs.Main_Name);
                    if (processes.Length > 1)
                    {
                        if (Utils.MessageBoxShow(string.Format("{0} 실행중입니다. 실행중인 {1} 종료합니다.", Defs.Main_Name, Defs.Main_Name), DialogResult.OK, DialogResult.Cancel) == DialogResult.OK)
                        {
                            try
                            {
                                var current = Process.GetCurrentProcess();
                                foreach (Process p in processes)
                                    if (current.Id != p.Id)
                                        p.Kill();
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            Utils.MessageBoxShow("프로그램 종료후 다시 시도하십시오.");
                            Application.Exit();
                            return;
                        }
                    }
                    Application.Run(new Main());
                }
                else
                {
                    try
                    {
                        ProcessStartInfo processInfo = new ProcessStartInfo();
                        processInfo.UseShellExecute = true;
                        processInfo.FileName = Application.ExecutablePath;
                        processInfo.WorkingDirectory = Environment.CurrentDirectory;
                        processInfo.Verb = "runas";
                        processInfo.Arguments = "UPDATED";
                        Process process = Process.Start(processInfo);
                        Application.Exit();
                    }
                    catch (Exception e)
                    {
                        Utils.MessageBoxShow(e.Message.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The inner try keeps a failure while writing the log from throwing again out of the
        /// handler. The exception is only logged, and the application keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                Utils.WriteSystemLogToLocal(e.Exception.ToString());
            }
            catch (Exception)
            {
            }
        }
    }
}
