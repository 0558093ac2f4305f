/*
 * Shows a borderless, always-on-top window that follows the mouse and displays the color of the
 * screen pixel under the cursor. Loading the window starts a timer. Each tick moves the window,
 * copies one screen pixel into a 1x1 bitmap, and writes the pixel's values to the label and the
 * window background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    public class RGBcolor : Form
    {
        /// <summary>
        /// Holds the latest one-pixel sample so the next tick can dispose of it before taking
        /// another.
        /// </summary>
        private Bitmap _scrCap;
        private int Rvalue;
        private int Gvalue;
        private int Bvalue;

        private System.ComponentModel.IContainer components;
        internal Label lblrgb;
        internal Timer timrgb_reflesh;

        public RGBcolor()
        {
            InitializeComponent();
        }

        private void RGBcolor_Load(object sender, EventArgs e)
        {
            timrgb_reflesh.Start();
            TopMost = true;
        }

        private void timrgb_reflesh_Tick(object sender, EventArgs e)
        {
            // The 20-pixel offset keeps the window from covering the pixel being sampled, so it
            // never reads its own background.
            Location = new Point(Cursor.Position.X + 20, Cursor.Position.Y + 20);

            GetRGB();
        }

        private void GetRGB()
        {
            _scrCap?.Dispose();
            _scrCap = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(_scrCap);
            g.CopyFromScreen(Cursor.Position.X, Cursor.Position.Y, 0, 0, _scrCap.Size);
            g.Dispose();

            Color c = _scrCap.GetPixel(0, 0);
            Rvalue = c.R;
            Gvalue = c.G;
            Bvalue = c.B;

            lblrgb.Text = "RGB (" + Rvalue.ToString() + ", " + Gvalue.ToString() + ", " + Bvalue.ToString() + ")";
            // A channel sum at or below 300 counts as dark and gets white text. For example,
            // (100,100,100) gives white text and (101,100,100) gives black.
            if (Rvalue + Gvalue + Bvalue <= 300)
            {
                lblrgb.ForeColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                lblrgb.ForeColor = Color.FromArgb(0, 0, 0);
            }

            this.BackColor = Color.FromArgb(Rvalue, Gvalue, Bvalue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblrgb = new System.Windows.Forms.Label();
            this.timrgb_reflesh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //lblrgb
            this.lblrgb.AutoSize = true;
            this.lblrgb.Location = new System.Drawing.Point(8, 7);
            this.lblrgb.Name = "lblrgb";
            this.lblrgb.Size = new System.Drawing.Size(125, 15);
            this.lblrgb.TabIndex = 1;
            this.lblrgb.Text = "RGB (255, 255, 255)";
            //timrgb_reflesh
            this.timrgb_reflesh.Interval = 1;
            this.timrgb_reflesh.Tick += new System.EventHandler(this.timrgb_reflesh_Tick);
            //RGBcolor
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(137, 53);
            this.Controls.Add(this.lblrgb);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RGBcolor";
            this.ShowInTaskbar = false;
            this.Text = "RGBcolor";
            this.Load += new System.EventHandler(this.RGBcolor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
