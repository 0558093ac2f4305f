/*
 * Plays the owner's normal video muted inside a WPF MediaElement hosted through an ElementHost, in
 * a window placed and sized from the owner's video settings. Load starts playback at once with the
 * waiting picture shown. The owner then calls videoplay or videoplay_manual to hide the picture
 * and jump to playtime seconds, and videostop to rewind to zero and show the picture again.
 * Closing releases the media, re-enables the owner's video settings panel and stores the window
 * position back in the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using static System.Math;





namespace FenmeDex.WindowForm
{
    public class VideoplayerNoSeekForm : Form
    {

        private System.Windows.Forms.Integration.ElementHost ElementHost1;
        private System.Windows.Controls.MediaElement Wpfmedia = new System.Windows.Controls.MediaElement();
        /// <summary>
        /// Start position in seconds, read by videoplay and videoplay_manual.
        /// </summary>
        internal double playtime;
        internal int videovolume;
        double temp_pausetime;
        private string play_pause = "play";
        private IContainer components;
        internal PictureBox picwaiting;
        internal ContextMenuStrip ContextMenuStrip1;
        private ToolStripMenuItem CloseToolStripMenuItem;

        public VideoplayerNoSeekForm()
        {
            InitializeComponent();
        }


        private void Videoplayer_Noseek_Load(object sender, EventArgs e)
        {
            // A missing waiting image, or a source path that is not a valid absolute URI, throws
            // here and ends Load with the msg050 message plus the exception text.
            try
            {
                this.Location = new Point(((MainWindow)Owner).ASHData_Video_PosX_Normal, ((MainWindow)Owner).ASHData_Video_PosY_Normal);

                picwaiting.Location = new Point(0, 0);
                picwaiting.Size = new Size(((MainWindow)Owner).ASHData_Video_VideoSizeX, ((MainWindow)Owner).ASHData_Video_VideoSizeY);
                picwaiting.Image = Image.FromFile("./variousdata/waiting.png");
                picwaiting.Visible = true;

                ElementHost1 = new System.Windows.Forms.Integration.ElementHost();
                ElementHost1.SetBounds(0, 0, ((MainWindow)Owner).ASHData_Video_VideoSizeX, ((MainWindow)Owner).ASHData_Video_VideoSizeY);
                this.ClientSize = new System.Drawing.Size(((MainWindow)Owner).ASHData_Video_VideoSizeX, ((MainWindow)Owner).ASHData_Video_VideoSizeY);
                ElementHost1.Child = Wpfmedia;
                this.Controls.Add(ElementHost1);

                // Manual behavior lets code drive the element with Play and Close instead of it
                // starting or stopping on its own.
                Wpfmedia.UnloadedBehavior = System.Windows.Controls.MediaState.Manual;
                Wpfmedia.LoadedBehavior = System.Windows.Controls.MediaState.Manual;
                Wpfmedia.Source = new Uri(((MainWindow)Owner).ASHData_Video_Pass_Normal);
                Wpfmedia.IsMuted = true;
                Wpfmedia.Play();
            }
            catch (Exception ex)
            {
                MessageBox.Show(FenmeDex.Resources.Message.msg050 + "\r\n" + ex.Message);
                return;
            }
        }

        internal void videoplay()
        {
            picwaiting.Visible = false;
            double dplaytime = playtime;
            // Splits playtime into whole seconds, floored by Int, and leftover milliseconds:
            // 12.345 gives 12 s and 345 ms, and -1.5 gives -2 s plus 500 ms.
            int iplaytime = (int)Math.Round(Microsoft.VisualBasic.Conversion.Int(dplaytime));
            double dplay = (1000 * (dplaytime - iplaytime));
            Console.WriteLine("Playtime: " + iplaytime.ToString() + "." + dplay.ToString());
            Wpfmedia.Position = new System.TimeSpan(0, 0, 0, iplaytime, (int)Math.Round(dplay));
            Wpfmedia.Play();
            Wpfmedia.IsMuted = true;
        }

        internal void videoplay_manual()
        {
            picwaiting.Visible = false;
            double dplaytime = playtime;
            int iplaytime = (int)Math.Round(Microsoft.VisualBasic.Conversion.Int(dplaytime));
            double dplay = (1000 * (dplaytime - iplaytime));
            Console.WriteLine("Playtime: " + iplaytime.ToString() + "." + dplay.ToString());
            Wpfmedia.Position = new System.TimeSpan(0, 0, 0, iplaytime, (int)Math.Round(dplay));
            Wpfmedia.Play();
            Wpfmedia.IsMuted = true;
        }

        internal void videostop()
        {
            // Rewinds to zero but keeps playing, with the waiting picture shown again.
            Wpfmedia.Position = new System.TimeSpan(0, 0, 0, 0);
            Wpfmedia.Play();
            Wpfmedia.IsMuted = true;
            picwaiting.Visible = true;
        }

        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Wpfmedia.Close();
            Close();
        }

        /// <summary>
        /// Runs on every close, including the menu item, so the owner's panel and saved position
        /// are updated however the window goes away.
        /// </summary>
        private void Videoplayer_Noseek_FormClosing(object sender, FormClosingEventArgs e)
        {
            Wpfmedia.Close();
            ((MainWindow)Owner)._MainSettingForm.pnl_video.Enabled = true;
            ((MainWindow)Owner).ASHData_Video_PosX_Normal = this.Location.X;
            ((MainWindow)Owner).ASHData_Video_PosY_Normal = this.Location.Y;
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
            this.components = new Container();
            this.picwaiting = new PictureBox();
            this.ContextMenuStrip1 = new ContextMenuStrip(this.components);
            this.CloseToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.picwaiting).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.picwaiting.BackColor = Color.FromArgb(45, 50, 55);
            this.picwaiting.Location = new Point(147, 105);
            this.picwaiting.Name = "picwaiting";
            this.picwaiting.Size = new Size(100, 50);
            this.picwaiting.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picwaiting.TabIndex = 91;
            this.picwaiting.TabStop = false;

            this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.CloseToolStripMenuItem });
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new Size(103, 26);

            this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
            this.CloseToolStripMenuItem.Size = new Size(180, 22);
            this.CloseToolStripMenuItem.Text = "Close";
            this.CloseToolStripMenuItem.Click += new EventHandler(this.CloseToolStripMenuItem_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(394, 261);
            this.ContextMenuStrip = this.ContextMenuStrip1;
            this.Controls.Add(this.picwaiting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Videoplayer_Noseek";
            this.Text = "Videoplayer_Noseek";
            this.FormClosing += new FormClosingEventHandler(this.Videoplayer_Noseek_FormClosing);
            this.Load += new EventHandler(this.Videoplayer_Noseek_Load);
            ((ISupportInitialize)this.picwaiting).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
