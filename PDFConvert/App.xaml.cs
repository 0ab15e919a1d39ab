/*
 * Starts the tool as a single instance and logs any unhandled exception. At startup both exception
 * handlers are attached first, then a named mutex decides whether this is the first copy. The
 * first copy starts the licence check, creates the main window and registers it with
 * FileConvertChannel. Any later copy shows an error message and exits.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using ValdeLia.Utility;
using PDFConvert.Common.Licence;

namespace PDFConvert
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Kept in a field so the owned mutex stays referenced for the whole life of the
        /// application.
        /// </summary>
        System.Threading.Mutex mutex;
        void Application_Startup(object sender, StartupEventArgs e)
        {
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            var createNew = false;
            // The mutex is named after the process name and owned at creation, so a second copy
            // started under the same process name gets createNew false.
            mutex = new System.Threading.Mutex(true, Process.GetCurrentProcess().ProcessName, out createNew);
            if (createNew)
            {
                // 异步检查PDF证书
                LicenceHelper.InitPDFLicence();
                var window = new WinMain();
                FileConvertChannel.Singleton.MainWindow = window;
                window.Show();
            }
            else
            {
                // The window is never created on this path, and the process ends with exit code 0
                // right after the message is dismissed.
                FileConvertChannel.ShowMessage("本程序已经在运行了", "Error", false);
                Environment.Exit(0);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogHelper.WriteLog(e.ExceptionObject.ToString(), true);
        }
        /// <summary>
        /// e.Handled is left unset, so this only logs the exception and WPF's default handling
        /// still runs afterwards.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            LogHelper.WriteLog(e.Exception.ToString(), true);
        }
    }
}
