/*
 * Shows a borderless, read-only rich text window styled and placed from the owner's text settings,
 * with a label serving as title bar and drag handle. Load applies the owner's back color, text box
 * size and position, and the profile name as the title. Closing writes the window position back to
 * the owner, so the next Load restores it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    public class TextForm : Form
    {
        Point mousePoint;
        private IContainer components;
        private Button btnclosewindow;
        private Label lbltitlebar;
        internal RichTextBox rtxt1;

        public TextForm()
        {
            InitializeComponent();
        }

        private void Textwindow_Load(object sender, EventArgs e)
        {
            rtxt1.BackColor = Color.FromArgb(((MainWindow)Owner).ASHData_Text_BackColor_R, ((MainWindow)Owner).ASHData_Text_BackColor_G, ((MainWindow)Owner).ASHData_Text_BackColor_B);

            rtxt1.Location = new Point(0, lbltitlebar.Height);
            rtxt1.Size = new Size(((MainWindow)Owner).ASHData_Text_SizeX, ((MainWindow)Owner).ASHData_Text_SizeY);
            Location = new Point(((MainWindow)Owner).ASHData_Text_PosX, ((MainWindow)Owner).ASHData_Text_PosY);

            // The form is exactly the text box plus the title label's height, and the close button
            // is pinned to its top-right corner.
            this.Size = new System.Drawing.Size(rtxt1.Width, lbltitlebar.Height + rtxt1.Height);
            btnclosewindow.Location = new Point(this.Width - btnclosewindow.Width, 0);
            lbltitlebar.Text = ((MainWindow)Owner).cmbprofile.Text;
        }

        private void btnclosewindow_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Textwindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ((MainWindow)Owner).ASHData_Text_PosX = Location.X;
            ((MainWindow)Owner).ASHData_Text_PosY = Location.Y;
        }

        private void rtxt1_MouseEnter(object sender, EventArgs e)
        {
            WindowForm.WinApi.HideCaret(rtxt1.Handle);
        }

        private void rtxt1_MouseLeave(object sender, EventArgs e)
        {
            WindowForm.WinApi.HideCaret(rtxt1.Handle);
        }

        /// <summary>
        /// Records where in the label the left button went down; MouseMove shifts the form by the
        /// distance from that point.
        /// </summary>
        private void lbltitlebar_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //コントロール内でのマウスのX座標、Y座標を取得する
                this.mousePoint = new Point(e.X, e.Y);
            }
        }

        private void lbltitlebar_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //フォームの位置を動かす
                this.Left += e.X - this.mousePoint.X;
                // The label moves with the form, so the offset stays relative: pressing at (50,
                // 10) and dragging to (60, 12) moves the form 10 right and 2 down.
                this.Top += e.Y - this.mousePoint.Y;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnclosewindow = new Button();
            this.lbltitlebar = new Label();
            this.rtxt1 = new RichTextBox();
            this.SuspendLayout();

            this.btnclosewindow.AutoSize = true;
            this.btnclosewindow.BackColor = Color.FromArgb(10, 10, 10);
            this.btnclosewindow.FlatStyle = FlatStyle.Flat;
            this.btnclosewindow.Font = new Font("Meiryo UI", 8F);
            this.btnclosewindow.ForeColor = Color.Thistle;
            this.btnclosewindow.ImeMode = ImeMode.NoControl;
            this.btnclosewindow.Location = new Point(380, 0);
            this.btnclosewindow.Name = "btnclosewindow";
            this.btnclosewindow.Padding = new Padding(2, 0, 0, 0);
            this.btnclosewindow.Size = new Size(32, 26);
            this.btnclosewindow.TabIndex = 331;
            this.btnclosewindow.Text = "X";
            this.btnclosewindow.TextAlign = ContentAlignment.TopCenter;
            this.btnclosewindow.UseVisualStyleBackColor = false;
            this.btnclosewindow.Click += new EventHandler(this.btnclosewindow_Click);

            this.lbltitlebar.AutoSize = true;
            this.lbltitlebar.BackColor = Color.FromArgb(28, 28, 28);
            this.lbltitlebar.Font = new Font("Meiryo UI", 9.75F);
            this.lbltitlebar.ForeColor = SystemColors.ControlDark;
            this.lbltitlebar.ImeMode = ImeMode.NoControl;
            this.lbltitlebar.Location = new Point(0, 0);
            this.lbltitlebar.Name = "lbltitlebar";
            this.lbltitlebar.Padding = new Padding(0, 3, 3214, 7);
            this.lbltitlebar.Size = new Size(3333, 27);
            this.lbltitlebar.TabIndex = 330;
            this.lbltitlebar.Text = "Cropping Preview";
            this.lbltitlebar.MouseDown += new MouseEventHandler(this.lbltitlebar_MouseDown);
            this.lbltitlebar.MouseMove += new MouseEventHandler(this.lbltitlebar_MouseMove);

            this.rtxt1.BackColor = SystemColors.ControlDark;
            this.rtxt1.BorderStyle = BorderStyle.None;
            this.rtxt1.Location = new Point(61, 56);
            this.rtxt1.Name = "rtxt1";
            this.rtxt1.ReadOnly = true;
            this.rtxt1.Size = new Size(285, 368);
            this.rtxt1.TabIndex = 329;
            this.rtxt1.Text = "";
            this.rtxt1.MouseEnter += new EventHandler(this.rtxt1_MouseEnter);
            this.rtxt1.MouseLeave += new EventHandler(this.rtxt1_MouseLeave);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(412, 495);
            this.Controls.Add(this.btnclosewindow);
            this.Controls.Add(this.lbltitlebar);
            this.Controls.Add(this.rtxt1);
            this.Font = new Font("Meiryo UI", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Textwindow";
            this.Text = "Textwindow";
            this.FormClosing += new FormClosingEventHandler(this.Textwindow_FormClosing);
            this.Load += new EventHandler(this.Textwindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
