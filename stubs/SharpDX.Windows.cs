// Stand-in for SharpDX.Windows (package SharpDX.Desktop, not served): RenderForm, a plain Form with
// a title, and RenderLoop.Run, which shows the control and calls the action over and over, letting
// the window's messages through between calls, until the control is closed or disposed.
using System;
using System.Windows.Forms;

namespace SharpDX.Windows
{
    public class RenderForm : Form
    {
        public RenderForm(string text)
        {
            Text = text;
        }
    }

    public static class RenderLoop
    {
        public static void Run(Control control, Action renderCallback)
        {
            bool closed = false;
            control.Disposed += (sender, e) => closed = true;
            if (control is Form form)
            {
                form.FormClosed += (sender, e) => closed = true;
            }
            control.Show();
            while (!closed)
            {
                renderCallback();
                Application.DoEvents();
            }
        }
    }
}
