/*
 * Shows a live, cropped view of the owner's virtual capture input and lets the user edit the crop
 * rectangle, either with four numeric fields or by dragging out a rectangle, then writes the
 * result back to the owner when the form closes. The Shown handler loads the owner's crop values
 * and input size, sizes the window, and starts a timer. Each tick reads a frame, cuts out the crop
 * and shows it, together with four magnified views of its corners. The value handlers keep
 * position plus size within the input dimensions and resize the window. The close button stops the
 * timer and closes the form, and FormClosed copies every value back to the owner.
 */
namespace FenmeDex.WindowForm
{
	/// <summary>
	/// The Owner must be a MainSettingForm, because almost every handler casts Owner to that type
	/// without a check. Showing the form without that owner makes the first cast in Shown throw.
	/// </summary>
	public class VirtualCapturePreviewForm : global::System.Windows.Forms.Form
	{
        /// <summary>
        /// The input frame width, copied from the owner in Shown. The position handlers use it to
        /// cap the width field, so posx plus sizex never exceeds it.
        /// </summary>
        internal int VCam_Width;
        /// <summary>
        /// The input frame height, copied from the owner in Shown. It caps the height field the
        /// same way that VCam_Width caps the width field.
        /// </summary>
        internal int VCam_height;
        /// <summary>
        /// Drag-mode flag: 1 after the C&amp;D button arms a hand-drawn crop, 0 otherwise. Only the
        /// preview's mouse handlers check it, and MouseUp resets it to 0.
        /// </summary>
        private int Handcrop_TF;

		/// <summary>
		/// A frame buffer reused on every tick. The capture's Read overwrites it, and the crop is
		/// taken as a region of it.
		/// </summary>
		internal global::OpenCvSharp.Mat Stg_Virtual_frame_cropping_read = new global::OpenCvSharp.Mat(640, 360, global::OpenCvSharp.MatType.CV_8UC3);
		/// <summary>
		/// Holds the cropped frame shown in the preview box. It starts as a 1×1 placeholder so the
		/// first tick has an object to dispose before it allocates one at the crop size.
		/// </summary>
		private global::System.Drawing.Bitmap Image_Cropping_Preview = new global::System.Drawing.Bitmap(1, 1, global::System.Drawing.Imaging.PixelFormat.Format24bppRgb);

		/// <summary>
		/// A helper form shown during a hand-drawn crop. MouseUp reads the rectangle corners from
		/// its txt11, txt12, txt21 and txt22 fields and then closes it.
		/// </summary>
		private global::FenmeDex.WindowForm.VirtualCapturePreviewGetRectForm _VirtualCapture_Preview_GetRectForm = new global::FenmeDex.WindowForm.VirtualCapturePreviewGetRectForm();


		/// <summary>
		/// The cursor position, relative to the title label, where a left-button drag began.
		/// MouseMove uses it to compute how far to move the form.
		/// </summary>
		private global::OpenCvSharp.Point mousePoint;


		/// <summary>
		/// One of four 80×80 canvases, one per crop corner. Each tick redraws them and shows them
		/// in the matching zoom box, and Dispose releases them.
		/// </summary>
		private global::System.Drawing.Bitmap canvas_lt = new global::System.Drawing.Bitmap(80, 80);
		private global::System.Drawing.Bitmap canvas_lb = new global::System.Drawing.Bitmap(80, 80);
		private global::System.Drawing.Bitmap canvas_rt = new global::System.Drawing.Bitmap(80, 80);
		private global::System.Drawing.Bitmap canvas_rb = new global::System.Drawing.Bitmap(80, 80);

        public VirtualCapturePreviewForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the crop from the owner's text boxes and prepares the window. The four
        /// ValueChanged handlers are detached while the fields are filled, so none of them resizes
        /// the window or recalculates limits on a half-loaded state. Each owner text box must hold
        /// integer text, or Convert.ToInt32 throws.
        /// </summary>
        private void VirtualCapture_PreviewForm_Shown(object sender, global::System.EventArgs e)
        {
            this.TopMost = true;

            // The preview box is sized to the full input frame. The default designer size of
            // 9999×9999 is only a placeholder.
            this.picvirtualcrop_preview.Size = new global::System.Drawing.Size(((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeX, ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeY);
            this.numcroppingpreview_posx.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_posx_ValueChanged);
            this.numcroppingpreview_posy.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_posy_ValueChanged);
            this.numcroppingpreview_sizex.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_sizex_ValueChanged);
            this.numcroppingpreview_sizey.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_sizey_ValueChanged);
            this.VCam_Width = ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeX;
            this.VCam_height = ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeY;
            this.numcroppingpreview_posx.Value = global::System.Convert.ToInt32(((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_posx.Text);
            this.numcroppingpreview_posy.Value = global::System.Convert.ToInt32(((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_posy.Text);
            this.numcroppingpreview_sizex.Value = global::System.Convert.ToInt32(((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_sizex.Text);
            this.numcroppingpreview_sizey.Value = global::System.Convert.ToInt32(((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_sizey.Text);
            // A minimum of 1 on both size fields keeps the aspect division below from dividing by
            // zero.
            this.numcroppingpreview_sizex.Minimum = decimal.One;
            this.numcroppingpreview_sizey.Minimum = decimal.One;
            // Caps the size by the remaining room. For example, an input width of 1280 with posx
            // 100 allows a sizex of at most 1180.
            this.numcroppingpreview_sizex.Maximum = this.VCam_Width - this.numcroppingpreview_posx.Value;
            this.numcroppingpreview_sizey.Maximum = this.VCam_height - this.numcroppingpreview_posy.Value;

            // Places the window relative to the owner, scaled by DPIRate. At a DPIRate of 1.5 it
            // sits 75 px right of and 150 px below the owner's corner.
            this.Location = new global::System.Drawing.Point(global::System.Convert.ToInt32(global::System.Math.Round(((global::FenmeDex.MainSettingForm)this.Owner).Location.X + (50 * global::FenmeDex.ASHglo.DPIRate))), global::System.Convert.ToInt32(global::System.Math.Round(((global::FenmeDex.MainSettingForm)this.Owner).Location.Y + (100 * global::FenmeDex.ASHglo.DPIRate))));
            // The window is the crop size plus room for the controls. A 640×360 crop at DPIRate 1
            // gives a width of 790 and a height of 470 plus the caption height. The minimum size
            // set next then raises the width to 800.
            this.Size = new global::System.Drawing.Size(global::System.Convert.ToInt32(global::System.Math.Round(decimal.ToDouble(this.numcroppingpreview_sizex.Value) + (150 * global::FenmeDex.ASHglo.DPIRate))), global::System.Convert.ToInt32(global::System.Math.Round((decimal.ToDouble(this.numcroppingpreview_sizey.Value) + global::System.Windows.Forms.SystemInformation.CaptionHeight) + (110 * global::FenmeDex.ASHglo.DPIRate))));
            this.MinimumSize = new global::System.Drawing.Size(global::System.Convert.ToInt32(global::System.Math.Round(800 * global::FenmeDex.ASHglo.DPIRate)), global::System.Convert.ToInt32(global::System.Math.Round(450 * global::FenmeDex.ASHglo.DPIRate)));
            // Right-aligns the close button against a 600-unit line. A 110-wide button lands at x
            // = 490 × DPIRate.
            this.btnclosewindow.Location = new global::System.Drawing.Point(global::System.Convert.ToInt32(global::System.Math.Round((600 - this.btnclosewindow.Width) * global::FenmeDex.ASHglo.DPIRate)), 0);
            this.numcroppingpreview_sizex.Minimum = decimal.One;
            this.numcroppingpreview_sizey.Minimum = decimal.One;
            // The handlers are reattached only after all values and limits are in place. From here
            // on, user edits trigger the usual resizing and limit updates.
            this.numcroppingpreview_posx.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posx_ValueChanged);
            this.numcroppingpreview_posy.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posy_ValueChanged);
            this.numcroppingpreview_sizex.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizex_ValueChanged);
            this.numcroppingpreview_sizey.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizey_ValueChanged);
            try
            {
                // Shows height against a width of 16. For 640×360 this is 16 × 0.5625, displayed
                // as "16 : 9.000". The empty catch leaves the old text if the division fails.
                this.lblaspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");
            }
            catch (global::System.Exception)
            {

            }

            // The timer starts last, so the first tick already sees the loaded crop values and the
            // input size.
            this.timvirtual_crop.Start();

            this.lbltitlebar.Text = "Cropping Preview";
        }

        /// <summary>
        /// Runs on each timer tick, with an interval of 1 ms. It refreshes the cropped preview and
        /// the four corner zooms, and any exception ends the tick silently, leaving the previous
        /// images on screen.
        /// </summary>
        private void timvirtual_crop_Tick(object sender, global::System.EventArgs e)
        {
            try
            {
                // Checks before reading that the crop rectangle lies inside the input frame.
                // Otherwise the region constructor below would be asked for pixels outside the
                // Mat. When the crop is out of bounds, the message replaces the title text and no
                // frame is read this tick.
                if (((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeX < (this.numcroppingpreview_posx.Value + this.numcroppingpreview_sizex.Value) | ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeY < (this.numcroppingpreview_posy.Value + this.numcroppingpreview_sizey.Value))
                {
                    this.lbltitlebar.Text = global::FenmeDex.Resources.Message.msg081;
                    return;
                }

                ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Virtual_capturecv.Read(this.Stg_Virtual_frame_cropping_read);
                // This constructor builds a region header over the frame buffer instead of copying
                // pixels. The using statement releases only that header.
                using (global::OpenCvSharp.Mat WImage_src_pic = new global::OpenCvSharp.Mat(this.Stg_Virtual_frame_cropping_read, new global::OpenCvSharp.Rect(global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_posx.Value)), global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_posy.Value)), global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_sizex.Value)), global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_sizey.Value)))))
                {
                    // The previous bitmap is released before a new one is allocated, because the
                    // crop size can change between ticks. The new bitmap matches the region's
                    // width, height and three 8-bit channels, which ToBitmap needs when it writes
                    // into an existing bitmap.
                    this.Image_Cropping_Preview.Dispose();
                    this.Image_Cropping_Preview = new global::System.Drawing.Bitmap(WImage_src_pic.Width, WImage_src_pic.Height, global::System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    global::OpenCvSharp.Extensions.BitmapConverter.ToBitmap(WImage_src_pic, this.Image_Cropping_Preview);
                    this.picvirtualcrop_preview.Image = this.Image_Cropping_Preview;
                }

                global::System.Drawing.Graphics g_zoom_cropping_lt = global::System.Drawing.Graphics.FromImage(this.canvas_lt);
                global::System.Drawing.Graphics g_zoom_cropping_lb = global::System.Drawing.Graphics.FromImage(this.canvas_lb);
                global::System.Drawing.Graphics g_zoom_cropping_rt = global::System.Drawing.Graphics.FromImage(this.canvas_rt);
                global::System.Drawing.Graphics g_zoom_cropping_rb = global::System.Drawing.Graphics.FromImage(this.canvas_rb);

                // The source rectangles are the 20×20 pixel corners of the cropped image. For a
                // 640×360 crop they start at (0,0), (0,340), (620,0) and (620,340).
                global::System.Drawing.Rectangle zoom_rect_src_cropping_lt = new global::System.Drawing.Rectangle(0, 0, 20, 20);
                global::System.Drawing.Rectangle zoom_rect_src_cropping_lb = new global::System.Drawing.Rectangle(0, this.picvirtualcrop_preview.Image.Height - 20, 20, 20);
                global::System.Drawing.Rectangle zoom_rect_src_cropping_rt = new global::System.Drawing.Rectangle(this.picvirtualcrop_preview.Image.Width - 20, 0, 20, 20);
                global::System.Drawing.Rectangle zoom_rect_src_cropping_rb = new global::System.Drawing.Rectangle(this.picvirtualcrop_preview.Image.Width - 20, this.picvirtualcrop_preview.Image.Height - 20, 20, 20);

                // Each corner is drawn into the full 80×80 canvas, which magnifies it four times.
                global::System.Drawing.Rectangle zoom_rect_desc_cropping_lt = new global::System.Drawing.Rectangle(0, 0, 80, 80);
                global::System.Drawing.Rectangle zoom_rect_desc_cropping_lb = new global::System.Drawing.Rectangle(0, 0, 80, 80);
                global::System.Drawing.Rectangle zoom_rect_desc_cropping_rt = new global::System.Drawing.Rectangle(0, 0, 80, 80);
                global::System.Drawing.Rectangle zoom_rect_desc_cropping_rb = new global::System.Drawing.Rectangle(0, 0, 80, 80);

                // Half-pixel offset together with nearest-neighbor interpolation draws each source
                // pixel as a sharp 4×4 block, without a half-pixel shift or blurring. This lets
                // the user judge the crop edges pixel by pixel.
                g_zoom_cropping_lt.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g_zoom_cropping_lb.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g_zoom_cropping_rt.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g_zoom_cropping_rb.PixelOffsetMode = global::System.Drawing.Drawing2D.PixelOffsetMode.Half;

                g_zoom_cropping_lt.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g_zoom_cropping_lb.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g_zoom_cropping_rt.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g_zoom_cropping_rb.InterpolationMode = global::System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                g_zoom_cropping_lt.DrawImage((global::System.Drawing.Bitmap)this.picvirtualcrop_preview.Image, zoom_rect_desc_cropping_lt, zoom_rect_src_cropping_lt, global::System.Drawing.GraphicsUnit.Pixel);
                g_zoom_cropping_lb.DrawImage((global::System.Drawing.Bitmap)this.picvirtualcrop_preview.Image, zoom_rect_desc_cropping_lb, zoom_rect_src_cropping_lb, global::System.Drawing.GraphicsUnit.Pixel);
                g_zoom_cropping_rt.DrawImage((global::System.Drawing.Bitmap)this.picvirtualcrop_preview.Image, zoom_rect_desc_cropping_rt, zoom_rect_src_cropping_rt, global::System.Drawing.GraphicsUnit.Pixel);
                g_zoom_cropping_rb.DrawImage((global::System.Drawing.Bitmap)this.picvirtualcrop_preview.Image, zoom_rect_desc_cropping_rb, zoom_rect_src_cropping_rb, global::System.Drawing.GraphicsUnit.Pixel);
               
                // The Graphics objects are disposed before the canvases are shown, so drawing is
                // finished and the canvas bitmaps are no longer locked.
                g_zoom_cropping_lt.Dispose();
                g_zoom_cropping_lb.Dispose();
                g_zoom_cropping_rt.Dispose();
                g_zoom_cropping_rb.Dispose();

                // The same canvas bitmaps are reassigned on every tick, so the zoom boxes show the
                // freshly redrawn content.
                this.picvirtualcrop_zoom_lt.Image = this.canvas_lt;
                this.picvirtualcrop_zoom_lb.Image = this.canvas_lb;
                this.picvirtualcrop_zoom_rt.Image = this.canvas_rt;
                this.picvirtualcrop_zoom_rb.Image = this.canvas_rb;
            }
            catch (global::System.Exception)
            {

            }
        }

        /// <summary>
        /// A position change clears any out-of-bounds message from the title and reduces both size
        /// limits to the remaining room. The width and height fields are still capped at input size
        /// minus position.
        /// </summary>
        private void numcroppingpreview_posx_ValueChanged(object sender, global::System.EventArgs e)
        {
            this.lbltitlebar.Text = "Cropping Preview";            
            this.numcroppingpreview_sizex.Maximum = this.VCam_Width - this.numcroppingpreview_posx.Value;
            this.numcroppingpreview_sizey.Maximum = this.VCam_height - this.numcroppingpreview_posy.Value;
        }

        private void numcroppingpreview_posy_ValueChanged(object sender, global::System.EventArgs e)
        {
            this.lbltitlebar.Text = "Cropping Preview";
            this.numcroppingpreview_sizex.Maximum = this.VCam_Width - this.numcroppingpreview_posx.Value;
            this.numcroppingpreview_sizey.Maximum = this.VCam_height - this.numcroppingpreview_posy.Value;
        }

        /// <summary>
        /// Resizes the window to the new crop width plus 150 × DPIRate. If that fails, it falls
        /// back to 800 × DPIRate, then refreshes the aspect label and both size limits.
        /// </summary>
        private void numcroppingpreview_sizex_ValueChanged(object sender, global::System.EventArgs e)
        {
            this.lbltitlebar.Text = "Cropping Preview";
            try
            {
                this.Width = global::System.Convert.ToInt32(global::System.Math.Round(decimal.ToDouble(this.numcroppingpreview_sizex.Value) + (150 * global::FenmeDex.ASHglo.DPIRate)));
            }
            catch (global::System.Exception)
            {
                this.Width = global::System.Convert.ToInt32(global::System.Math.Round(800 * global::FenmeDex.ASHglo.DPIRate));
            }

            try
            {
                this.lblaspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");
            }
            catch (global::System.Exception)
            {

            }

            this.numcroppingpreview_sizex.Maximum = this.VCam_Width - this.numcroppingpreview_posx.Value;
            this.numcroppingpreview_sizey.Maximum = this.VCam_height - this.numcroppingpreview_posy.Value;
        }

        /// <summary>
        /// Resizes the window to the new crop height plus 110 × DPIRate, with a fallback of 450 ×
        /// DPIRate. Unlike the width handler, it also pushes the aspect text to the owner's label
        /// right away.
        /// </summary>
        private void numcroppingpreview_sizey_ValueChanged(object sender, global::System.EventArgs e)
        {
            this.lbltitlebar.Text = "Cropping Preview";
            try
            {
                this.Height = global::System.Convert.ToInt32(global::System.Math.Round(decimal.ToDouble(this.numcroppingpreview_sizey.Value) + (110 * global::FenmeDex.ASHglo.DPIRate)));
            }
            catch
            {
                this.Height = global::System.Convert.ToInt32(global::System.Math.Round(450 * global::FenmeDex.ASHglo.DPIRate));
            }

            try
            {
                ((global::FenmeDex.MainSettingForm)this.Owner).lblvirtual_aspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");
                this.lblaspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");
            }
            catch (global::System.Exception)
            {

            }

            this.numcroppingpreview_sizex.Maximum = this.VCam_Width - this.numcroppingpreview_posx.Value;
            this.numcroppingpreview_sizey.Maximum = this.VCam_height - this.numcroppingpreview_posy.Value;

        }

        /// <summary>
        /// Resets the crop to the full frame and arms drag mode for a hand-drawn crop. The
        /// positions are set to 0 first: each position change raises the size limits to the full
        /// input size, and only then can the sizes take the full width and height. For example,
        /// with posx at 100, sizex could not yet be set to the full input width.
        /// </summary>
        private void btnadjust_crop_Click(object sender, global::System.EventArgs e)
        {
            this.numcroppingpreview_posx.Value = 0;
            this.numcroppingpreview_posy.Value = 0;
            this.numcroppingpreview_sizex.Value = ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeX;
            this.numcroppingpreview_sizey.Value = ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vin_SizeY;

            this.Handcrop_TF = 1;

            // The doubled ampersand is shown as a single "&" by the label.
            this.lbltitlebar.Text = "Please set rectangle with C&&D";
            this.Cursor = global::System.Windows.Forms.Cursors.Cross;
        }

        /// <summary>
        /// When drag mode is armed, a press on the preview shows the helper form, owned by this
        /// form. If an earlier drag's Close disposed it, a fresh instance is created first.
        /// </summary>
        private void picvirtualcrop_preview_MouseDown(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Handcrop_TF == 1)
            {
                if (this._VirtualCapture_Preview_GetRectForm.IsDisposed)
                {
                    this._VirtualCapture_Preview_GetRectForm = new global::FenmeDex.WindowForm.VirtualCapturePreviewGetRectForm();
                }
                this._VirtualCapture_Preview_GetRectForm.Show(this);
                this._VirtualCapture_Preview_GetRectForm.BackColor = System.Drawing.Color.Tomato;
            }
        }

        /// <summary>
        /// Finishes a hand-drawn crop. It reads the helper form's two corners, treats them as
        /// offsets from the current crop origin, and applies them. It then resizes the window,
        /// updates the aspect label, frees the cursor, closes the helper, and disarms drag mode.
        /// </summary>
        private void picvirtualcrop_preview_MouseUp(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            if (this.Handcrop_TF == 1)
            {
                // The current origin, captured before the fields are rewritten. The helper's
                // corners are relative to it.
                global::System.Int32 WX = global::System.Convert.ToInt32(this.numcroppingpreview_posx.Text);
                global::System.Int32 WY = global::System.Convert.ToInt32(this.numcroppingpreview_posy.Text);

                // The handlers are detached during the four writes, so the per-field handlers do
                // not react to a half-written rectangle.
                this.numcroppingpreview_posx.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_posx_ValueChanged);
                this.numcroppingpreview_posy.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_posy_ValueChanged);
                this.numcroppingpreview_sizex.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_sizex_ValueChanged);
                this.numcroppingpreview_sizey.ValueChanged -= new global::System.EventHandler(this.numcroppingpreview_sizey_ValueChanged);

                // Worked example: with an origin of (0,0) and corners of (100,50) and (740,410),
                // the crop becomes position (100,50) with size 640×360.
                this.numcroppingpreview_posx.Text = (WX + global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt11.Text)).ToString();
                this.numcroppingpreview_posy.Text = (WY + global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt12.Text)).ToString();
                this.numcroppingpreview_sizex.Text = (global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt21.Text) - global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt11.Text)).ToString();
                this.numcroppingpreview_sizey.Text = (global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt22.Text) - global::System.Convert.ToDouble(this._VirtualCapture_Preview_GetRectForm.txt12.Text)).ToString();

                this.numcroppingpreview_posx.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posx_ValueChanged);
                this.numcroppingpreview_posy.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posy_ValueChanged);
                this.numcroppingpreview_sizex.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizex_ValueChanged);
                this.numcroppingpreview_sizey.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizey_ValueChanged);

                try
                {
                    // The width here uses 50 × DPIRate of padding, with a fallback of 600 ×
                    // DPIRate. The height below uses 110 × DPIRate, with a fallback of 210 ×
                    // DPIRate.
                    this.Width = global::System.Convert.ToInt32(global::System.Math.Round(decimal.ToDouble(this.numcroppingpreview_sizex.Value) + (50 * global::FenmeDex.ASHglo.DPIRate)));
                }
                catch (global::System.Exception)
                {
                    this.Width = global::System.Convert.ToInt32(global::System.Math.Round(600 * global::FenmeDex.ASHglo.DPIRate));
                }
                try
                {
                    this.Height = global::System.Convert.ToInt32(global::System.Math.Round(decimal.ToDouble(this.numcroppingpreview_sizey.Value) + (110 * global::FenmeDex.ASHglo.DPIRate)));
                }
                catch
                {
                    this.Height = global::System.Convert.ToInt32(global::System.Math.Round(210 * global::FenmeDex.ASHglo.DPIRate));
                }

                try
                {
                    this.lblaspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");
                }
                catch (global::System.Exception)
                {

                }

                // Setting an empty clip rectangle removes any confinement of the cursor, so the
                // pointer can move over the whole screen again.
                global::System.Windows.Forms.Cursor.Clip = global::System.Drawing.Rectangle.Empty;


                // Close disposes the modelessly shown helper, which is why MouseDown checks
                // IsDisposed and recreates it.
                this._VirtualCapture_Preview_GetRectForm.Close();

                this.lbltitlebar.Text = "Cropping Preview";
                this.Handcrop_TF = 0;
                this.Cursor = global::System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the slider value (0–255) as one gray level on the form, preview, panel and slider.
        /// The designer's default of 200 gives (200,200,200).
        /// </summary>
        private void trkbrightness_Scroll(object sender, global::System.EventArgs e)
        {
            this.BackColor = global::System.Drawing.Color.FromArgb(255, this.trkbrightness.Value, this.trkbrightness.Value, this.trkbrightness.Value);
            this.picvirtualcrop_preview.BackColor = global::System.Drawing.Color.FromArgb(255, this.trkbrightness.Value, this.trkbrightness.Value, this.trkbrightness.Value);
            this.Panel1.BackColor = global::System.Drawing.Color.FromArgb(255, this.trkbrightness.Value, this.trkbrightness.Value, this.trkbrightness.Value);
            this.trkbrightness.BackColor = global::System.Drawing.Color.FromArgb(255, this.trkbrightness.Value, this.trkbrightness.Value, this.trkbrightness.Value);
        }

        /// <summary>
        /// Stops the timer before the owner's connect/disconnect call, so no further tick reads the
        /// capture while the owner changes it. Close then raises FormClosed, which writes the
        /// values back.
        /// </summary>
        private void btnclosewindow_Click(object sender, global::System.EventArgs e)
        {
            this.timvirtual_crop.Stop();

            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Virtual_Connect_Disconnect_camera();

            this.Close();
        }

        /// <summary>
        /// Copies the final crop to the owner's text boxes and its Stg_Vout fields, sets the
        /// owner's aspect label, and asks the owner to refresh its resolution view. The numeric
        /// fields hold whole numbers, so rounding them to int loses nothing. The size minimum of 1
        /// set in Shown keeps the aspect division defined.
        /// </summary>
        private void VirtualCapture_PreviewForm_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            ((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_posx.Text = this.numcroppingpreview_posx.Value.ToString();
            ((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_posy.Text = this.numcroppingpreview_posy.Value.ToString();
            ((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_sizex.Text = this.numcroppingpreview_sizex.Value.ToString();
            ((global::FenmeDex.MainSettingForm)this.Owner).txtvirtual_crop_sizey.Text = this.numcroppingpreview_sizey.Value.ToString();


            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vout_PosX = global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_posx.Value));
            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vout_PosY = global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_posy.Value));
            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vout_SizeX = global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_sizex.Value));
            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Vout_SizeY = global::System.Convert.ToInt32(global::System.Math.Round(this.numcroppingpreview_sizey.Value));
            ((global::FenmeDex.MainSettingForm)this.Owner).lblvirtual_aspect.Text = 16.ToString() + " : " + (new decimal(16) * (this.numcroppingpreview_sizey.Value / this.numcroppingpreview_sizex.Value)).ToString("F3");

            ((global::FenmeDex.MainSettingForm)this.Owner).Stg_Virtual_resolution_view_changing();

        }

        /// <summary>
        /// Records the grab point, relative to the label, when the left button goes down on the
        /// custom title bar, which stands in for a window caption because the form has no border.
        /// </summary>
        private void lbltitlebar_MouseDown(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            // 押されているマウスのボタンの確認
            if ((e.Button & global::System.Windows.Forms.MouseButtons.Left) == global::System.Windows.Forms.MouseButtons.Left)
            {
                this.mousePoint = new global::OpenCvSharp.Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// While the left button is held, shifts the form by the cursor's distance from the grab
        /// point, keeping that point under the cursor. A grab at (30,10) followed by a move to
        /// (45,12) moves the form 15 px right and 2 px down.
        /// </summary>
        private void lbltitlebar_MouseMove(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            // 押されているマウスのボタンの確認
            if ((e.Button & global::System.Windows.Forms.MouseButtons.Left) == global::System.Windows.Forms.MouseButtons.Left)
            {
                this.Left += e.X - this.mousePoint.X;
                this.Top += e.Y - this.mousePoint.Y;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(global::System.Boolean disposing)
		{
			// The designer's components container holds the timer, so disposing it also releases
			// the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Releases the frame buffer and the four zoom canvases that this class creates itself.
			// This happens only on an explicit dispose, not during finalization.
			if (disposing)
			{
				this.Stg_Virtual_frame_cropping_read.Dispose();
				this.canvas_lt.Dispose();
				this.canvas_lb.Dispose();
				this.canvas_rt.Dispose();
				this.canvas_rb.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

        private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.Button btnclosewindow;
		private global::System.Windows.Forms.Label lbltitlebar;
		private global::System.Windows.Forms.NumericUpDown numcroppingpreview_posx;
		internal global::System.Windows.Forms.Label Label4;
		private global::System.Windows.Forms.NumericUpDown numcroppingpreview_posy;
		private global::System.Windows.Forms.TrackBar trkbrightness;
		internal global::System.Windows.Forms.NumericUpDown numcroppingpreview_sizex;
		internal global::System.Windows.Forms.Label Label3;
		internal global::System.Windows.Forms.NumericUpDown numcroppingpreview_sizey;
		internal global::System.Windows.Forms.Label Label2;
		private global::System.Windows.Forms.Button btnadjust_crop;
		internal global::System.Windows.Forms.Label Label1;
		internal global::System.Windows.Forms.Label lblaspect;
		/// <summary>
		/// Shows the cropped frame. Presses and releases on it drive the hand-drawn crop when drag
		/// mode is armed.
		/// </summary>
		internal global::System.Windows.Forms.PictureBox picvirtualcrop_preview;
		internal global::System.Windows.Forms.Panel Panel1;
        /// <summary>
        /// Drives the preview loop. Shown starts it and the close button stops it.
        /// </summary>
        private global::System.Windows.Forms.Timer timvirtual_crop;
        /// <summary>
        /// The four zoom boxes show the 80×80 corner canvases. Their designer positions stack them
        /// down the left side of the window.
        /// </summary>
        internal global::System.Windows.Forms.PictureBox picvirtualcrop_zoom_lb;
        internal global::System.Windows.Forms.PictureBox picvirtualcrop_zoom_rt;
        internal global::System.Windows.Forms.PictureBox picvirtualcrop_zoom_rb;
        internal global::System.Windows.Forms.PictureBox picvirtualcrop_zoom_lt;
        /// <summary>
        /// Four white 20×20 boxes placed against corners of the zoom boxes. For example,
        /// pictureBox5 at (17,84) sits at the top-left of the zoom box at (23,90).
        /// </summary>
        internal global::System.Windows.Forms.PictureBox pictureBox5;
        internal global::System.Windows.Forms.PictureBox pictureBox6;
        internal global::System.Windows.Forms.PictureBox pictureBox7;
        internal global::System.Windows.Forms.PictureBox pictureBox8;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.btnclosewindow = new global::System.Windows.Forms.Button();
            this.lbltitlebar = new global::System.Windows.Forms.Label();
            this.numcroppingpreview_posx = new global::System.Windows.Forms.NumericUpDown();
            this.Label4 = new global::System.Windows.Forms.Label();
            this.numcroppingpreview_posy = new global::System.Windows.Forms.NumericUpDown();
            this.trkbrightness = new global::System.Windows.Forms.TrackBar();
            this.numcroppingpreview_sizex = new global::System.Windows.Forms.NumericUpDown();
            this.Label3 = new global::System.Windows.Forms.Label();
            this.numcroppingpreview_sizey = new global::System.Windows.Forms.NumericUpDown();
            this.Label2 = new global::System.Windows.Forms.Label();
            this.btnadjust_crop = new global::System.Windows.Forms.Button();
            this.Label1 = new global::System.Windows.Forms.Label();
            this.lblaspect = new global::System.Windows.Forms.Label();
            this.picvirtualcrop_preview = new global::System.Windows.Forms.PictureBox();
            this.Panel1 = new global::System.Windows.Forms.Panel();
            this.timvirtual_crop = new global::System.Windows.Forms.Timer(this.components);
            this.picvirtualcrop_zoom_lb = new global::System.Windows.Forms.PictureBox();
            this.picvirtualcrop_zoom_rt = new global::System.Windows.Forms.PictureBox();
            this.picvirtualcrop_zoom_rb = new global::System.Windows.Forms.PictureBox();
            this.picvirtualcrop_zoom_lt = new global::System.Windows.Forms.PictureBox();
            this.pictureBox5 = new global::System.Windows.Forms.PictureBox();
            this.pictureBox6 = new global::System.Windows.Forms.PictureBox();
            this.pictureBox7 = new global::System.Windows.Forms.PictureBox();
            this.pictureBox8 = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_posx)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_posy)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.trkbrightness)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_sizex)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_sizey)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_preview)).BeginInit();
            this.Panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_lb)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_rt)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_rb)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_lt)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // btnclosewindow
            // 
            this.btnclosewindow.AutoSize = true;
            this.btnclosewindow.BackColor = global::System.Drawing.Color.FromArgb(10, 10, 10);
            this.btnclosewindow.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnclosewindow.Font = new global::System.Drawing.Font("Meiryo UI", 9F);
            this.btnclosewindow.ForeColor = global::System.Drawing.Color.Thistle;
            this.btnclosewindow.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnclosewindow.Location = new global::System.Drawing.Point(171, 0);
            this.btnclosewindow.Name = "btnclosewindow";
            this.btnclosewindow.Padding = new global::System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnclosewindow.Size = new global::System.Drawing.Size(110, 28);
            this.btnclosewindow.TabIndex = 358;
            this.btnclosewindow.Text = "ok (close)";
            this.btnclosewindow.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.btnclosewindow.UseVisualStyleBackColor = false;
            this.btnclosewindow.Click += new global::System.EventHandler(this.btnclosewindow_Click);
            // 
            // lbltitlebar
            // 
            this.lbltitlebar.AutoSize = true;
            this.lbltitlebar.BackColor = global::System.Drawing.Color.FromArgb(28, 28, 28);
            this.lbltitlebar.Font = new global::System.Drawing.Font("Meiryo UI", 9.75F);
            this.lbltitlebar.ForeColor = global::System.Drawing.SystemColors.Control;
            this.lbltitlebar.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.lbltitlebar.Location = new global::System.Drawing.Point(0, 0);
            this.lbltitlebar.Name = "lbltitlebar";
            this.lbltitlebar.Padding = new global::System.Windows.Forms.Padding(0, 3, 3014, 7);
            this.lbltitlebar.Size = new global::System.Drawing.Size(3133, 27);
            this.lbltitlebar.TabIndex = 357;
            this.lbltitlebar.Text = "Cropping Preview";
            this.lbltitlebar.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.lbltitlebar_MouseDown);
            this.lbltitlebar.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.lbltitlebar_MouseMove);
            // 
            // numcroppingpreview_posx
            // 
            this.numcroppingpreview_posx.AutoSize = true;
            this.numcroppingpreview_posx.BackColor = global::System.Drawing.Color.White;
            this.numcroppingpreview_posx.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.numcroppingpreview_posx.Font = new global::System.Drawing.Font("Meiryo UI", 10F);
            this.numcroppingpreview_posx.ForeColor = global::System.Drawing.Color.Black;
            this.numcroppingpreview_posx.Location = new global::System.Drawing.Point(8, 12);
            this.numcroppingpreview_posx.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numcroppingpreview_posx.Name = "numcroppingpreview_posx";
            this.numcroppingpreview_posx.Size = new global::System.Drawing.Size(69, 24);
            this.numcroppingpreview_posx.TabIndex = 329;
            this.numcroppingpreview_posx.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.numcroppingpreview_posx.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posx_ValueChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = global::System.Drawing.Color.Transparent;
            this.Label4.Font = new global::System.Drawing.Font("Meiryo UI", 8F);
            this.Label4.ForeColor = global::System.Drawing.Color.Black;
            this.Label4.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.Label4.Location = new global::System.Drawing.Point(508, 30);
            this.Label4.Name = "Label4";
            this.Label4.Size = new global::System.Drawing.Size(82, 14);
            this.Label4.TabIndex = 341;
            this.Label4.Text = "BG Brightness";
            // 
            // numcroppingpreview_posy
            // 
            this.numcroppingpreview_posy.AutoSize = true;
            this.numcroppingpreview_posy.BackColor = global::System.Drawing.Color.White;
            this.numcroppingpreview_posy.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.numcroppingpreview_posy.Font = new global::System.Drawing.Font("Meiryo UI", 10F);
            this.numcroppingpreview_posy.ForeColor = global::System.Drawing.Color.Black;
            this.numcroppingpreview_posy.Location = new global::System.Drawing.Point(92, 12);
            this.numcroppingpreview_posy.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numcroppingpreview_posy.Name = "numcroppingpreview_posy";
            this.numcroppingpreview_posy.Size = new global::System.Drawing.Size(69, 24);
            this.numcroppingpreview_posy.TabIndex = 330;
            this.numcroppingpreview_posy.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.numcroppingpreview_posy.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_posy_ValueChanged);
            // 
            // trkbrightness
            // 
            this.trkbrightness.BackColor = global::System.Drawing.Color.FromArgb(200, 200, 200);
            this.trkbrightness.Location = new global::System.Drawing.Point(513, 6);
            this.trkbrightness.Maximum = 255;
            this.trkbrightness.Name = "trkbrightness";
            this.trkbrightness.Size = new global::System.Drawing.Size(65, 45);
            this.trkbrightness.TabIndex = 338;
            this.trkbrightness.TickStyle = global::System.Windows.Forms.TickStyle.None;
            this.trkbrightness.Value = 200;
            this.trkbrightness.Scroll += new global::System.EventHandler(this.trkbrightness_Scroll);
            // 
            // numcroppingpreview_sizex
            // 
            this.numcroppingpreview_sizex.AutoSize = true;
            this.numcroppingpreview_sizex.BackColor = global::System.Drawing.Color.White;
            this.numcroppingpreview_sizex.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.numcroppingpreview_sizex.Font = new global::System.Drawing.Font("Meiryo UI", 10F);
            this.numcroppingpreview_sizex.ForeColor = global::System.Drawing.Color.Black;
            this.numcroppingpreview_sizex.Location = new global::System.Drawing.Point(183, 12);
            this.numcroppingpreview_sizex.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numcroppingpreview_sizex.Name = "numcroppingpreview_sizex";
            this.numcroppingpreview_sizex.Size = new global::System.Drawing.Size(69, 24);
            this.numcroppingpreview_sizex.TabIndex = 331;
            this.numcroppingpreview_sizex.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.numcroppingpreview_sizex.Value = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.numcroppingpreview_sizex.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizex_ValueChanged);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = global::System.Drawing.Color.FromArgb(200, 200, 200);
            this.Label3.Font = new global::System.Drawing.Font("Meiryo UI", 11F);
            this.Label3.ForeColor = global::System.Drawing.Color.Black;
            this.Label3.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.Label3.Location = new global::System.Drawing.Point(508, 17);
            this.Label3.Name = "Label3";
            this.Label3.Size = new global::System.Drawing.Size(0, 19);
            this.Label3.TabIndex = 337;
            // 
            // numcroppingpreview_sizey
            // 
            this.numcroppingpreview_sizey.AutoSize = true;
            this.numcroppingpreview_sizey.BackColor = global::System.Drawing.Color.White;
            this.numcroppingpreview_sizey.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.numcroppingpreview_sizey.Font = new global::System.Drawing.Font("Meiryo UI", 10F);
            this.numcroppingpreview_sizey.ForeColor = global::System.Drawing.Color.Black;
            this.numcroppingpreview_sizey.Location = new global::System.Drawing.Point(269, 12);
            this.numcroppingpreview_sizey.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numcroppingpreview_sizey.Name = "numcroppingpreview_sizey";
            this.numcroppingpreview_sizey.Size = new global::System.Drawing.Size(69, 24);
            this.numcroppingpreview_sizey.TabIndex = 332;
            this.numcroppingpreview_sizey.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.numcroppingpreview_sizey.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numcroppingpreview_sizey.ValueChanged += new global::System.EventHandler(this.numcroppingpreview_sizey_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = global::System.Drawing.Color.Transparent;
            this.Label2.Font = new global::System.Drawing.Font("Meiryo UI", 11F);
            this.Label2.ForeColor = global::System.Drawing.Color.Black;
            this.Label2.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.Label2.Location = new global::System.Drawing.Point(252, 17);
            this.Label2.Name = "Label2";
            this.Label2.Size = new global::System.Drawing.Size(17, 19);
            this.Label2.TabIndex = 336;
            this.Label2.Text = "x";
            // 
            // btnadjust_crop
            // 
            this.btnadjust_crop.AutoSize = true;
            this.btnadjust_crop.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnadjust_crop.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnadjust_crop.Font = new global::System.Drawing.Font("Meiryo UI", 8F);
            this.btnadjust_crop.ForeColor = global::System.Drawing.Color.Black;
            this.btnadjust_crop.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnadjust_crop.Location = new global::System.Drawing.Point(359, 11);
            this.btnadjust_crop.Name = "btnadjust_crop";
            this.btnadjust_crop.Padding = new global::System.Windows.Forms.Padding(3, 1, 0, 0);
            this.btnadjust_crop.Size = new global::System.Drawing.Size(62, 27);
            this.btnadjust_crop.TabIndex = 333;
            this.btnadjust_crop.Text = "C&&D";
            this.btnadjust_crop.UseVisualStyleBackColor = false;
            this.btnadjust_crop.Click += new global::System.EventHandler(this.btnadjust_crop_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = global::System.Drawing.Color.Transparent;
            this.Label1.Font = new global::System.Drawing.Font("Meiryo UI", 11F);
            this.Label1.ForeColor = global::System.Drawing.Color.Black;
            this.Label1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new global::System.Drawing.Point(78, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(14, 19);
            this.Label1.TabIndex = 335;
            this.Label1.Text = ",";
            // 
            // lblaspect
            // 
            this.lblaspect.AutoSize = true;
            this.lblaspect.BackColor = global::System.Drawing.Color.FromArgb(200, 200, 200);
            this.lblaspect.Font = new global::System.Drawing.Font("Meiryo UI", 11F);
            this.lblaspect.ForeColor = global::System.Drawing.Color.Black;
            this.lblaspect.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.lblaspect.Location = new global::System.Drawing.Point(427, 17);
            this.lblaspect.Name = "lblaspect";
            this.lblaspect.Size = new global::System.Drawing.Size(83, 19);
            this.lblaspect.TabIndex = 334;
            this.lblaspect.Text = "16:16.666";
            // 
            // picvirtualcrop_preview
            // 
            this.picvirtualcrop_preview.BackColor = global::System.Drawing.Color.FromArgb(200, 200, 200);
            this.picvirtualcrop_preview.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.picvirtualcrop_preview.Location = new global::System.Drawing.Point(120, 82);
            this.picvirtualcrop_preview.Name = "picvirtualcrop_preview";
            this.picvirtualcrop_preview.Size = new global::System.Drawing.Size(9999, 9999);
            this.picvirtualcrop_preview.TabIndex = 360;
            this.picvirtualcrop_preview.TabStop = false;
            this.picvirtualcrop_preview.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.picvirtualcrop_preview_MouseDown);
            this.picvirtualcrop_preview.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.picvirtualcrop_preview_MouseUp);
            // 
            // Panel1
            // 
            this.Panel1.AutoSize = true;
            this.Panel1.BackColor = global::System.Drawing.Color.Transparent;
            this.Panel1.Controls.Add(this.numcroppingpreview_posx);
            this.Panel1.Controls.Add(this.Label4);
            this.Panel1.Controls.Add(this.numcroppingpreview_posy);
            this.Panel1.Controls.Add(this.trkbrightness);
            this.Panel1.Controls.Add(this.numcroppingpreview_sizex);
            this.Panel1.Controls.Add(this.Label3);
            this.Panel1.Controls.Add(this.numcroppingpreview_sizey);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.btnadjust_crop);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Controls.Add(this.lblaspect);
            this.Panel1.Location = new global::System.Drawing.Point(19, 28);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new global::System.Drawing.Size(629, 54);
            this.Panel1.TabIndex = 359;
            // 
            // timvirtual_crop
            // 
            this.timvirtual_crop.Interval = 1;
            this.timvirtual_crop.Tick += new global::System.EventHandler(this.timvirtual_crop_Tick);
            // 
            // picvirtualcrop_zoom_lb
            // 
            this.picvirtualcrop_zoom_lb.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            this.picvirtualcrop_zoom_lb.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.picvirtualcrop_zoom_lb.Location = new global::System.Drawing.Point(23, 177);
            this.picvirtualcrop_zoom_lb.Name = "picvirtualcrop_zoom_lb";
            this.picvirtualcrop_zoom_lb.Size = new global::System.Drawing.Size(80, 80);
            this.picvirtualcrop_zoom_lb.TabIndex = 372;
            this.picvirtualcrop_zoom_lb.TabStop = false;
            // 
            // picvirtualcrop_zoom_rt
            // 
            this.picvirtualcrop_zoom_rt.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            this.picvirtualcrop_zoom_rt.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.picvirtualcrop_zoom_rt.Location = new global::System.Drawing.Point(23, 269);
            this.picvirtualcrop_zoom_rt.Name = "picvirtualcrop_zoom_rt";
            this.picvirtualcrop_zoom_rt.Size = new global::System.Drawing.Size(80, 80);
            this.picvirtualcrop_zoom_rt.TabIndex = 371;
            this.picvirtualcrop_zoom_rt.TabStop = false;
            // 
            // picvirtualcrop_zoom_rb
            // 
            this.picvirtualcrop_zoom_rb.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            this.picvirtualcrop_zoom_rb.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.picvirtualcrop_zoom_rb.Location = new global::System.Drawing.Point(23, 356);
            this.picvirtualcrop_zoom_rb.Name = "picvirtualcrop_zoom_rb";
            this.picvirtualcrop_zoom_rb.Size = new global::System.Drawing.Size(80, 80);
            this.picvirtualcrop_zoom_rb.TabIndex = 370;
            this.picvirtualcrop_zoom_rb.TabStop = false;
            // 
            // picvirtualcrop_zoom_lt
            // 
            this.picvirtualcrop_zoom_lt.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
            this.picvirtualcrop_zoom_lt.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.picvirtualcrop_zoom_lt.Location = new global::System.Drawing.Point(23, 90);
            this.picvirtualcrop_zoom_lt.Name = "picvirtualcrop_zoom_lt";
            this.picvirtualcrop_zoom_lt.Size = new global::System.Drawing.Size(80, 80);
            this.picvirtualcrop_zoom_lt.TabIndex = 369;
            this.picvirtualcrop_zoom_lt.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = global::System.Drawing.Color.White;
            this.pictureBox5.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox5.Location = new global::System.Drawing.Point(17, 84);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new global::System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 373;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = global::System.Drawing.Color.White;
            this.pictureBox6.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox6.Location = new global::System.Drawing.Point(89, 263);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new global::System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 374;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = global::System.Drawing.Color.White;
            this.pictureBox7.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox7.Location = new global::System.Drawing.Point(17, 243);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new global::System.Drawing.Size(20, 20);
            this.pictureBox7.TabIndex = 375;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = global::System.Drawing.Color.White;
            this.pictureBox8.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox8.Location = new global::System.Drawing.Point(89, 422);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new global::System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 376;
            this.pictureBox8.TabStop = false;
            // 
            // VirtualCapturePreviewForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(200, 200, 200);
            this.ClientSize = new global::System.Drawing.Size(800, 450);
            this.Controls.Add(this.picvirtualcrop_zoom_lb);
            this.Controls.Add(this.picvirtualcrop_zoom_rt);
            this.Controls.Add(this.picvirtualcrop_zoom_rb);
            this.Controls.Add(this.picvirtualcrop_zoom_lt);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.btnclosewindow);
            this.Controls.Add(this.lbltitlebar);
            this.Controls.Add(this.picvirtualcrop_preview);
            this.Controls.Add(this.Panel1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VirtualCapturePreviewForm";
            this.Text = "VirtualCapture_PreviewForm";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.VirtualCapture_PreviewForm_FormClosed);
            this.Shown += new global::System.EventHandler(this.VirtualCapture_PreviewForm_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_posx)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_posy)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.trkbrightness)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_sizex)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.numcroppingpreview_sizey)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_preview)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_lb)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_rt)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_rb)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.picvirtualcrop_zoom_lt)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
