using System;
using System.Windows.Forms;

namespace DirectoryGate
{
    static class Program
    {
        /// <summary>
        /// The main form's constructor opens the database dialog and the splash before it shows.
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
