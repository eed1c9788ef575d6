/*
 * Appends exception reports to one text file per day in a folder under the user's temp directory.
 * The two instance handlers format an exception with GetExceptionInfo and pass it to
 * WriteErrorLog. WriteErrorLog makes sure the folder exists, puts a timestamp in front of the text
 * and appends it while holding a shared lock. Failures to create the folder or write the file are
 * caught, and WriteErrorLog returns false instead of throwing.
 */
using System;
using System.IO;
using System.Text;

namespace EVLAVEL
{
    #region Exception handling

    public class ScanAppErrorHandler
    {
        private static string LogDirectory = string.Empty;
        /// <summary>
        /// Serialises the open, append and close steps, so threads logging at the same moment take
        /// turns on the day's file.
        /// </summary>
        private static readonly object LogLock = new object();
        public void Application_ThreadException(System.Object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            WriteErrorLog(GetExceptionInfo(e.Exception));
        }
        public void CurrentDomain_UnhandledException(System.Object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
            WriteErrorLog(GetExceptionInfo(ex));
        }
        public static bool WriteErrorLog(String logMessage)
        {
            bool retVal = false;
            LogDirectory = Path.GetTempPath() + "eStudioScanEditor\\";


            DateTime currentDateTime = System.DateTime.Now;

            // The result is ignored: if the folder cannot be made, opening the writer throws, the
            // catch takes it, and the method returns false.
            CheckCreateLogDirectory(LogDirectory);

            string finalMessage = BuildLogLine(currentDateTime, logMessage);


            // One file per calendar day: the prefix, then the date as dd_MM_yyyy, then .txt. The
            // name is built apart from the shared folder field, so threads logging at once each
            // get the one file name.
            string logFile = LogDirectory + "eStudioScan_Log" + LogFileName(DateTime.Now) + ".txt";
            lock (LogLock)
            {
                StreamWriter logWriter = null;
                try
                {
                    // The second argument asks for append mode, so the file is created on the
                    // day's first entry and later entries are added after it.
                    logWriter = new StreamWriter(logFile, true);
                    logWriter.WriteLine(finalMessage);
                    retVal = true;
                }
                catch { }
                finally
                {
                    // Close flushes the entry to disk; a failure here is caught too, so logging
                    // never raises an error of its own.
                    if (logWriter != null)
                        try
                        {
                            logWriter.Close();
                        }
                        catch { }
                }
            }
            return retVal;
        }
        private static bool CheckCreateLogDirectory(string logPath)
        {
            bool loggingDirectoryExists = false;

            DirectoryInfo ObjdirectoryInfo = new DirectoryInfo(logPath);

            if (ObjdirectoryInfo.Exists == true)
            {
                loggingDirectoryExists = true;
            }
            else
            {
                try
                {
                    System.IO.Directory.CreateDirectory(logPath);
                    loggingDirectoryExists = true;
                }
                catch { }
            }

            return loggingDirectoryExists;
        }
        private static String BuildLogLine(DateTime currentDateTime, String logMessage)
        {
            StringBuilder loglineBuilder = new StringBuilder();

            loglineBuilder.Append(LogFileEntryDateTime(currentDateTime));
            loglineBuilder.Append(logMessage);

            // WriteLine adds a second line break, so a blank line follows each entry.
            loglineBuilder.Append(Environment.NewLine);

            return loglineBuilder.ToString();
        }
        public static String LogFileEntryDateTime(DateTime currentDateTime)
        {
            // No separator follows the timestamp; the message's leading "\n" from GetExceptionInfo
            // starts it on the next line.
            return currentDateTime.ToString("dd-MM-yyyy HH:mm:ss");
        }
        private static String LogFileName(DateTime currentDateTime)
        {
            return currentDateTime.ToString("dd_MM_yyyy");
        }
        public string GetExceptionInfo(System.Exception ex)
        {
            return "\n" + ex.Message +
                "\n" + ex.GetType().ToString() + "\nStack Trace:\n" + ex.StackTrace;
        }
    }
    /// <summary>
    /// Carries a user-facing message; Childwindow.LoadPages shows it in a warning box when making a
    /// page tile fails.
    /// </summary>
    public class ScanAppException : Exception
    {
        public ScanAppException(string message)
            : base(message)
        {

        }
    }
    #endregion
}
