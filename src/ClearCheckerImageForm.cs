/*
 * Shows a borderless window with a grid background image and pastes numbered template images into
 * its grid cells. On load, the background is read from the owner window's clear-checker folder and
 * the form is sized to fit it. The image is kept as mat_checker, with a 24-bit Bitmap copy shown
 * in the picture box. AddImage edits mat_checker in place and refreshes that same Bitmap, so it
 * depends on Load having run first. The title bar label stands in for a window frame when
 * dragging.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenmeDex.WindowForm
{
    public class ClearCheckerImageForm : Form
    {
        private System.ComponentModel.IContainer components;
        internal PictureBox picchecker_image;
        private Button btnclosewindow;
        private Label lbltitlebar;
        /// <summary>
        /// Working background image; AddImage draws into it, so it holds every cell pasted so far.
        /// </summary>
        internal Mat mat_checker = new Mat();
        Mat contract = new Mat();
        Mat pastedMat = new Mat();
        /// <summary>
        /// Replaced on load by a Bitmap the size of the background; AddImage writes into it without
        /// resizing, so the two sizes must match.
        /// </summary>
        internal Bitmap Image_Checker = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        Mat resultMat = new Mat();
        OpenCvSharp.Point mousePoint;
        public ClearCheckerImageForm()
        {
            InitializeComponent();
        }


        private void ClearCheckerImage_Load(object sender, EventArgs e)
        {
            string gazoupath = ((MainWindow)Owner).ASHData_ClearChecker_Path + "/background.png";
            if (System.IO.File.Exists(gazoupath))
            {
                using (var stream = new FileStream(gazoupath, FileMode.Open, FileAccess.Read))
                using (var img = Image.FromStream(stream))
                {
                    int width;
                    int height;
                    width = img.Width;
                    height = img.Height;
                    // The height adds the title bar so that the whole image sits below it.
                    this.Size = new System.Drawing.Size(width, lbltitlebar.Height + height);
                    this.picchecker_image.Location = new System.Drawing.Point(0, lbltitlebar.Height);
                    this.picchecker_image.Size = new System.Drawing.Size(width, height);

                    //背景画像生成・画像表示
                    mat_checker = OpenCvSharp.Cv2.ImRead(((MainWindow)Owner).ASHData_ClearChecker_Path + "/background.png", ImreadModes.AnyColor);
                    Image_Checker = new Bitmap(mat_checker.Width, mat_checker.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    BitmapConverter.ToBitmap(mat_checker, Image_Checker);
                    picchecker_image.Image = Image_Checker;
                }
            }
            // Places the close button at the right edge, scaled by the DPI rate; this runs even
            // when no background file exists.
            btnclosewindow.Location = new System.Drawing.Point((int)Math.Round((this.Width - btnclosewindow.Width) * ASHglo.DPIRate), 0);
        }



        /// <summary>
        /// templatenumber is 1-based and counts cells left to right, then row by row.
        /// </summary>
        internal void AddImage(int templatenumber)
        {

            string TargetPath = ((MainWindow)Owner).ASHData_ClearChecker_Path + @"/" + templatenumber.ToString() + ".png";
            System.Console.WriteLine("[ClearChecker]対象画像のパス:" + TargetPath);

            using (Mat contract = Cv2.ImRead(TargetPath, ImreadModes.AnyColor))
            {

                //背景画像にある格子状景品枠1つのリサイズ変数
                int main_checker_columnnumber = ((MainWindow)Owner).Main_Checker_Columnnumber;
                int main_checker_rownumber = ((MainWindow)Owner).Main_Checker_Rownumber;
                int contract_resizeX = ((MainWindow)Owner).Main_Checker_Resize_SizeX;
                int contract_resizeY = ((MainWindow)Owner).Main_Checker_Resize_SizeY;


                // Copies the reference, not the pixels, so writes to resultMat change mat_checker.
                resultMat = mat_checker;
                using Mat pastedMat = new Mat();
                Cv2.Resize(contract, pastedMat, new OpenCvSharp.Size(contract_resizeX, contract_resizeY), 0, 0, InterpolationFlags.Lanczos4);
                


                // Worked example with 5 columns: 7 gives row 2 and column 2; 10 would give row 3,
                // but since 10 % 5 == 0 the next line sets row 2, giving column 5.
                int row = (int)Math.Round(Math.Floor(templatenumber / (double)main_checker_columnnumber) + 1);
                if (templatenumber % main_checker_columnnumber == 0) { row = (int)Math.Round(templatenumber / (double)main_checker_columnnumber); }
                int column = templatenumber - (main_checker_columnnumber * (row - 1));
                int Yreset = (row - 1) * contract_resizeY;
                int Xreset = (column - 1) * contract_resizeX;
                // The cell rectangle must lie inside the background, or the region Mat cannot be
                // built from it.
                Rect rect = new Rect(Xreset, Yreset, pastedMat.Width, pastedMat.Height);


                //景品の画像と背景画像を指定箇所で重ね合わせ
                using Mat dst = new Mat();
                using Mat region = new Mat(resultMat, rect);
                // Weight 0 for the region and 1 for the template makes dst a plain copy of the
                // resized template; both inputs must share size and type.
                Cv2.AddWeighted(region, 0, pastedMat, 1, 0, dst, -1);
                // Writes that copy into the cell of the background.
                resultMat[rect] = dst;
                mat_checker = resultMat;

                // Reuses the Bitmap made at load, since mat_checker keeps its size.
                BitmapConverter.ToBitmap(mat_checker, Image_Checker);
                picchecker_image.Image = Image_Checker;
            }
        }


        //上段のタイトルの部分でマウスを押下したときの挙動設定
        private void lbltitlebar_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Stores the press point relative to the title bar.
                mousePoint = new OpenCvSharp.Point(e.X, e.Y);
            }
        }


        //上段のタイトルの部分でマウスを押下しながらドラッグしたときの挙動設定
        private void lbltitlebar_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Moves the form by how far the cursor moved from the press point, so the grabbed
                // spot stays under the cursor.
                this.Left += e.X - mousePoint.X;
                this.Top += e.Y - mousePoint.Y;
            }
        }

        //閉じるボタンを押下したときの挙動設定
        private void btnclosewindow_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; because the form has no border, the title bar label and close
        /// button take over moving and closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.picchecker_image = new PictureBox();
            this.btnclosewindow = new Button();
            this.lbltitlebar = new Label();
            ((System.ComponentModel.ISupportInitialize)this.picchecker_image).BeginInit();
            this.SuspendLayout();
            // 
            // picchecker_image
            // 
            this.picchecker_image.BackColor = Color.FromArgb(30, 30, 30);
            this.picchecker_image.ImeMode = ImeMode.NoControl;
            this.picchecker_image.Location = new System.Drawing.Point(12, 33);
            this.picchecker_image.Name = "picchecker_image";
            this.picchecker_image.Size = new System.Drawing.Size(185, 68);
            this.picchecker_image.TabIndex = 359;
            this.picchecker_image.TabStop = false;
            // 
            // btnclosewindow
            // 
            this.btnclosewindow.AutoSize = true;
            this.btnclosewindow.BackColor = Color.FromArgb(10, 10, 10);
            this.btnclosewindow.FlatStyle = FlatStyle.Flat;
            this.btnclosewindow.Font = new Font("Meiryo UI", 9f);
            this.btnclosewindow.ForeColor = Color.DarkSlateBlue;
            this.btnclosewindow.ImeMode = ImeMode.NoControl;
            this.btnclosewindow.Location = new System.Drawing.Point(241, 0);
            this.btnclosewindow.Name = "btnclosewindow";
            this.btnclosewindow.Padding = new Padding(2, 0, 0, 0);
            this.btnclosewindow.Size = new System.Drawing.Size(43, 27);
            this.btnclosewindow.TabIndex = 358;
            this.btnclosewindow.Text = "X";
            this.btnclosewindow.TextAlign = ContentAlignment.TopCenter;
            this.btnclosewindow.UseVisualStyleBackColor = false;
            this.btnclosewindow.Click += new EventHandler(this.btnclosewindow_Click);
            // 
            // lbltitlebar
            // 
            this.lbltitlebar.AutoSize = true;
            this.lbltitlebar.BackColor = Color.FromArgb(28, 28, 28);
            this.lbltitlebar.Font = new Font("Meiryo UI", 9.75f);
            this.lbltitlebar.ForeColor = SystemColors.ControlDarkDark;
            this.lbltitlebar.ImeMode = ImeMode.NoControl;
            this.lbltitlebar.Location = new System.Drawing.Point(0, 0);
            this.lbltitlebar.Name = "lbltitlebar";
            this.lbltitlebar.Padding = new Padding(0, 3, 1214, 7);
            this.lbltitlebar.Size = new System.Drawing.Size(1348, 27);
            this.lbltitlebar.TabIndex = 357;
            this.lbltitlebar.Text = "ClearCheckerImage";
            this.lbltitlebar.MouseDown += new MouseEventHandler(this.lbltitlebar_MouseDown);
            this.lbltitlebar.MouseMove += new MouseEventHandler(this.lbltitlebar_MouseMove);
            // 
            // ClearCheckerImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.picchecker_image);
            this.Controls.Add(this.btnclosewindow);
            this.Controls.Add(this.lbltitlebar);
            this.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearCheckerImage";
            this.Text = "ClearCheckerImage";
            this.Load += new EventHandler(this.ClearCheckerImage_Load);
            ((System.ComponentModel.ISupportInitialize)this.picchecker_image).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
