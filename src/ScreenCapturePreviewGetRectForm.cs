/*
 * Shows a borderless, semi-transparent rectangle that follows the mouse from where it opened, and
 * records the drag's start and end points relative to the owner's preview picture. On Load the
 * form shrinks to zero size at the cursor and stores the start point. Activated then clips the
 * cursor to the area between that point and the crop size. A 10 ms timer writes the current end
 * point and resizes the form to end minus start. The owner must be a ScreenCapturePreviewForm,
 * because every position read casts Owner to that type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    /// <summary>
    /// 画面キャプチャのプレビュー上でドラッグした矩形 (切り抜き範囲) を示す半透明のウィンドウ。
    /// txt11, txt12 = 始点、txt21, txt22 = 終点 (picscreencrop_preview の左上からの位置)
    /// </summary>
    public class ScreenCapturePreviewGetRectForm : Form
    {
        private System.ComponentModel.IContainer components;
        internal TextBox txt22;
        internal TextBox txt21;
        internal TextBox txt12;
        internal TextBox txt11;
        private Timer Timer1;

        public ScreenCapturePreviewGetRectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used by every position calculation below, so showing this form with an owner of another
        /// type makes those reads throw an InvalidCastException.
        /// </summary>
        private ScreenCapturePreviewForm Preview => (ScreenCapturePreviewForm)Owner;

        /// <summary>プレビュー画像の左上からのカーソルの位置</summary>
        private Point CursorOnPicture => new Point(Cursor.Position.X - (Preview.Location.X + Preview.picscreencrop_preview.Location.X),
            Cursor.Position.Y - (Preview.Location.Y + Preview.picscreencrop_preview.Location.Y));

        private void ScreenCapture_Preview_GetRectForm_Load(object sender, EventArgs e)
        {
            // Starts at zero size so nothing is drawn until the first tick; the top-left corner
            // stays at the start point and the form grows right and down.
            Size = new Size(0, 0);
            Location = Cursor.Position;
            Opacity = 0.6D;
            txt11.Text = CursorOnPicture.X.ToString();
            txt12.Text = CursorOnPicture.Y.ToString();
            Timer1.Start();
        }

        private void ScreenCapture_Preview_GetRectForm_Activated(object sender, EventArgs e)
        {
            // Confines the cursor to the crop area. For example, a start of (100, 50) with a crop
            // size of 640×360 gives a 540×310 clip rectangle anchored at the cursor's screen
            // position.
            Cursor.Clip = new Rectangle(Cursor.Position, MaxSize());
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Every read below casts Owner, so the tick does nothing while no owner is set.
            if (Owner != null)
            {
                txt21.Text = CursorOnPicture.X.ToString();
                txt22.Text = CursorOnPicture.Y.ToString();
                // Width and height are the end point minus the start point, read back from the
                // text boxes. The clip set in Activated keeps the cursor right of and below the
                // start, so both values stay at zero or above.
                Size = new Size(Convert.ToInt32(txt21.Text) - Convert.ToInt32(txt11.Text), Convert.ToInt32(txt22.Text) - Convert.ToInt32(txt12.Text));
                // Caps the form at the same bound used for the cursor clip.
                MaximumSize = MaxSize();
            }
        }

        /// <summary>始点から切り抜き範囲の右下まで</summary>
        private Size MaxSize()
        {
            // Crop size from the owner's numeric inputs minus the start point, rounded to int. The
            // text boxes are parsed as decimal because the inputs' Value is decimal.
            return new Size((int)Math.Round(Preview.numscreencappreview_sizex.Value - Convert.ToDecimal(txt11.Text)), (int)Math.Round(Preview.numscreencappreview_sizey.Value - Convert.ToDecimal(txt12.Text)));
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
            this.components = new System.ComponentModel.Container();
            this.txt22 = new TextBox();
            this.txt21 = new TextBox();
            this.txt12 = new TextBox();
            this.txt11 = new TextBox();
            this.Timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.txt22.Location = new Point(61, 55);
            this.txt22.Name = "txt22";
            this.txt21.Location = new Point(26, 55);
            this.txt21.Name = "txt21";
            this.txt12.Location = new Point(61, 25);
            this.txt12.Name = "txt12";
            this.txt11.Location = new Point(26, 25);
            this.txt11.Name = "txt11";
            foreach (TextBox txt in new[] { this.txt22, this.txt21, this.txt12, this.txt11 })
            {
                txt.ReadOnly = true;
                txt.Size = new Size(29, 24);
                txt.Text = "0";
                txt.TextAlign = HorizontalAlignment.Right;
            }
            this.Timer1.Interval = 10;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            //
            // ScreenCapturePreviewGetRectForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.CadetBlue;
            this.ClientSize = new Size(279, 147);
            this.Controls.AddRange(new Control[] { this.txt22, this.txt21, this.txt12, this.txt11 });
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ScreenCapture_Preview_GetRectForm";
            this.ShowInTaskbar = false;
            this.Text = "ScreenCapture_Preview_GetRectForm";
            this.Activated += new EventHandler(this.ScreenCapture_Preview_GetRectForm_Activated);
            this.Load += new EventHandler(this.ScreenCapture_Preview_GetRectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
