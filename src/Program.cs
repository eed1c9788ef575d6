/*
 * Starts the application. It copies every command-line argument into a list for the main
 * ScanApplication form and refuses to run when another process with the same name exists. It then
 * installs handlers for unhandled exceptions and runs the message loop. The refusal text comes
 * from the STRINGS section of the INI file, with a built-in default.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace EVLAVEL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ArrayList filecollection = new ArrayList();
            if (args.Length >= 1)
            {
                for (int i = 0; i < args.Length; ++i)
                {
                    filecollection.Add(args[i]);
                }
            }

            string thisprocessname = Process.GetCurrentProcess().ProcessName;

            // The count includes this process, so more than one means another copy with the same
            // name is running, whatever folder it was started from.
            if (Process.GetProcesses().Count(p => p.ProcessName == thisprocessname) > 1)
            {
                InitINIFile iniFile = new InitINIFile();
                MessageBox.Show(iniFile.IniReadValue("STRINGS", "IDS_ANOTHER_INSTANCE", DefaultLocalizationStrings.IDS_ANOTHER_INSTANCE), GlobalErrorString.ERROR_WINDOW_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Both calls must come before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var applicationException = new ScanAppErrorHandler();
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(applicationException.Application_ThreadException);
            // CatchException routes UI-thread exceptions to the ThreadException handler;
            // exceptions on other threads reach UnhandledException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(applicationException.CurrentDomain_UnhandledException);

            Application.Run(new ScanApplication(filecollection));

        }
    }
}
