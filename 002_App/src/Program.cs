/*
 * Starts the Windows Forms app with visual styles, letting unhandled UI-thread exceptions
 * propagate, and runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace App {
    internal static class Program {
        [STAThread]
        private static void Main() {
Application.EnableVisualStyles();
Application.SetCompatibleTextRenderingDefault(false);
Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
Application.Run(new MainForm());
        }
    }
}
