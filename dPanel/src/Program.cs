/*
 * Starts the Windows Forms app. On NT-family Windows it first attaches to the parent process's
 * console, so Console output shows in the terminal it was launched from. It then runs Form1 with
 * the command-line arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dPanel.UI;

namespace dPanel
{
    static class Program
    {
        const int ATTACH_PARENT_PROCESS = -1;

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AttachConsole(ATTACH_PARENT_PROCESS);
            Console.WriteLine("Attached console for debug output");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the form closes.
            Application.Run(new Form1(args));
        }
    }
}
