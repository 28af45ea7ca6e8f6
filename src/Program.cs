/*
 * Sets up visual styles and text rendering, then runs the Main form with the command-line
 * arguments.
 */
using System;
using System.Windows.Forms;

namespace Tiny8051 {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes before the form is built.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(args));
        }
    }
}
