using System;
using System.Windows.Forms;

namespace AutoUpdater
{
    static class Program
    {
        /// <summary>AutoUpdater.exe, beside FenneVex.exe: checks for an update of the program and installs it.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmCheckUpdate());
        }
    }
}
