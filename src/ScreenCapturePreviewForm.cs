/*
 * Shows a live, borderless preview of the crop rectangle of a screen-capture source and lets the
 * user tune its position and size, writing the results back to the owning MainSettingForm. Frames
 * come from one of two sources. For GDI capture, a 15 ms timer calls Loop_Screencapture_preview,
 * which uses BitBlt or PrintWindow. For WGC capture, WGC_StartCapture sizes frame_wgc4 and runs a
 * SharpDX render loop that copies each Windows.Graphics.Capture frame into frame_wgc4 and then
 * calls the same preview routine. Each preview pass crops the frame, shows it, and draws magnified
 * corners into four zoom boxes. The numeric boxes keep their size maximums inside the input area,
 * and closing copies the crop back to the owner.
 */
using OpenCvSharp;
using OpenCvSharp.Extensions;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.Mathematics.Interop;
using SharpDX.Windows;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;
using Windows.Graphics;
using Windows.Graphics.Capture;
using Windows.Graphics.DirectX;
using Windows.Graphics.DirectX.Direct3D11;
using Device = SharpDX.Direct3D11.Device;
using MapFlags = SharpDX.Direct3D11.MapFlags;
using Point = System.Drawing.Point;
using ResultCode = SharpDX.DXGI.ResultCode;
using Size = System.Drawing.Size;
using InterpolationMode = System.Drawing.Drawing2D.InterpolationMode;

namespace FenmeDex.WindowForm
{

    /// <summary>
    /// Every handler casts Owner to MainSettingForm, so the form must be shown with such an owner
    /// before Load runs.
    /// </summary>
    public class ScreenCapturePreviewForm : Form
    {
        /// <summary>
        /// Rectangle overlay shown during C&amp;D dragging; MouseUp closes it, so MouseDown makes a
        /// new one when the old one is disposed.
        /// </summary>
        private ScreenCapturePreviewGetRectForm _ScreenCapture_Preview_GetRectForm = new ScreenCapturePreviewGetRectForm();
        /// <summary>
        /// Helper window whose handle is the swap chain output in Show(); Show closes it after the
        /// render loop ends and makes a new one when it is disposed.
        /// </summary>
        private WGCForm _WGCWindow_Setting = new WGCForm();

        private Graphics GS_g_bmp;
        private IntPtr GS_dc_bmp;
        /// <summary>
        /// Handle of the source window, copied from the owner on Load; the GDI paths capture
        /// through its device context.
        /// </summary>
        private IntPtr GS_dc_scr;
        private IntPtr GS_hwnd;
        /// <summary>
        /// Crop size in pixels, rounded from the size boxes at the start of each capture path.
        /// </summary>
        private int GS_width;
        private int GS_height;
        private Image GS_Image;

        /// <summary>
        /// Set to 1 by btnadjust_crop_Click to arm rectangle dragging on the preview; MouseUp
        /// applies the rectangle and resets it to 0.
        /// </summary>
        private int Handscreencap_crop_TF;
        /// <summary>
        /// True from Shown until the close button; the render loop calls the preview routine only
        /// while it is set.
        /// </summary>
        internal bool Trigger_Screencapture_Preview_Base;

        /// <summary>
        /// GDI handles filled anew on each pass: screen DC, memory DC, the capture bitmap and the
        /// bitmap that the memory DC held before, which is restored before the capture bitmap is
        /// used.
        /// </summary>
        private IntPtr hSDC;
        private IntPtr hMemoryDC;
        private IntPtr hBitmap;
        private IntPtr hBitmapOld;

        /// <summary>
        /// Press location inside the title bar label, used to compute drag deltas for the
        /// borderless form.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// WGC capture objects; ICaptureMethod_StartCapture creates them and
        /// ICaptureMethod_StopCapture disposes them and sets them to null.
        /// </summary>
        private Direct3D11CaptureFramePool _captureFramePool;
        private GraphicsCaptureItem _captureItem;
        private GraphicsCaptureSession _captureSession;
        /// <summary>
        /// Set by WGC_StopCapture and checked on each render-loop iteration, which then closes the
        /// render form; Show resets it once teardown is done.
        /// </summary>
        private bool Trigger_StopCapture = false;
        /// <summary>
        /// Bitmap shown in WGC mode; each pass disposes it and makes a new one at the crop size.
        /// </summary>
        private Bitmap Image_Cropping_Preview = new Bitmap(640, 360, PixelFormat.Format24bppRgb);

        /// <summary>
        /// Created together in Show(); the device also backs the capture frame pool and the staging
        /// copies.
        /// </summary>
        SwapChain swapChain;
        Device d3dDevice;

        /// <summary>
        /// Fixed 80x80 targets for the corner magnifiers, redrawn on every pass.
        /// </summary>
        private Bitmap canvas_lt = new Bitmap(80, 80);
        private Bitmap canvas_lb = new Bitmap(80, 80);
        private Bitmap canvas_rt = new Bitmap(80, 80);
        private Bitmap canvas_rb = new Bitmap(80, 80);
        private int errorcount_wgc;

        /// <summary>
        /// BGRA frame buffer that ICaptureMethod_TryGetNextFrameAsTexture2D fills row by row;
        /// WGC_StartCapture recreates it at the input size before capture starts.
        /// </summary>
        private OpenCvSharp.Mat frame_wgc4 = new Mat(100, 100, MatType.CV_8UC4);
        private readonly static Guid _graphicsCaptureItemIid =
            new Guid("79C3F95B-31F7-4EC2-A464-632EF5D30760");

        /// <summary>
        /// Container that Dispose releases; it owns Timer1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 15 ms to drive the GDI preview; it stays off in WGC mode.
        /// </summary>
        private Timer Timer1;
        private NumericUpDown numscreencappreview_posx;
        private NumericUpDown numscreencappreview_posy;
        /// <summary>
        /// The Maximum of both size boxes is recomputed after every position or size change so the
        /// crop stays inside the input area.
        /// </summary>
        internal NumericUpDown numscreencappreview_sizex;
        internal NumericUpDown numscreencappreview_sizey;
        private Button btnadjust_crop;
        private Button btnclosewindow;
        private Label lbltitlebar;
        internal Label Label3;
        internal Label Label2;
        internal Label Label1;
        internal Label lblaspect;
        private TrackBar trkbrightness;
        /// <summary>
        /// Preview box sized 9999x9999, so the captured crop is shown at 1:1 from its top-left
        /// corner.
        /// </summary>
        internal PictureBox picscreencrop_preview;
        internal Panel Panel1;
        internal PictureBox picscreencrop_zoom_lb;
        internal PictureBox picscreencrop_zoom_rt;
        internal PictureBox picscreencrop_zoom_rb;
        internal PictureBox picscreencrop_zoom_lt;
        internal PictureBox pictureBox5;
        internal PictureBox pictureBox6;
        internal PictureBox pictureBox7;
        internal PictureBox pictureBox8;

        /// <summary>
        /// COM interface that a capture frame's Surface is cast to, so it can hand back a native
        /// texture pointer for a given interface ID.
        /// </summary>
        [ComImport]
        [Guid("A9B3D012-3DF2-4EE3-B8D1-8695F457D3C1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IDirect3DDxgiInterfaceAccess : IDisposable
        {
            IntPtr GetInterface([In] ref Guid iid);
        }
        /// <summary>
        /// Wraps a native DXGI device pointer as a WinRT IDirect3DDevice for the frame pool; a
        /// nonzero return value is treated as failure.
        /// </summary>
        [DllImport("d3d11.dll", EntryPoint = "CreateDirect3D11DeviceFromDXGIDevice",
            SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
        public static extern uint CreateDirect3D11DeviceFromDXGIDevice(IntPtr dxgiDevice,
            out IntPtr graphicsDevice);
        /// <summary>
        /// Interop interface of the GraphicsCaptureItem activation factory, used to create a
        /// capture item from a window handle.
        /// </summary>
        [ComImport]
        [Guid("3628E81B-3CAC-4C60-B7F4-23CE0E0C3356")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IGraphicsCaptureItemInterop
        {
            /// <summary>
            /// Returns a raw COM pointer to the requested interface for the window's capture item.
            /// </summary>
            IntPtr CreateForWindow([In] IntPtr hWnd, ref Guid iid);
            IntPtr CreateForMonitor([In] IntPtr hMonitor, ref Guid iid);
        }

        /// <summary>
        /// Only builds the controls; every setup step that depends on Owner runs in Load and Shown.
        /// </summary>
        public ScreenCapturePreviewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the form 200 px left of the owner and sizes it from the owner's saved crop plus
        /// DPI-scaled margins.
        /// </summary>
        private void ScreenCapture_PreviewForm_Load(object sender, EventArgs e)
        {
            Location = new Point(((MainSettingForm)Owner).Location.X - 200, ((MainSettingForm)Owner).Location.Y);
            // Example: a 640x360 crop, a caption height of 23 and a DPIRate of 1.0 give 690 x (360
            // + 23 + 110) = 690 x 493.
            Size = new Size((int)Math.Round(Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_sizex.Text) + 50d*ASHglo.DPIRate), (int)Math.Round(Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_sizey.Text)
                + System.Windows.Forms.SystemInformation.CaptionHeight + 110d * ASHglo.DPIRate));
            // The minimum is applied after the size, so the 690 x 493 example grows to 800 x 493
            // at a DPIRate of 1.0.
            MinimumSize = new Size((int)Math.Round(800d*ASHglo.DPIRate), (int)Math.Round(450d*ASHglo.DPIRate));

            // The close button's x position is (600 - width) * DPIRate, so a 110 px wide button at
            // a DPIRate of 1.0 sits at x = 490.
            btnclosewindow.Location = new System.Drawing.Point((int)Math.Round((600 - btnclosewindow.Width) * ASHglo.DPIRate), 0);
            // Reset to zero on each load.
            errorcount_wgc = 0;
            GS_hwnd = (IntPtr)((MainSettingForm)Owner).Stg_ScreenCap_window_hwnd;
        }

        /// <summary>
        /// Sets the numeric limits before the values, because a NumericUpDown throws when Value is
        /// outside Minimum..Maximum. Each Value assignment below also fires its ValueChanged
        /// handler, which recomputes the maximums.
        /// </summary>
        private void ScreenCapture_PreviewForm_Shown(object sender, EventArgs e)
        {
            // In window and WGC modes positions are relative to the source, so they start at 0 and
            // the size limit is the input size minus the position.
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked == false)
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - numscreencappreview_posx.Value;
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - numscreencappreview_posy.Value;
                numscreencappreview_posx.Minimum = 0m;
                numscreencappreview_posy.Minimum = 0m;
            }
            else
            {
                // In desktop mode positions are screen coordinates that may not fall left of or
                // above the input origin. Example: input x 100, input width 1920 and crop x 300
                // give a maximum width of 1920 - (300 - 100) = 1720.
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) -
                    (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text));
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) -
                    (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text));
                numscreencappreview_posx.Minimum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text);
                numscreencappreview_posy.Minimum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text);
            }
            // The crop values come from the owner's text boxes; a value outside the limits just
            // set throws here.
            numscreencappreview_posx.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_posx.Text);
            numscreencappreview_posy.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_posy.Text);
            numscreencappreview_sizex.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_sizex.Text);
            numscreencappreview_sizey.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_sizey.Text);

            try
            {
                // Shows the aspect ratio as 16 : 16*h/w, so 1280x720 reads "16 : 9.000"; any
                // exception leaves the label as it was.
                lblaspect.Text = 16.ToString() + " : " + (16 * (numscreencappreview_sizey.Value / numscreencappreview_sizex.Value)).ToString("F3");
            }
            catch (Exception)
            {
            }

            // The flag is set before either source starts. In WGC mode WGC_StartCapture does not
            // return until its render loop ends.
            Trigger_Screencapture_Preview_Base = true;
            if (((MainSettingForm)Owner).rdoscreencap_type_wgc.Checked == false)
            {
                Timer1.Enabled = true;
            }
            else
            {
                WGC_StartCapture();
            }
        }

        /// <summary>
        /// Resets the crop to the full input area so the whole source is visible, then arms drag
        /// mode with a cross cursor and a prompt in the title bar.
        /// </summary>
        private void btnadjust_crop_Click(object sender, EventArgs e)
        {
            numscreencappreview_posx.Value = 0;
            numscreencappreview_posy.Value = 0;
            numscreencappreview_sizex.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text);
            numscreencappreview_sizey.Value = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text);
            Handscreencap_crop_TF = 1;
            lbltitlebar.Text = "Please set rectangle by C&&D";
            Cursor = Cursors.Cross;
        }

        /// <summary>
        /// In drag mode a press shows the overlay form tinted Tomato, owned by this form.
        /// </summary>
        private void picscreencrop_preview_MouseDown(object sender, MouseEventArgs e)
        {
            if (Handscreencap_crop_TF == 1)
            {
                if (_ScreenCapture_Preview_GetRectForm.IsDisposed)
                {
                    _ScreenCapture_Preview_GetRectForm = new ScreenCapturePreviewGetRectForm();
                }
                _ScreenCapture_Preview_GetRectForm.Show(this);
                _ScreenCapture_Preview_GetRectForm.BackColor = Color.Tomato;
            }
        }

        /// <summary>
        /// Reads the overlay's two corner points as offsets within the current crop. Example: crop
        /// at (100,50), txt11=20, txt12=10, txt21=220, txt22=130 gives a new position of (120,60)
        /// and a size of 200x120.
        /// </summary>
        private void picscreencrop_preview_MouseUp(object sender, MouseEventArgs e)
        {
            if (Handscreencap_crop_TF == 1)
            {
                // The old position is read before the position boxes are overwritten, because the
                // corner offsets are relative to it.
                int posX = Convert.ToInt32(numscreencappreview_posx.Text);
                int posY = Convert.ToInt32(numscreencappreview_posy.Text);
                numscreencappreview_posx.Text = (posX + Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt11.Text)).ToString();
                numscreencappreview_posy.Text = (posY + Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt12.Text)).ToString();
                numscreencappreview_sizex.Text = (Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt21.Text) - Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt11.Text)).ToString();
                numscreencappreview_sizey.Text = (Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt22.Text) - Convert.ToDouble(_ScreenCapture_Preview_GetRectForm.txt12.Text)).ToString();
                // Releases any cursor clip, closes the overlay and leaves drag mode.
                Cursor.Clip = Rectangle.Empty;
                _ScreenCapture_Preview_GetRectForm.Close();
                lbltitlebar.Text = "Screen capture Preview";
                Handscreencap_crop_TF = 0;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In desktop mode with follow checked, copies the crop's offset from the input origin into
        /// the owner's follow X field, then recomputes the size maximums with the same formulas as
        /// Shown.
        /// </summary>
        private void numscreencappreview_posx_ValueChanged(object sender, EventArgs e)
        {
            lbltitlebar.Text = "Preview";
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked & ((MainSettingForm)Owner).chkscreencap_follow.Checked)
            {
                ((MainSettingForm)Owner).txtscreencap_follow_posx.Text = (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text)).ToString();
            }
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked == false)
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - numscreencappreview_posx.Value;
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - numscreencappreview_posy.Value;
            }
            else
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - 
                    (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text));
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - 
                    (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text));
            }
        }

        /// <summary>
        /// Same as the X handler, but for the Y position and the owner's follow Y field.
        /// </summary>
        private void numscreencappreview_posy_ValueChanged(object sender, EventArgs e)
        {
            lbltitlebar.Text = "Preview";
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked & ((MainSettingForm)Owner).chkscreencap_follow.Checked)
            {
                ((MainSettingForm)Owner).txtscreencap_follow_posy.Text = (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text)).ToString();
            }
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked == false)
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - numscreencappreview_posx.Value;
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - numscreencappreview_posy.Value;
            }
            else
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) -
                    (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text));
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) -
                    (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text));
            }
        }

        /// <summary>
        /// Clears GS_Image, widens the form to the crop width plus a DPI-scaled 150 px margin,
        /// refreshes the aspect label and recomputes the maximums.
        /// </summary>
        private void numscreencappreview_sizex_ValueChanged(object sender, EventArgs e)
        {
            lbltitlebar.Text = "Preview";
            GS_Image = null;
            try
            {
                // Example: a width of 640 at a DPIRate of 1.25 gives 640 + 187.5 = 827.5, which
                // Math.Round turns into 828 (round half to even). If the assignment throws, the
                // width falls back to 800 * DPIRate.
                this.Width = (int)Math.Round((double)numscreencappreview_sizex.Value + 150d * ASHglo.DPIRate);
            }
            catch (Exception)
            {

                this.Width = (int)Math.Round(800d * ASHglo.DPIRate);
            }
            try
            {
                lblaspect.Text = 16.ToString() + " : " + (16 * (numscreencappreview_sizey.Value / numscreencappreview_sizex.Value)).ToString("F3");
            }
            catch (Exception)
            {
            }

            if (!((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked)
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - 
                    numscreencappreview_posx.Value;
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) -
                    numscreencappreview_posy.Value;
            }
            else
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - 
                    (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text));
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - 
                    (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text));
            }
        }

        /// <summary>
        /// Same as the width handler, but the form height follows the crop height plus a DPI-scaled
        /// 110 px margin, with 450 * DPIRate as the fallback.
        /// </summary>
        private void numscreencappreview_sizey_ValueChanged(object sender, EventArgs e)
        {
            lbltitlebar.Text = "Preview";
            GS_Image = null;
            try
            {
                // Example: a height of 360 at a DPIRate of 1.0 gives a form height of 470.
                this.Height = (int)Math.Round((double)numscreencappreview_sizey.Value + 110d * ASHglo.DPIRate);
            }
            catch (Exception)
            {

                this.Height = (int)Math.Round(450d * ASHglo.DPIRate);
            }
            try
            {
                lblaspect.Text = 16.ToString() + " : " + (16 * (numscreencappreview_sizey.Value / numscreencappreview_sizex.Value)).ToString("F3");
            }
            catch (Exception)
            {
            }
            if (!((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked)
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) - numscreencappreview_posx.Value;
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) - numscreencappreview_posy.Value;
            }
            else
            {
                numscreencappreview_sizex.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text) -
                    (numscreencappreview_posx.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text));
                numscreencappreview_sizey.Maximum = Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text) -
                    (numscreencappreview_posy.Value - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text));
            }
        }

        /// <summary>
        /// Each tick runs one GDI preview pass.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Loop_Screencapture_preview();
        }
        /// <summary>
        /// One preview pass: works out the source offset into the owner's Stg_Sout_PosX/Y, grabs a
        /// cropped frame through one of three paths, then redraws the corner magnifiers. Any
        /// exception also sets the owner's window handle to 0 and shows msg279 in the title bar.
        /// </summary>
        internal void Loop_Screencapture_preview()
        {
            try
            {
                // For window and WGC sources the offset is the numeric position itself; for
                // desktop without follow the follow offset is added. With follow checked, the
                // owner's value is left as it is.
                if (((MainSettingForm)Owner).rdoscreencap_type_window.Checked | ((MainSettingForm)Owner).rdoscreencap_type_wgc.Checked)
                {
                    ((MainSettingForm)Owner).Stg_Sout_PosX = (int)Math.Round(numscreencappreview_posx.Value);
                    ((MainSettingForm)Owner).Stg_Sout_PosY = (int)Math.Round(numscreencappreview_posy.Value);
                }
                else if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked)
                {
                    if (!((MainSettingForm)Owner).chkscreencap_follow.Checked)
                    {
                        ((MainSettingForm)Owner).Stg_Sout_PosX = (int)Math.Round(numscreencappreview_posx.Value + Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_follow_posx.Text));
                        ((MainSettingForm)Owner).Stg_Sout_PosY = (int)Math.Round(numscreencappreview_posy.Value + Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_follow_posy.Text));
                    }
                }
                if (!((MainSettingForm)Owner).rdoscreencap_type_wgc.Checked)
                {
                    // BitBlt path: copies only the crop area, starting at the source offset, from
                    // the source window's DC into a crop-sized bitmap.
                    if (((MainSettingForm)Owner).chkscreencap_bitblt_captureHA.Checked == false)
                    {
                        GS_width = (int)Math.Round(numscreencappreview_sizex.Value);
                        GS_height = (int)Math.Round(numscreencappreview_sizey.Value);
                        hSDC = WinApi.GetDC(GS_hwnd);
                        hMemoryDC = WinApi.CreateCompatibleDC(hSDC);
                        hBitmap = WinApi.CreateCompatibleBitmap(hSDC, GS_width, GS_height);
                        // The capture bitmap is selected into the memory DC for the BitBlt, then
                        // swapped back out so it is no longer selected when it is converted and
                        // deleted.
                        hBitmapOld = WinApi.SelectObject(hMemoryDC, hBitmap);
                        WinApi.BitBlt(hMemoryDC, 0, 0, GS_width, GS_height, hSDC,
                            ((MainSettingForm)Owner).Stg_Sout_PosX, ((MainSettingForm)Owner).Stg_Sout_PosY, CopyPixelOperation.SourceCopy);
                        hBitmap = WinApi.SelectObject(hMemoryDC, hBitmapOld);
                        // Image.FromHbitmap makes a GDI+ copy, which is why the GDI bitmap can be
                        // deleted after the image is assigned.
                        Image image = Image.FromHbitmap(hBitmap);

                        // Disposes the previous frame before the new one replaces it, so a bitmap
                        // does not build up on every tick.
                        if (picscreencrop_preview.Image != null)
                        {
                            picscreencrop_preview.Image.Dispose();
                        }
                        picscreencrop_preview.Image = image;
                        WinApi.DeleteObject(hBitmap);
                        WinApi.DeleteDC(hMemoryDC);
                        WinApi.ReleaseDC(GS_hwnd, hSDC);
                    }
                    else
                    {
                        // PrintWindow path: renders the whole window into a bitmap of the full
                        // input size, then crops it with OpenCV.
                        GS_width = (int)Math.Round(numscreencappreview_sizex.Value);
                        GS_height = (int)Math.Round(numscreencappreview_sizey.Value);
                        hSDC = WinApi.GetDC(GS_hwnd);
                        hMemoryDC = WinApi.CreateCompatibleDC(hSDC);
                        hBitmap = WinApi.CreateCompatibleBitmap(hSDC, Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text), Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text));
                        hBitmapOld = WinApi.SelectObject(hMemoryDC, hBitmap);
                        WinApi.PrintWindow(GS_hwnd, hMemoryDC, 2u);
                        hBitmap = WinApi.SelectObject(hMemoryDC, hBitmapOld);
                        try
                        {
                            using (Image image = Image.FromHbitmap(hBitmap))
                            {
                                using (Mat screen = BitmapConverter.ToMat((Bitmap)image))
                                {
                                    // The ROI Mat shares pixels with the full frame; a crop
                                    // rectangle outside the frame throws here and ends in the
                                    // outer catch.
                                    using (Mat cropRegion = new Mat(screen, new OpenCvSharp.Rect(((MainSettingForm)Owner).Stg_Sout_PosX, ((MainSettingForm)Owner).Stg_Sout_PosY, GS_width, GS_height)))
                                    {
                                        using (Mat cropped = new Mat(GS_height, GS_width, MatType.CV_8UC3))
                                        {
                                            // Copies the ROI into its own Mat so the bitmap
                                            // conversion works on a continuous buffer.
                                            cropRegion.CopyTo(cropped);
                                            if (picscreencrop_preview.Image != null)
                                            {
                                                picscreencrop_preview.Image.Dispose();
                                            }
                                            picscreencrop_preview.Image = BitmapConverter.ToBitmap(cropped);
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The handles are released in finally, so a failed crop still frees
                            // the DCs and the bitmap.
                            WinApi.DeleteDC(hMemoryDC);
                            WinApi.ReleaseDC(GS_hwnd, hSDC);
                            WinApi.DeleteObject(hBitmap);
                        }
                    }
                }
                else
                {
                    // WGC path: frame_wgc4 was filled earlier in the same render-loop iteration.
                    // The four-channel frame is cut to three channels by dropping the fourth
                    // without reordering, then cropped at the source offset.
                    GS_width = (int)Math.Round(numscreencappreview_sizex.Value);
                    GS_height = (int)Math.Round(numscreencappreview_sizey.Value);
                    using (Mat screen = new Mat())
                    {
                        Cv2.CvtColor(frame_wgc4, screen, ColorConversionCodes.RGBA2RGB);
                        using (Mat cropRegion = new Mat(screen, new OpenCvSharp.Rect(((MainSettingForm)Owner).Stg_Sout_PosX, ((MainSettingForm)Owner).Stg_Sout_PosY, GS_width, GS_height)))
                        {
                            using (Mat cropped = new Mat(GS_height, GS_width, MatType.CV_8UC3))
                            {
                                cropRegion.CopyTo(cropped);
                                // The shown bitmap is replaced on each pass with one at the
                                // current crop size; ToBitmap writes the 24-bit pixels into it.
                                Image_Cropping_Preview.Dispose();
                                Image_Cropping_Preview = new Bitmap(GS_width, GS_height, PixelFormat.Format24bppRgb);
                                BitmapConverter.ToBitmap(cropped, Image_Cropping_Preview);
                                picscreencrop_preview.Image = Image_Cropping_Preview;

                            }
                        }
                    }
                }
                // Each magnifier draws a 20x20 corner of the shown image at 80x80, a 4x zoom.
                // Nearest-neighbor with a half-pixel offset keeps each source pixel a sharp 4x4
                // block.
                Graphics g_zoom_cropping_lt = Graphics.FromImage(canvas_lt);
                Graphics g_zoom_cropping_lb = Graphics.FromImage(canvas_lb);
                Graphics g_zoom_cropping_rt = Graphics.FromImage(canvas_rt);
                Graphics g_zoom_cropping_rb = Graphics.FromImage(canvas_rb);
                Rectangle zoom_rect_src_cropping_lt = new Rectangle(0, 0, 20, 20);
                // Example: a 640x360 image uses source corners (0,0), (0,340), (620,0) and
                // (620,340).
                Rectangle zoom_rect_src_cropping_lb = new Rectangle(0, picscreencrop_preview.Image.Height - 20, 20, 20);
                Rectangle zoom_rect_src_cropping_rt = new Rectangle(picscreencrop_preview.Image.Width - 20, 0, 20, 20);
                Rectangle zoom_rect_src_cropping_rb = new Rectangle(picscreencrop_preview.Image.Width - 20, picscreencrop_preview.Image.Height - 20, 20, 20);
                Rectangle zoom_rect_desc_cropping_lt = new Rectangle(0, 0, 80, 80);
                Rectangle zoom_rect_desc_cropping_lb = new Rectangle(0, 0, 80, 80);
                Rectangle zoom_rect_desc_cropping_rt = new Rectangle(0, 0, 80, 80);
                Rectangle zoom_rect_desc_cropping_rb = new Rectangle(0, 0, 80, 80);
                g_zoom_cropping_lt.PixelOffsetMode = PixelOffsetMode.Half;
                g_zoom_cropping_lb.PixelOffsetMode = PixelOffsetMode.Half;
                g_zoom_cropping_rt.PixelOffsetMode = PixelOffsetMode.Half;
                g_zoom_cropping_rb.PixelOffsetMode = PixelOffsetMode.Half;
                g_zoom_cropping_lt.InterpolationMode = InterpolationMode.NearestNeighbor;
                g_zoom_cropping_lb.InterpolationMode = InterpolationMode.NearestNeighbor;
                g_zoom_cropping_rt.InterpolationMode = InterpolationMode.NearestNeighbor;
                g_zoom_cropping_rb.InterpolationMode = InterpolationMode.NearestNeighbor;
                g_zoom_cropping_lt.DrawImage(picscreencrop_preview.Image, zoom_rect_desc_cropping_lt, zoom_rect_src_cropping_lt, GraphicsUnit.Pixel);
                g_zoom_cropping_lb.DrawImage(picscreencrop_preview.Image, zoom_rect_desc_cropping_lb, zoom_rect_src_cropping_lb, GraphicsUnit.Pixel);
                g_zoom_cropping_rt.DrawImage(picscreencrop_preview.Image, zoom_rect_desc_cropping_rt, zoom_rect_src_cropping_rt, GraphicsUnit.Pixel);
                g_zoom_cropping_rb.DrawImage(picscreencrop_preview.Image, zoom_rect_desc_cropping_rb, zoom_rect_src_cropping_rb, GraphicsUnit.Pixel);
                g_zoom_cropping_lt.Dispose();
                g_zoom_cropping_lb.Dispose();
                g_zoom_cropping_rt.Dispose();
                g_zoom_cropping_rb.Dispose();
                // The same canvases are assigned again on each pass so the boxes show the new
                // drawing.
                picscreencrop_zoom_lt.Image = canvas_lt;
                picscreencrop_zoom_lb.Image = canvas_lb;
                picscreencrop_zoom_rt.Image = canvas_rt;
                picscreencrop_zoom_rb.Image = canvas_rb;
            }
            catch (Exception)
            {
                ((MainSettingForm)Owner).Stg_ScreenCap_window_hwnd = 0;
                // A zero handle set here makes a later ICaptureMethod_StartCapture return without
                // starting a session.
                lbltitlebar.Text = Resources.Message.msg279;
            }
        }

        /// <summary>
        /// Copies the final crop into the owner's text boxes and Stg_Sout fields. Here
        /// Stg_Sout_PosX/Y get the raw position with no follow offset. The owner then refreshes its
        /// aspect label and view resolution and stops its follow timer.
        /// </summary>
        private void ScreenCapture_PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((MainSettingForm)Owner).txtscreencap_crop_posx.Text = numscreencappreview_posx.Value.ToString();
            ((MainSettingForm)Owner).txtscreencap_crop_posy.Text = numscreencappreview_posy.Value.ToString();
            ((MainSettingForm)Owner).txtscreencap_crop_sizex.Text = numscreencappreview_sizex.Value.ToString();
            ((MainSettingForm)Owner).txtscreencap_crop_sizey.Text = numscreencappreview_sizey.Value.ToString();
            ((MainSettingForm)Owner).Stg_Sout_PosX = (int)Math.Round(numscreencappreview_posx.Value);
            ((MainSettingForm)Owner).Stg_Sout_PosY = (int)Math.Round(numscreencappreview_posy.Value);
            ((MainSettingForm)Owner).Stg_Sout_SizeX = (int)Math.Round(numscreencappreview_sizex.Value);
            ((MainSettingForm)Owner).Stg_Sout_SizeY = (int)Math.Round(numscreencappreview_sizey.Value);
            // The follow offsets are computed from the crop text just written; for example, crop x
            // 300 and input x 100 give a follow x of 200.
            if (((MainSettingForm)Owner).rdoscreencap_type_desktop.Checked & ((MainSettingForm)Owner).chkscreencap_follow.Checked)
            {
                ((MainSettingForm)Owner).txtscreencap_follow_posx.Text = (Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_posx.Text)
                    - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posx.Text)).ToString();
                ((MainSettingForm)Owner).txtscreencap_follow_posy.Text = (Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_crop_posy.Text)
                    - Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_posy.Text)).ToString();
            }
            ((MainSettingForm)Owner).lblscreencap_aspect.Text = 16.ToString() + " : " + (16 * (numscreencappreview_sizey.Value / numscreencappreview_sizex.Value)).ToString("F3");
            ((MainSettingForm)Owner).Stg_ScreenCap_viewresolution_changing();
            ((MainSettingForm)Owner).timstg_screencap_follow.Stop();
        }
        /// <summary>
        /// Applies the slider value, 0 to 255, as a gray level to the form, the preview, the panel
        /// and the slider itself.
        /// </summary>
        private void trkbrightness_Scroll(object sender, EventArgs e)
        {
            BackColor = Color.FromArgb(255, trkbrightness.Value, trkbrightness.Value, trkbrightness.Value);
            picscreencrop_preview.BackColor = Color.FromArgb(255, trkbrightness.Value, trkbrightness.Value, trkbrightness.Value);
            Panel1.BackColor = Color.FromArgb(255, trkbrightness.Value, trkbrightness.Value, trkbrightness.Value);
            trkbrightness.BackColor = Color.FromArgb(255, trkbrightness.Value, trkbrightness.Value, trkbrightness.Value);
        }

        /// <summary>
        /// Clears the preview flag first so the render loop stops calling the preview. In WGC mode
        /// the stop flag only takes effect on the loop's next iteration; otherwise the timer is
        /// stopped. Close then runs FormClosed.
        /// </summary>
        private void btnclosewindow_Click(object sender, EventArgs e)
        {
            Trigger_Screencapture_Preview_Base = false;
            if (((MainSettingForm)Owner).rdoscreencap_type_wgc.Checked)
            {
                WGC_StopCapture();
            }
            else
            {
                Timer1.Enabled = false;
            }
            Close();
        }

        private void lbltitlebar_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers where the left button was pressed inside the title bar.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        private void lbltitlebar_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, moves the form by how far the pointer has moved from
            // the press point.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Left += e.X - mousePoint.X;
                Top += e.Y - mousePoint.Y;
            }
        }

        /// <summary>
        /// Gets the GraphicsCaptureItem activation factory as the interop interface, asks for the
        /// item's IGraphicsCaptureItem interface ID, and wraps the returned pointer.
        /// Marshal.GetObjectForIUnknown adds its own reference, so the pointer's reference is
        /// released after wrapping.
        /// </summary>
        private static GraphicsCaptureItem CreateItemForWindow(IntPtr hWnd)
        {
            var interop = (IGraphicsCaptureItemInterop)WindowsRuntimeMarshal
             .GetActivationFactory(typeof(GraphicsCaptureItem));

            var itemIid = typeof(GraphicsCaptureItem).GetInterface("IGraphicsCaptureItem").GUID;
            var itemPointer = interop.CreateForWindow(hWnd, ref itemIid);
            var item = Marshal.GetObjectForIUnknown(itemPointer) as GraphicsCaptureItem;
            Marshal.Release(itemPointer);

            return item;
        }
        /// <summary>
        /// Set true only after a session has started; the render loop calls StartCapture on every
        /// iteration while it is false, so a failed start is tried again on the next frame.
        /// </summary>
        private bool ICaptureMethod_IsCapturing { get; set; }
        /// <summary>
        /// When the captured item closes, the session is torn down and IsCapturing becomes false.
        /// </summary>
        private void CaptureItemOnClosed(GraphicsCaptureItem sender, object args)
        {
            ICaptureMethod_StopCapture();
        }
        /// <summary>
        /// Takes the window handle from the owner; a zero handle or a null item returns early with
        /// IsCapturing still false. Otherwise it wraps the D3D device for WinRT and creates a
        /// two-buffer BGRA frame pool at the item's size and a session that leaves out the cursor.
        /// </summary>
        private void ICaptureMethod_StartCapture(IntPtr hWnd, Device device, Factory factory)
        {
            IntPtr windowHandle = new System.IntPtr(((MainSettingForm)Owner).Stg_ScreenCap_window_hwnd);
            if (windowHandle == System.IntPtr.Zero)
            {
                return;
            }
            _captureItem = CreateItemForWindow(windowHandle);
            if (_captureItem == null)
            {
                return;
            }
            _captureItem.Closed += CaptureItemOnClosed;

            // The device's native pointer is passed as the DXGI device; a nonzero result clears
            // the item through StopCapture.
            if (CreateDirect3D11DeviceFromDXGIDevice(device.NativePointer,
                out IntPtr graphicsDevice) != 0)
            {
                ICaptureMethod_StopCapture();
                return;
            }
            var winrtDevice = (IDirect3DDevice)Marshal.GetObjectForIUnknown(graphicsDevice);
            // The wrapper holds its own reference, so the one returned by the call is released.
            Marshal.Release(graphicsDevice);
            _captureFramePool = Direct3D11CaptureFramePool.Create(winrtDevice,
                DirectXPixelFormat.B8G8R8A8UIntNormalized, 2, _captureItem.Size);
            _captureSession = _captureFramePool.CreateCaptureSession(_captureItem);
            _captureSession.IsCursorCaptureEnabled = false;
            _captureSession.StartCapture();
            ICaptureMethod_IsCapturing = true;
        }
        /// <summary>
        /// Pulls the newest frame, or returns null when none is queued. It copies the frame's
        /// texture into a CPU-readable staging texture, maps it and copies rows into frame_wgc4.
        /// Every path shown returns null; the result is the updated frame_wgc4.
        /// </summary>
        private Texture2D ICaptureMethod_TryGetNextFrameAsTexture2D(Device device)
        {
            using (var frame = _captureFramePool?.TryGetNextFrame())
            {
                if (frame == null)
                {
                    Console.WriteLine("frame is nothing.");
                    return null;
                }
                var access = (IDirect3DDxgiInterfaceAccess)frame.Surface;
                var iidID3D11Texture2D = new Guid("6f15aaf2-d208-4e89-9ab4-489535d34f9c");
                using (var texture = new Texture2D(access.GetInterface(ref iidID3D11Texture2D)))
                {
                    // A staging texture with read access is needed because the capture texture
                    // cannot be mapped for CPU reads.
                    var description = new Texture2DDescription
                    {
                        BindFlags = BindFlags.None,
                        CpuAccessFlags = CpuAccessFlags.Read,
                        Format = Format.B8G8R8A8_UNorm,
                        Height = texture.Description.Height,
                        Width = texture.Description.Width,
                        OptionFlags = ResourceOptionFlags.None,
                        MipLevels = 1,
                        ArraySize = 1,
                        SampleDescription = new SampleDescription(1, 0),
                        Usage = ResourceUsage.Staging
                    };

                    using (var stagingTexture = new Texture2D(device, description))
                    {
                        // GPU-side copy into the staging texture, which is then mapped for
                        // reading.
                        device.ImmediateContext.CopyResource(texture, stagingTexture);
                        try
                        {
                            var mapSource = device.ImmediateContext.MapSubresource(
                                stagingTexture,
                                0,
                                MapMode.Read,
                                MapFlags.None);
                            var bitmapPointer = mapSource.DataPointer;
                            // All margins are zero, so each row is copied from column 0 across the
                            // full width.
                            int xLeft = 0;
                            int yTop = 0;
                            int xRight = 0;
                            int yBottom = 0;

                            var rowPitch = mapSource.RowPitch;
                            long leftOffset = 4 * xLeft;
                            var frame_wgc4_step = (int)frame_wgc4.Step();
                            // Copies min(texture height, Mat rows) rows and min(texture width, Mat
                            // cols) * 4 bytes per row. Example: a 1920x1080 frame into a 1600x900
                            // Mat copies 900 rows of 6400 bytes.
                            for (var y = 0; y <= Math.Min(description.Height, frame_wgc4.Rows) - yTop - yBottom - 1; y++)
                            {
                                //Source pointer
                                var sourcePointerOffset = (y + yTop) * rowPitch + leftOffset;

                                // Rows whose end offset reaches this fixed limit are skipped.
                                if (sourcePointerOffset + (description.Width - xLeft - xRight) * 4 < 1840889280)
                                {
                                    //Destination pointer
                                    long destPointerOffset = y * frame_wgc4_step;
                                    Utilities.CopyMemory(
                                       frame_wgc4.Data + (int)destPointerOffset, //destination
                                       bitmapPointer + (int)sourcePointerOffset, //source
                                       (Math.Min(description.Width, frame_wgc4.Cols) - (xLeft + xRight)) * 4);
                                }
                            }
                            // Unmaps before the staging texture is disposed.
                            device.ImmediateContext.UnmapSubresource(stagingTexture, 0);

                            return null;
                        }

                        catch (SharpDXException ex)
                        {
                            // Only a wait timeout is swallowed; every other DirectX error is
                            // rethrown to the render loop's catch.
                            var code = ex.ResultCode.Code;
                            var waitTimeout = ResultCode.WaitTimeout.Result.Code;
                            if (code != waitTimeout)
                            {
                                throw;
                            }
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Disposes the session before the frame pool, clears all three references and sets
        /// IsCapturing to false so the loop can start again.
        /// </summary>
        private void ICaptureMethod_StopCapture()
        {
            _captureSession?.Dispose();
            _captureFramePool?.Dispose();
            _captureSession = null;
            _captureFramePool = null;
            _captureItem = null;

            ICaptureMethod_IsCapturing = false;
        }

        /// <summary>
        /// Private method that hides Form.Show inside this class. It shows the helper window as a
        /// 1x1 swap chain target, creates the device and swap chain, then runs RenderLoop.Run,
        /// which blocks until the minimized render form closes. Each iteration starts capture if
        /// needed, pulls a frame, runs the preview and presents. After the loop it disposes the D3D
        /// objects, stops capture and closes the helper window.
        /// </summary>
        private void Show()
        {
            if (_WGCWindow_Setting.IsDisposed)
            {
                _WGCWindow_Setting = new WGCForm();
            }
            _WGCWindow_Setting.Show(this);
            _WGCWindow_Setting.Location = new Point(0, 0);
            _WGCWindow_Setting.Size = new Size(1, 1);
            using (RenderForm renderForm = new RenderForm("title"))
            {
                renderForm.Size = new Size(200, 200);
                renderForm.WindowState = FormWindowState.Minimized;
                renderForm.ShowInTaskbar = false;

                // Two buffers at the render form's client size in BGRA; output goes to the helper
                // window's handle.
                SwapChainDescription description = new SwapChainDescription()
                {
                    BufferCount = 2,
                    Flags = SwapChainFlags.None,
                    IsWindowed = new RawBool(true),
                    ModeDescription = new ModeDescription(renderForm.ClientSize.Width, renderForm.ClientSize.Height, new Rational(60, 1), Format.B8G8R8A8_UNorm),
                    OutputHandle = _WGCWindow_Setting.Handle,
                    SampleDescription = new SampleDescription(1, 0),
                    SwapEffect = SwapEffect.Discard,
                    Usage = Usage.RenderTargetOutput
                };
                // Creates a hardware device with BGRA support together with the swap chain; both
                // are kept in fields and disposed after the loop.
                Device.CreateWithSwapChain(
                    DriverType.Hardware,
                    DeviceCreationFlags.BgraSupport,
                    description,
                    out d3dDevice,
                    out swapChain);


                using (var swapChain2 = swapChain.QueryInterface<SwapChain1>())
                {
                    using (var factory = swapChain2.GetParent<Factory>())
                    {
                        // Stops DXGI from handling window messages such as Alt+Enter for the
                        // render form.
                        factory.MakeWindowAssociation(renderForm.Handle, WindowAssociationFlags.IgnoreAll);
                        RenderLoop.Run(renderForm, () =>
                        {
                            try
                            {
                                if (!ICaptureMethod_IsCapturing)
                                {
                                   // Tried again on every iteration until a session starts.
                                   ICaptureMethod_StartCapture(renderForm.Handle,
                        d3dDevice, factory);
                                }

                                // Copies the newest frame into frame_wgc4 before the preview reads
                                // it in the same iteration.
                                ICaptureMethod_TryGetNextFrameAsTexture2D(d3dDevice);
                                if (Trigger_Screencapture_Preview_Base)
                                {
                                    Loop_Screencapture_preview();
                                }


                                // A sync interval of 1 waits for a vertical blank, which paces the
                                // loop to the display refresh rate.
                                swapChain2.Present(1, PresentFlags.None, new PresentParameters());
                                if (Trigger_StopCapture)
                                {
                                    // Closing the render form ends RenderLoop.Run, which leads to
                                    // the teardown below.
                                    renderForm.Close();
                                }
                            }
                            catch (Exception)
                            {
                                // On any error a message is shown, the loop is ended, and the
                                // close button is clicked, which sets the stop flag and closes
                                // this form.
                                MessageBox.Show(Resources.Message.msg280, ASHglo.AppTitle);
                                renderForm.Close();
                                btnclosewindow.PerformClick();
                            }

                        });
                        swapChain.Dispose();
                        d3dDevice.Dispose();
                        ICaptureMethod_StopCapture();
                        // Reset so the next WGC_StartCapture's loop is not closed on its first
                        // iteration.
                        Trigger_StopCapture = false;
                        _WGCWindow_Setting.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Only raises the flag; the render loop does the teardown on its next iteration.
        /// </summary>
        private void WGC_StopCapture()
        {
            Trigger_StopCapture = true;
        }
        /// <summary>
        /// Allocates frame_wgc4 as input height x input width with 4 channels, clears IsCapturing
        /// so the first iteration starts a session, then enters the blocking render loop.
        /// </summary>
        private void WGC_StartCapture()
        {
            frame_wgc4.Create(Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizey.Text), Convert.ToInt32(((MainSettingForm)Owner).txtscreencap_input_sizex.Text), MatType.CV_8UC4);
            ICaptureMethod_IsCapturing = false;
            Show();
        }

        /// <summary>
        /// Disposes the designer container, which owns Timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Position boxes range from -99999 (the sign bit in the last int makes
        /// the decimal negative) to 10000; size boxes range from 1 to 10000 with a default of
        /// 320x180. The timer ticks every 15 ms, and the title label's 3000 px right padding
        /// stretches it across the borderless form as a drag handle.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Timer1 = new Timer(components);
            numscreencappreview_posx = new NumericUpDown();
            numscreencappreview_posy = new NumericUpDown();
            numscreencappreview_sizex = new NumericUpDown();
            numscreencappreview_sizey = new NumericUpDown();
            btnadjust_crop = new Button();
            btnclosewindow = new Button();
            lbltitlebar = new Label();
            Label3 = new Label();
            Label2 = new Label();
            Label1 = new Label();
            lblaspect = new Label();
            trkbrightness = new TrackBar();
            picscreencrop_preview = new PictureBox();
            Panel1 = new Panel();
            picscreencrop_zoom_lb = new PictureBox();
            picscreencrop_zoom_rt = new PictureBox();
            picscreencrop_zoom_rb = new PictureBox();
            picscreencrop_zoom_lt = new PictureBox();
            pictureBox5 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox7 = new PictureBox();
            pictureBox8 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_posx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_posy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_sizex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_sizey).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trkbrightness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_preview).BeginInit();
            Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_lb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_rt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_rb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_lt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
            SuspendLayout();
            // 
            // Timer1
            // 
            Timer1.Interval = 15;
            Timer1.Tick += new EventHandler(Timer1_Tick);
            // 
            // numscreencappreview_posx
            // 
            numscreencappreview_posx.AutoSize = true;
            numscreencappreview_posx.BackColor = Color.White;
            numscreencappreview_posx.BorderStyle = BorderStyle.FixedSingle;
            numscreencappreview_posx.Font = new Font("Meiryo UI", 10f);
            numscreencappreview_posx.ForeColor = Color.Black;
            numscreencappreview_posx.Location = new Point(3, 12);
            numscreencappreview_posx.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numscreencappreview_posx.Minimum = new decimal(new int[] { 99999, 0, 0, int.MinValue });
            numscreencappreview_posx.Name = "numscreencappreview_posx";
            numscreencappreview_posx.Size = new Size(69, 24);
            numscreencappreview_posx.TabIndex = 277;
            numscreencappreview_posx.TextAlign = HorizontalAlignment.Right;
            numscreencappreview_posx.ValueChanged += new EventHandler(numscreencappreview_posx_ValueChanged);
            // 
            // numscreencappreview_posy
            // 
            numscreencappreview_posy.AutoSize = true;
            numscreencappreview_posy.BackColor = Color.White;
            numscreencappreview_posy.BorderStyle = BorderStyle.FixedSingle;
            numscreencappreview_posy.Font = new Font("Meiryo UI", 10f);
            numscreencappreview_posy.ForeColor = Color.Black;
            numscreencappreview_posy.Location = new Point(87, 12);
            numscreencappreview_posy.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numscreencappreview_posy.Minimum = new decimal(new int[] { 99999, 0, 0, int.MinValue });
            numscreencappreview_posy.Name = "numscreencappreview_posy";
            numscreencappreview_posy.Size = new Size(69, 24);
            numscreencappreview_posy.TabIndex = 278;
            numscreencappreview_posy.TextAlign = HorizontalAlignment.Right;
            numscreencappreview_posy.ValueChanged += new EventHandler(numscreencappreview_posy_ValueChanged);
            // 
            // numscreencappreview_sizex
            // 
            numscreencappreview_sizex.AutoSize = true;
            numscreencappreview_sizex.BackColor = Color.White;
            numscreencappreview_sizex.BorderStyle = BorderStyle.FixedSingle;
            numscreencappreview_sizex.Font = new Font("Meiryo UI", 10f);
            numscreencappreview_sizex.ForeColor = Color.Black;
            numscreencappreview_sizex.Location = new Point(178, 12);
            numscreencappreview_sizex.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numscreencappreview_sizex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numscreencappreview_sizex.Name = "numscreencappreview_sizex";
            numscreencappreview_sizex.Size = new Size(69, 24);
            numscreencappreview_sizex.TabIndex = 279;
            numscreencappreview_sizex.TextAlign = HorizontalAlignment.Right;
            numscreencappreview_sizex.Value = new decimal(new int[] { 320, 0, 0, 0 });
            numscreencappreview_sizex.ValueChanged += new EventHandler(numscreencappreview_sizex_ValueChanged);
            // 
            // numscreencappreview_sizey
            // 
            numscreencappreview_sizey.AutoSize = true;
            numscreencappreview_sizey.BackColor = Color.White;
            numscreencappreview_sizey.BorderStyle = BorderStyle.FixedSingle;
            numscreencappreview_sizey.Font = new Font("Meiryo UI", 10f);
            numscreencappreview_sizey.ForeColor = Color.Black;
            numscreencappreview_sizey.Location = new Point(264, 12);
            numscreencappreview_sizey.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numscreencappreview_sizey.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numscreencappreview_sizey.Name = "numscreencappreview_sizey";
            numscreencappreview_sizey.Size = new Size(69, 24);
            numscreencappreview_sizey.TabIndex = 280;
            numscreencappreview_sizey.TextAlign = HorizontalAlignment.Right;
            numscreencappreview_sizey.Value = new decimal(new int[] { 180, 0, 0, 0 });
            numscreencappreview_sizey.ValueChanged += new EventHandler(numscreencappreview_sizey_ValueChanged);
            // 
            // btnadjust_crop
            // 
            btnadjust_crop.AutoSize = true;
            btnadjust_crop.BackColor = Color.WhiteSmoke;
            btnadjust_crop.FlatStyle = FlatStyle.Flat;
            btnadjust_crop.Font = new Font("Meiryo UI", 8f);
            btnadjust_crop.ForeColor = Color.Black;
            btnadjust_crop.ImeMode = ImeMode.NoControl;
            btnadjust_crop.Location = new Point(354, 11);
            btnadjust_crop.Name = "btnadjust_crop";
            btnadjust_crop.Padding = new Padding(3, 1, 0, 0);
            btnadjust_crop.Size = new Size(62, 27);
            btnadjust_crop.TabIndex = 323;
            btnadjust_crop.Text = "C&&D";
            btnadjust_crop.UseVisualStyleBackColor = false;
            btnadjust_crop.Click += new EventHandler(btnadjust_crop_Click);
            // 
            // btnclosewindow
            // 
            btnclosewindow.AutoSize = true;
            btnclosewindow.BackColor = Color.FromArgb(10, 10, 10);
            btnclosewindow.FlatStyle = FlatStyle.Flat;
            btnclosewindow.Font = new Font("Meiryo UI", 9f);
            btnclosewindow.ForeColor = Color.Thistle;
            btnclosewindow.ImeMode = ImeMode.NoControl;
            btnclosewindow.Location = new Point(171, 0);
            btnclosewindow.Name = "btnclosewindow";
            btnclosewindow.Padding = new Padding(2, 0, 0, 0);
            btnclosewindow.Size = new Size(110, 28);
            btnclosewindow.TabIndex = 358;
            btnclosewindow.Text = "ok (close)";
            btnclosewindow.TextAlign = ContentAlignment.TopCenter;
            btnclosewindow.UseVisualStyleBackColor = false;
            btnclosewindow.Click += new EventHandler(btnclosewindow_Click);
            // 
            // lbltitlebar
            // 
            lbltitlebar.AutoSize = true;
            lbltitlebar.BackColor = Color.FromArgb(28, 28, 28);
            lbltitlebar.Font = new Font("Meiryo UI", 9.75f);
            lbltitlebar.ForeColor = SystemColors.Control;
            lbltitlebar.ImeMode = ImeMode.NoControl;
            lbltitlebar.Location = new Point(0, 0);
            lbltitlebar.Name = "lbltitlebar";
            lbltitlebar.Padding = new Padding(0, 3, 3000, 7);
            lbltitlebar.Size = new Size(3159, 27);
            lbltitlebar.TabIndex = 357;
            lbltitlebar.Text = "Screen capture Preview";
            lbltitlebar.MouseDown += new MouseEventHandler(lbltitlebar_MouseDown);
            lbltitlebar.MouseMove += new MouseEventHandler(lbltitlebar_MouseMove);
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.BackColor = Color.Transparent;
            Label3.Font = new Font("Meiryo UI", 8f);
            Label3.ForeColor = Color.Black;
            Label3.ImeMode = ImeMode.NoControl;
            Label3.Location = new Point(511, 7);
            Label3.Name = "Label3";
            Label3.Size = new Size(82, 14);
            Label3.TabIndex = 340;
            Label3.Text = "BG Brightness";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.BackColor = Color.Transparent;
            Label2.Font = new Font("Meiryo UI", 11f);
            Label2.ForeColor = Color.Black;
            Label2.ImeMode = ImeMode.NoControl;
            Label2.Location = new Point(247, 17);
            Label2.Name = "Label2";
            Label2.Size = new Size(17, 19);
            Label2.TabIndex = 328;
            Label2.Text = "x";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = Color.Transparent;
            Label1.Font = new Font("Meiryo UI", 11f);
            Label1.ForeColor = Color.Black;
            Label1.ImeMode = ImeMode.NoControl;
            Label1.Location = new Point(73, 16);
            Label1.Name = "Label1";
            Label1.Size = new Size(14, 19);
            Label1.TabIndex = 327;
            Label1.Text = ",";
            // 
            // lblaspect
            // 
            lblaspect.AutoSize = true;
            lblaspect.BackColor = Color.FromArgb(200, 200, 200);
            lblaspect.Font = new Font("Meiryo UI", 11f);
            lblaspect.ForeColor = Color.Black;
            lblaspect.ImeMode = ImeMode.NoControl;
            lblaspect.Location = new Point(422, 17);
            lblaspect.Name = "lblaspect";
            lblaspect.Size = new Size(83, 19);
            lblaspect.TabIndex = 326;
            lblaspect.Text = "16:16.666";
            // 
            // trkbrightness
            // 
            trkbrightness.BackColor = Color.FromArgb(200, 200, 200);
            trkbrightness.Location = new Point(511, 24);
            trkbrightness.Maximum = 255;
            trkbrightness.Name = "trkbrightness";
            trkbrightness.Size = new Size(65, 45);
            trkbrightness.TabIndex = 339;
            trkbrightness.TickStyle = TickStyle.None;
            trkbrightness.Value = 200;
            trkbrightness.Scroll += new EventHandler(trkbrightness_Scroll);
            // 
            // picscreencrop_preview
            // 
            picscreencrop_preview.BackColor = Color.FromArgb(200, 200, 200);
            picscreencrop_preview.ImeMode = ImeMode.NoControl;
            picscreencrop_preview.Location = new Point(120, 90);
            picscreencrop_preview.Name = "picscreencrop_preview";
            picscreencrop_preview.Size = new Size(9999, 9999);
            picscreencrop_preview.TabIndex = 360;
            picscreencrop_preview.TabStop = false;
            picscreencrop_preview.MouseDown += new MouseEventHandler(picscreencrop_preview_MouseDown);
            picscreencrop_preview.MouseUp += new MouseEventHandler(picscreencrop_preview_MouseUp);
            // 
            // Panel1
            // 
            Panel1.BackColor = Color.FromArgb(200, 200, 200);
            Panel1.Controls.Add(numscreencappreview_posx);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(numscreencappreview_posy);
            Panel1.Controls.Add(numscreencappreview_sizex);
            Panel1.Controls.Add(Label2);
            Panel1.Controls.Add(numscreencappreview_sizey);
            Panel1.Controls.Add(Label1);
            Panel1.Controls.Add(btnadjust_crop);
            Panel1.Controls.Add(lblaspect);
            Panel1.Controls.Add(trkbrightness);
            Panel1.Location = new Point(20, 27);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(729, 57);
            Panel1.TabIndex = 359;
            // 
            // picscreencrop_zoom_lb
            // 
            picscreencrop_zoom_lb.BackColor = Color.FromArgb(64, 64, 64);
            picscreencrop_zoom_lb.ImeMode = ImeMode.NoControl;
            picscreencrop_zoom_lb.Location = new Point(23, 182);
            picscreencrop_zoom_lb.Name = "picscreencrop_zoom_lb";
            picscreencrop_zoom_lb.Size = new Size(80, 80);
            picscreencrop_zoom_lb.TabIndex = 380;
            picscreencrop_zoom_lb.TabStop = false;
            // 
            // picscreencrop_zoom_rt
            // 
            picscreencrop_zoom_rt.BackColor = Color.FromArgb(64, 64, 64);
            picscreencrop_zoom_rt.ImeMode = ImeMode.NoControl;
            picscreencrop_zoom_rt.Location = new Point(23, 274);
            picscreencrop_zoom_rt.Name = "picscreencrop_zoom_rt";
            picscreencrop_zoom_rt.Size = new Size(80, 80);
            picscreencrop_zoom_rt.TabIndex = 379;
            picscreencrop_zoom_rt.TabStop = false;
            // 
            // picscreencrop_zoom_rb
            // 
            picscreencrop_zoom_rb.BackColor = Color.FromArgb(64, 64, 64);
            picscreencrop_zoom_rb.ImeMode = ImeMode.NoControl;
            picscreencrop_zoom_rb.Location = new Point(23, 361);
            picscreencrop_zoom_rb.Name = "picscreencrop_zoom_rb";
            picscreencrop_zoom_rb.Size = new Size(80, 80);
            picscreencrop_zoom_rb.TabIndex = 378;
            picscreencrop_zoom_rb.TabStop = false;
            // 
            // picscreencrop_zoom_lt
            // 
            picscreencrop_zoom_lt.BackColor = Color.FromArgb(64, 64, 64);
            picscreencrop_zoom_lt.ImeMode = ImeMode.NoControl;
            picscreencrop_zoom_lt.Location = new Point(23, 95);
            picscreencrop_zoom_lt.Name = "picscreencrop_zoom_lt";
            picscreencrop_zoom_lt.Size = new Size(80, 80);
            picscreencrop_zoom_lt.TabIndex = 377;
            picscreencrop_zoom_lt.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.BackColor = Color.White;
            pictureBox5.ImeMode = ImeMode.NoControl;
            pictureBox5.Location = new Point(17, 89);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(20, 20);
            pictureBox5.TabIndex = 381;
            pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.BackColor = Color.White;
            pictureBox6.ImeMode = ImeMode.NoControl;
            pictureBox6.Location = new Point(89, 268);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(20, 20);
            pictureBox6.TabIndex = 382;
            pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.BackColor = Color.White;
            pictureBox7.ImeMode = ImeMode.NoControl;
            pictureBox7.Location = new Point(17, 248);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(20, 20);
            pictureBox7.TabIndex = 383;
            pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            pictureBox8.BackColor = Color.White;
            pictureBox8.ImeMode = ImeMode.NoControl;
            pictureBox8.Location = new Point(89, 427);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(20, 20);
            pictureBox8.TabIndex = 384;
            pictureBox8.TabStop = false;
            // 
            // ScreenCapturePreviewForm
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(200, 200, 200);
            ClientSize = new Size(800, 450);
            Controls.Add(picscreencrop_zoom_lb);
            Controls.Add(picscreencrop_zoom_rt);
            Controls.Add(picscreencrop_zoom_rb);
            Controls.Add(picscreencrop_zoom_lt);
            Controls.Add(pictureBox5);
            Controls.Add(pictureBox6);
            Controls.Add(pictureBox7);
            Controls.Add(pictureBox8);
            Controls.Add(btnclosewindow);
            Controls.Add(lbltitlebar);
            Controls.Add(picscreencrop_preview);
            Controls.Add(Panel1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScreenCapturePreviewForm";
            Text = "ScreenCapture";
            FormClosed += new FormClosedEventHandler(ScreenCapture_PreviewForm_FormClosed);
            Load += new EventHandler(ScreenCapture_PreviewForm_Load);
            Shown += new EventHandler(ScreenCapture_PreviewForm_Shown);
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_posx).EndInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_posy).EndInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_sizex).EndInit();
            ((System.ComponentModel.ISupportInitialize)numscreencappreview_sizey).EndInit();
            ((System.ComponentModel.ISupportInitialize)trkbrightness).EndInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_preview).EndInit();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_lb).EndInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_rt).EndInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_rb).EndInit();
            ((System.ComponentModel.ISupportInitialize)picscreencrop_zoom_lt).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
