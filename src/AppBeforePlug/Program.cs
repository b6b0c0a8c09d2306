using System;
using System.Windows.Forms;

namespace AppBeforePlug
{
    static class Program
    {
        internal static frmMain NewForm;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NewForm = new frmMain();
            Application.Run(NewForm);
        }
    }
}
