using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenmeDex.Tests
{
    /// <summary>
    /// Runs test code on one STA thread with a WinForms message loop (Mono's WinForms keeps to one UI thread),
    /// in a fresh copy of the program's data folders (savedata/, variousdata/, profile/) as working directory.
    /// </summary>
    internal static class Ui
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly Control invoker = StartUiThread();

        private static Control StartUiThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>Makes a new working directory holding the shipped data, and runs action on the UI thread there.</summary>
        public static void Run(Action action)
        {
            string work = Path.Combine(Path.GetTempPath(), "fenmedex-test-" + Guid.NewGuid().ToString("N"));
            foreach (string dir in new[] { "savedata", "variousdata", "profile" })
            {
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path.Combine(BinDir, dir), Path.Combine(work, dir));
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() =>
            {
                Environment.CurrentDirectory = work;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        form.Dispose();
                    }
                }
            }));
            if (error != null)
            {
                throw new Exception(error.ToString(), error);
            }
        }

        /// <summary>Starts the program's main window as Program.Main does, and shows it.</summary>
        public static MainWindow Start()
        {
            var main = new MainWindow();
            main.Show();
            Application.DoEvents();
            return main;
        }
    }
}
