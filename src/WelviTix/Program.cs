/*
 * Starts the Windows Forms application with visual styles and without GDI+ compatible text
 * rendering, and runs FormMain until it closes.
 */
using System;
using System.Windows.Forms;

namespace WelviTix
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
