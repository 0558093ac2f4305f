/*
 * Sets up Windows Forms and runs the message loop with MainWindow as the main form, so closing it
 * ends the application.
 */
using System;
using System.Windows.Forms;

namespace FenmeDex
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, otherwise Windows Forms throws an
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
