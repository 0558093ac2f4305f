/*
 * Works as a borderless eyedropper that follows the mouse and samples the screen pixel under the
 * cursor. After load, a timer keeps centering the form on the cursor and calls GetRGB. GetRGB
 * stores the pixel in Rvalue, Gvalue and Bvalue, prints it and paints the form in that color.
 * Clicking the color box copies the three values into the owning MainSettingForm's scene-change
 * R/G/B inputs, then stops the timer and closes.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Threading;

namespace FenmeDex.WindowForm
{
    public class GetRGBcolorForScenechange : Form
    {
        public GetRGBcolorForScenechange()
        {

            InitializeComponent();

        }

        /// <summary>
        /// One-pixel capture buffer; each sample disposes the previous bitmap before creating a new
        /// one.
        /// </summary>
        private Bitmap _scrCap = null;

        /// <summary>
        /// Holds the last sampled channel, from 0 to 255, which piccolor_Click reads.
        /// </summary>
        internal int Rvalue;
        internal int Gvalue;
        internal int Bvalue;



        private void GetRGBcolorForScenechange_Load(object sender, EventArgs e)
        {
            // Scales the 140x90 base size by DPIRate; at 1.25 that gives 175x112, because
            // Math.Round rounds 112.5 to the even 112.
            this.Size = new Size((int)Math.Round(140 * ASHglo.DPIRate), (int)Math.Round(90 * ASHglo.DPIRate));
            // piccolor keeps the designer's PaleTurquoise, which equals the form's
            // TransparencyKey, so the box area is drawn see-through.
            this.piccolor.Size = new Size((int)Math.Round(130 * ASHglo.DPIRate), (int)Math.Round(50 * ASHglo.DPIRate));

            timrgb_reflesh.Start();
            TopMost = true;
        }



        private void timrgb_reflesh_Tick(object sender, EventArgs e)
        {
            // Centers the form on the cursor; for a 140x90 form with the cursor at (500,300), the
            // top-left corner goes to (430,255).
            this.Location = new Point((int)Math.Round(Cursor.Position.X - (this.Width * 0.5)), (int)Math.Round(Cursor.Position.Y - (this.Height * 0.5)));
            GetRGB();
        }

        private void piccolor_Click(object sender, EventArgs e)
        {
            Console.WriteLine("RGB情報を取得します");

            // The finally block stops the timer and closes the form even when setting a
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside that
            // input's range.
            try
            {
                ((MainSettingForm)this.Owner).numgeneral_scenechange_r.Value = Rvalue;
                ((MainSettingForm)this.Owner).numgeneral_scenechange_g.Value = Gvalue;
                ((MainSettingForm)this.Owner).numgeneral_scenechange_b.Value = Bvalue;
            }
            finally
            {
                timrgb_reflesh.Stop();
                this.Close();
            }

        }

        public void GetRGB()
        {
                //Bitmapの生成
                _scrCap?.Dispose();
                // A 1x1 bitmap holds exactly the one pixel that CopyFromScreen copies from the
                // cursor position into (0,0).
                _scrCap = new Bitmap(1, 1);
                //Graphicsの作成
                Graphics g = Graphics.FromImage(_scrCap);

                Color pixelColor;

                g.CopyFromScreen(Cursor.Position.X, Cursor.Position.Y, 0, 0, _scrCap.Size);
                g.Dispose();


                pixelColor = _scrCap.GetPixel(0, 0);

                Rvalue = pixelColor.R;
                Gvalue = pixelColor.G;
                Bvalue = pixelColor.B;

                lblrgb.Text = "RGB (" + Rvalue.ToString() + ", " + Gvalue.ToString() + ", " + Bvalue.ToString() + ")";

                // Uses white text on dark samples and black text on light ones; (100,100,100) sums
                // to 300 and gets white, while (101,100,100) gets black.
                if (Rvalue + Gvalue + Bvalue <= 300)
                {
                    Label1.ForeColor = Color.FromArgb(255, 255, 255);
                    lblrgb.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    Label1.ForeColor = Color.FromArgb(0, 0, 0);
                    lblrgb.ForeColor = Color.FromArgb(0, 0, 0);
                }

                // Paints the form in the sampled color, so the border around the see-through box
                // shows the current pick.
                this.BackColor = Color.FromArgb(Rvalue, Gvalue, Bvalue);

        }



        //'----------------------------------------------------------------------
        //'Dispose
        //'     描画オブジェクトを開放する
        //'
        //'Parameters  : disposing As Boolean    True = ユーザ, False = Finalize
        //'
        //'----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows フォーム デザイナによって生成されたコード "

        // Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox piccolor;
        internal System.Windows.Forms.Label lblrgb;
        internal System.Windows.Forms.Label Label1;
        /// <summary>
        /// The designer sets an interval of 1 ms, so the timer ticks as often as the Windows Forms
        /// timer allows.
        /// </summary>
        private System.Windows.Forms.Timer timrgb_reflesh;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更してください。  
        //コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.piccolor = new System.Windows.Forms.PictureBox();
            this.lblrgb = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.timrgb_reflesh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.piccolor)).BeginInit();
            this.SuspendLayout();
            //
            //piccolor
            //
            this.piccolor.BackColor = System.Drawing.Color.PaleTurquoise;
            this.piccolor.Location = new System.Drawing.Point(5, 21);
            this.piccolor.Name = "piccolor";
            this.piccolor.Size = new System.Drawing.Size(130, 50);
            this.piccolor.TabIndex = 5;
            this.piccolor.TabStop = false;
            this.piccolor.Click += new System.EventHandler(this.piccolor_Click);
            //
            //lblrgb
            //
            this.lblrgb.AutoSize = true;
            this.lblrgb.Location = new System.Drawing.Point(7, 73);
            this.lblrgb.Name = "lblrgb";
            this.lblrgb.Size = new System.Drawing.Size(121, 15);
            this.lblrgb.TabIndex = 4;
            this.lblrgb.Text = "RGB(000, 000, 000)";
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(3, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(133, 15);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Click to set color info.";
            //
            //timrgb_reflesh
            //
            this.timrgb_reflesh.Interval = 1;
            this.timrgb_reflesh.Tick += new System.EventHandler(this.timrgb_reflesh_Tick);
            //
            //GetRGBcolorForScenechange
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(140, 90);
            this.Controls.Add(this.piccolor);
            this.Controls.Add(this.lblrgb);
            this.Controls.Add(this.Label1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetRGBcolorForScenechange";
            this.ShowInTaskbar = false;
            this.Text = "GetRGBcolorForScenechange";
            this.TransparencyKey = System.Drawing.Color.PaleTurquoise;
            this.Load += new System.EventHandler(this.GetRGBcolorForScenechange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.piccolor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

}
