/*
 * Entry point that runs the Windows Forms message loop on an STA thread with the IconConverter
 * form as main window.
 */
using System;
using System.Windows.Forms;

namespace IconConverter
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
            Application.Run(new IconConverter());
        }
    }
}
