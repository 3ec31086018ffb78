using System;
using System.Windows.Forms;
using Common;
using Win.Presentation;

namespace Win
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the card editor.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GCCollect.Run();
            RemoteFilesManager.Run(false);
            Application.Run(new MainForm());
        }
    }
}
