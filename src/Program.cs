using System;
using System.Windows.Forms;

namespace LDProgrammer
{
    static class Program
    {
        /// <summary>
        /// The main window; the dialogs reach the shared data and the tree through it.
        /// </summary>
        public static frmMain App;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            App = new frmMain();
            Application.Run(App);
        }
    }
}
