using System;
using System.Windows.Forms;
using OpenPianoSchematico.Gui;

namespace OpenPianoSchematico
{
    static class Program
    {
        /// <summary>
        /// The program starts here, with the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
