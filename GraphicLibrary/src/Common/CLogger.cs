using System;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Writes the card editor's log to log.txt in the data folder.
    /// </summary>
    public class CLogger
    {
        private static object syncRoot = new Object();

        /// <summary>
        /// Appends one line per message; with ShowErrorAsMessageBox, ERROR and FATAL are also shown
        /// to the user.
        /// </summary>
        public static void WriteLog(ELogLevel level, string message)
        {
            lock (syncRoot)
            {
                File.AppendAllText(Config.DataFolder + "log.txt",
                    string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, level, message, Environment.NewLine));
            }
            if (Config.ShowErrorAsMessageBox && (level == ELogLevel.ERROR || level == ELogLevel.FATAL))
                MessageBox.Show(message, level.ToString());
        }
    }
}
