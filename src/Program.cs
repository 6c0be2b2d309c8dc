/*
 * Starts the Windows Forms application. It registers handlers that append unhandled exceptions
 * from the UI thread and from other threads to me.log in the application base directory. It
 * extracts the embedded database to Data\Data.mdb when that file is absent. It then runs the main
 * form only if no other process from the same executable is running. Otherwise it brings that
 * instance's window forward and lets this process end.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using DiectMaketing.Properties;

namespace DiectMaketing
{
    public static class Program
    {

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.ThreadException += frmMains_UIThreadException;
            // Must be called before any form or control is created; CatchException sends UI-thread
            // exceptions to the ThreadException handler instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Covers exceptions from non-UI threads; they are logged, but the runtime still
            // terminates the process afterwards.
            currentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CopyData();
            Run(new frmMain());
        }

        /// <summary>
        /// Overload that starts a message loop with no form when no other instance is running.
        /// </summary>
        internal static void Run()
        {
            Run(null);
        }

        internal static void Run(Form form)
        {

            Process current = Process.GetCurrentProcess();
            bool success = true;
            // Matches first by process name, then by full executable path, so a same-named program
            // started from another folder is not treated as a running instance.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                //如果该进程是当前进程则跳过           
                if ((process.Id != current.Id) && process.MainModule.FileName.Equals(current.MainModule.FileName))
                {
                    // current now points at the other instance, so the branch below acts on its
                    // window.
                    current = process;
                    success = false;
                    break;
                }
            }
            if (success)
            {
                if (null != form)
                {
                    Application.Run(form);
                }
                else
                {
                    Application.Run();
                }
            }
            else
            {
                // Shows the existing instance's main window and brings it to the foreground; this
                // process then returns without starting a message loop.
                ShowWindowAsync(current.MainWindowHandle, 1);
                SetForegroundWindow(current.MainWindowHandle);
            }
        }

        /// <summary>
        /// 复制数据库
        /// </summary>
        private static void CopyData()
        {
            var path = string.Format(@"{0}Data\Data.mdb", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
            // Only a missing file is written, so an existing database keeps its data across
            // starts.
            if (!File.Exists(path))
            {
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                File.WriteAllBytes(path, Resources.data);
            }
        }

        private static void SetLog(string errorMsg)
        {
            string logPath = string.Format(@"{0}me.log", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
            if (!Directory.Exists(Path.GetDirectoryName(logPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            }

            FileInfo finfo = new FileInfo(logPath);
            using (FileStream fs = finfo.OpenWrite())
            {
                StreamWriter w = new StreamWriter(fs);
                // OpenWrite does not truncate the file, so seeking to the end makes each call
                // append the message, a date and time line, then a dashed separator.
                w.BaseStream.Seek(0, SeekOrigin.End);
                w.Write("\r\n" + errorMsg);
                w.Write("\t\t\t\t\r\n{0} ---- {1} \r\n", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                w.Write("------------------------------------");
                w.Flush();
                w.Close();
            }
        }

        private static void frmMains_UIThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string errorMsg = string.Empty;
            // With no exception object, the event args' text is logged instead, so a line is still
            // written.
            if (e.Exception != null)
            {
                errorMsg = string.Format("1.出现应用程序未处理的异常\n异常类型：{0}\n异常消息：{1}\n异常位置：{2}\n",
                                         e.Exception.GetType().Name, e.Exception.Message, e.Exception.StackTrace);
            }
            else
            {
                errorMsg = string.Format("Application ThreadError:{0}", e);
            }
            SetLog(errorMsg);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            var ex = (Exception)e.ExceptionObject;
            string errorMsg = string.Empty;
            if (ex != null)
            {
                // Message and stack trace are logged; when the exception is null, the event args'
                // text is written instead.
                errorMsg = string.Format("2.Application UnhandledException:{0};\n堆栈信息:{1}", ex.Message, ex.StackTrace);
            }
            else
            {
                errorMsg = string.Format("Application UnhandledError:{0}", e);
            }
            SetLog(errorMsg);
        }
    }
}
