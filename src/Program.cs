using System;
using System.Collections;
using System.Windows.Forms;

namespace MBoxToPST
{
    public static class Program
    {
        // Set by BrowseForm: the mode and path picked, and on Continue the mailboxes handed on.
        public static bool isFolderType = false;
        public static string FolderPATH = String.Empty;
        public static bool isThunderbird = false;
        public static ArrayList arrMBox = new ArrayList();
        public static bool show = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
