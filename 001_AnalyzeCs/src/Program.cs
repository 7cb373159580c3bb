using System;
using System.Windows.Forms;
using SYRALIO;

namespace AnalyzeCs
{
    /// <summary>
    /// C# cource code analyze main program.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Rendering and DPI settings must be applied before any window is created.
            ApplicationConfiguration.Initialize();

            // This blocks until the form passed in is closed.
            Application.Run(new frmMain());
        }
    }
}
