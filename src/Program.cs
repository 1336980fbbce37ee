/*
 * Starts the Windows Forms message loop on an STA thread, with Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace LIMBO_Setting
{
    internal static class Program
    {

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
