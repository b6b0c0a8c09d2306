/*
 * Starts the WinForms app: builds the main form, turns each line of InfoTypes.txt into an InfoType
 * whose iBit is its line position, then runs the form.
 */
using System;
using System.IO;
using System.Linq;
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
            GlobalFunctions.lInfoTypes = File.ReadAllLines(GlobalFunctions.FolderPath + "\\InfoTypes.txt").Select((sName, iBit) => new InfoType { Name = sName, iBit = iBit }).ToList();
            Application.Run(NewForm);
        }
    }
}
