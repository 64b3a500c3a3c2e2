using System;
using System.Windows.Forms;

namespace PC_TaldelioInstaller
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Returns when MainForm closes; a successful install closes the form itself.
            Application.Run(new MainForm());
        }
    }
}
