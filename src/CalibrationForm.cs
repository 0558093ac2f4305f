/*
 * Lets the user calibrate a capture crop rectangle so that the captured picture best matches a
 * chosen template image. Load copies the input size, crop and output size from the owning window's
 * settings. It then lists the template PNGs whose size equals the output size. Shown starts a live
 * preview, driven either by a camera timer or by a Windows.Graphics.Capture render loop; each
 * preview step runs Getframe, which crops and resizes a frame into src_getframe_final. Capture
 * freezes a frame, Check searches crop offsets and sizes around the current crop with L2Norm, and
 * OK writes the best rectangle back to the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Windows.Forms;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using Windows.Foundation.Metadata;
using FenmeDex.Resources;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;

namespace FenmeDex.WindowForm;

/// <summary>
/// Every handler casts Owner to MainWindow, so the form must be shown with a MainWindow as its
/// owner before Load runs.
/// </summary>
public class CalibrationForm : Form
{
	/// <summary>
	/// COM view of a WinRT Direct3D surface, used to get a native pointer for a captured frame's
	/// surface so it can be wrapped as a SharpDX texture.
	/// </summary>
	[Guid("A9B3D012-3DF2-4EE3-B8D1-8695F457D3C1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IDirect3DDxgiInterfaceAccess : IDisposable
	{
		nint GetInterface([In] ref Guid iid);
	}

	/// <summary>
	/// COM interop factory interface used to create a GraphicsCaptureItem from a native window
	/// handle or monitor handle.
	/// </summary>
	[Guid("3628E81B-3CAC-4C60-B7F4-23CE0E0C3356")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IGraphicsCaptureItemInterop
	{
		nint CreateForWindow([In] nint hWnd, ref Guid iid);

		nint CreateForMonitor([In] nint hMonitor, ref Guid iid);
	}

	private static readonly Guid _graphicsCaptureItemIid = new Guid("79C3F95B-31F7-4EC2-A464-632EF5D30760");

	/// <summary>
	/// Tiny helper window placed at 0,0 with size 1x1. Show uses its handle as the swap chain's
	/// output and recreates it when a previous one was disposed.
	/// </summary>
	private WGCForm _WGCWindow_Calib = new WGCForm();

	/// <summary>
	/// Becomes true only once Shown has started the preview. FormClosing uses it so that it
	/// disconnects the camera only if the camera was actually connected.
	/// </summary>
	private bool WindowOpened;

	private bool Trigger_Preview;

	internal string Trigger_Screen_Virtual;

	/// <summary>
	/// Input frame size and offset. For screen capture they come from the owner's text boxes; for
	/// camera capture the offset is 0,0 and the size comes from the input-resolution combo. Check
	/// rejects any candidate crop that falls outside In_SizeX by In_SizeY.
	/// </summary>
	private int In_PosX;

	private int In_PosY;

	private int In_SizeX;

	private int In_SizeY;

	/// <summary>
	/// Current crop rectangle, loaded in Load. Getframe always crops with these fields, and Check
	/// searches around them.
	/// </summary>
	private int Crop_PosX;

	private int Crop_PosY;

	private int Crop_SizeX;

	private int Crop_SizeY;

	private int Check_PosX;

	private int Check_PosY;

	private int Check_SizeX;

	private int Check_SizeY;

	/// <summary>
	/// Output size, parsed from the selected "WxH" resolution item. Both the preview and each
	/// candidate crop are resized to this size, and templates must have exactly this size.
	/// </summary>
	private int Out_SizeX;

	private int Out_SizeY;

	private nint GS_dc;

	/// <summary>
	/// Target window handle, parsed from the owner's label in Load. Screen capture paths and
	/// ICaptureMethod_StartCapture read it.
	/// </summary>
	private nint GS_hwnd;

	private int GS_width;

	private int GS_height;

	private Mat src_template = new Mat();

	private Mat src_captured = new Mat();

	private Bitmap Image_Calib_Template = new Bitmap(1, 1, PixelFormat.Format24bppRgb);

	private Bitmap Image_Calib_Preview = new Bitmap(1, 1, PixelFormat.Format24bppRgb);

	private Bitmap Image_Calib_Captured = new Bitmap(1, 1, PixelFormat.Format24bppRgb);

	private Bitmap Image_Calib_Check = new Bitmap(1, 1, PixelFormat.Format24bppRgb);

	private bool Trigger_check;

	private double minval;

	private double maxval;

	private OpenCvSharp.Point minloc;

	private OpenCvSharp.Point maxloc;

	/// <summary>
	/// Result_maxval is reset to -1 before each search, so the first in-bounds candidate always
	/// becomes the best, even at a score of 0.
	/// </summary>
	private double Result_nowval;

	private double Result_maxval;

	private Mat dst_check_resize = new Mat();

	private double L2Norm_distance;

	private double L2Norm_maxdistance;

	private double L2Norm_result;

	/// <summary>
	/// GDI handles that each BitBlt/PrintWindow frame in Getframe reacquires and then releases in
	/// its finally block.
	/// </summary>
	private nint hSDC;

	private nint hMemoryDC;

	private nint hBitmap;

	private nint hBitmapOld;

	/// <summary>
	/// src_preview_nocrop holds the latest full, uncropped frame. Capture clones it into
	/// src_captured_nocrop so that Check crops from a fixed frame while the preview may continue.
	/// </summary>
	private Mat src_preview_nocrop = new Mat();

	private Mat src_captured_nocrop = new Mat();

	private Mat frame = new Mat();

	private Mat frame_input = new Mat(640, 360, MatType.CV_8UC3);

	private Mat dst_resize = new Mat();

	private Mat dst_cropRect = new Mat();

	private Mat img_beforecrop = new Mat();

	/// <summary>
	/// Latest cropped and resized preview frame. Capture clones it into src_captured.
	/// </summary>
	private Mat src_getframe_final = new Mat();

	internal VideoCapture Main_Virtual_capturecv;

	/// <summary>
	/// Wraps a native DXGI device as a WinRT IDirect3DDevice pointer. A nonzero result is treated
	/// as failure by ICaptureMethod_StartCapture.
	/// </summary>
	[DllImport("d3d11.dll", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	public static extern uint CreateDirect3D11DeviceFromDXGIDevice(nint dxgiDevice, out nint graphicsDevice);

	private Windows.Graphics.Capture.Direct3D11CaptureFramePool _captureFramePool;

	private Windows.Graphics.Capture.GraphicsCaptureItem _captureItem;

	private Windows.Graphics.Capture.GraphicsCaptureSession _captureSession;

	/// <summary>
	/// Set by WGC_StopCapture and polled inside Show's render loop, which closes its form when the
	/// flag is set. Show clears the flag again after teardown.
	/// </summary>
	private bool Trigger_StopCapture;

	/// <summary>
	/// Destination for raw 4-byte pixels copied from capture frames. WGC_StartCapture resizes it to
	/// the input size, and Getframe's last path converts it to 3 channels.
	/// </summary>
	private Mat frame_wgc4 = new Mat(100, 100, MatType.CV_8UC4);

	private SwapChain swapChain;

	private SharpDX.Direct3D11.Device d3dDevice;

	private IContainer components;

	private Button btncalib_capture;

	private Button btncalib_check;

	internal PictureBox piccalib_template;

	private CheckBox chkcalib_preview;

	private Button btncalib_break;

	internal Label lblcalib_completed;

	internal Label lblcalib_maxsimilarity;

	internal PictureBox piccalib_preview;

	private Panel pnl_calib01;

	internal NumericUpDown numcalib_range;

	private ComboBox cmbcalib_target;

	internal TextBox txtcalib_crop_posy;

	internal TextBox txtcalib_crop_posx;

	internal TextBox txtcalib_crop_sizey;

	internal TextBox txtcalib_crop_sizex;

	internal PictureBox piccalib_check;

	internal PictureBox piccalib_captured;

	private Button btnsetting_cancel;

	private Button btnsetting_ok;

	private System.Windows.Forms.Timer timcalib_preview;

	/// <summary>
	/// False means the render loop in Show creates a new capture session on its next iteration.
	/// StopCapture and WGC_StartCapture both reset it.
	/// </summary>
	private bool ICaptureMethod_IsCapturing { get; set; }

	/// <summary>
	/// Uses the activation factory as the interop interface to create the item from the HWND. The
	/// returned raw pointer is released after being wrapped, because the runtime wrapper holds its
	/// own reference.
	/// </summary>
	private static Windows.Graphics.Capture.GraphicsCaptureItem CreateItemForWindow(nint hWnd)
	{
		IGraphicsCaptureItemInterop graphicsCaptureItemInterop = (IGraphicsCaptureItemInterop)WindowsRuntimeMarshal.GetActivationFactory(typeof(Windows.Graphics.Capture.GraphicsCaptureItem));
		Guid iid = typeof(Windows.Graphics.Capture.GraphicsCaptureItem).GetInterface("IGraphicsCaptureItem").GUID;
		nint ptr = graphicsCaptureItemInterop.CreateForWindow(hWnd, ref iid);
		Windows.Graphics.Capture.GraphicsCaptureItem item = Marshal.GetObjectForIUnknown(ptr) as Windows.Graphics.Capture.GraphicsCaptureItem;
		Marshal.Release(ptr);
		return item;
	}

	/// <summary>
	/// Raised when the captured item closes. Clearing the session here makes the render loop
	/// attempt a new StartCapture on its next pass.
	/// </summary>
	private void CaptureItemOnClosed(Windows.Graphics.Capture.GraphicsCaptureItem sender, object args)
	{
		ICaptureMethod_StopCapture();
	}

	/// <summary>
	/// Targets the window in GS_hwnd. If that handle is zero or no item can be created, it returns
	/// with IsCapturing still false, so the render loop retries on its next iteration.
	/// </summary>
	private void ICaptureMethod_StartCapture(nint hWnd, SharpDX.Direct3D11.Device device, Factory factory)
	{
		nint windowHandle = GS_hwnd;
		if (windowHandle == IntPtr.Zero)
		{
			return;
		}
		_captureItem = CreateItemForWindow(windowHandle);
		if (_captureItem == null)
		{
			return;
		}
		_captureItem.Closed += CaptureItemOnClosed;
		// The SharpDX device must be turned into a WinRT device before the frame pool can be
		// created. On failure the partial state is cleared.
		if (CreateDirect3D11DeviceFromDXGIDevice(device.NativePointer, out var graphicsDevice) != 0)
		{
			ICaptureMethod_StopCapture();
		}
		else
		{
			Windows.Graphics.DirectX.Direct3D11.IDirect3DDevice winrtDevice = (Windows.Graphics.DirectX.Direct3D11.IDirect3DDevice)Marshal.GetObjectForIUnknown(graphicsDevice);
			Marshal.Release(graphicsDevice);
			// The pool holds 2 BGRA frame buffers sized to the item at start time. Disabling the
			// cursor keeps it out of the frames.
			_captureFramePool = Windows.Graphics.Capture.Direct3D11CaptureFramePool.Create(winrtDevice, Windows.Graphics.DirectX.DirectXPixelFormat.B8G8R8A8UIntNormalized, 2, _captureItem.Size);
			_captureSession = _captureFramePool.CreateCaptureSession(_captureItem);
			_captureSession.IsCursorCaptureEnabled = false;
			_captureSession.StartCapture();
			ICaptureMethod_IsCapturing = true;
		}
	}

	/// <summary>
	/// Copies the newest frame, if any, into frame_wgc4 through a CPU-readable staging texture,
	/// because the capture texture itself cannot be mapped for reading. The caller does not use the
	/// return value; the pixels are consumed from frame_wgc4 by Getframe.
	/// </summary>
	private SharpDX.Direct3D11.Texture2D ICaptureMethod_TryGetNextFrameAsTexture2D(SharpDX.Direct3D11.Device device)
	{
		using (Windows.Graphics.Capture.Direct3D11CaptureFrame direct3D11CaptureFrame = _captureFramePool?.TryGetNextFrame())
		{
			// TryGetNextFrame yields null when no new frame is ready or the pool is gone, and
			// frame_wgc4 then keeps the previous image.
			if (direct3D11CaptureFrame == null)
			{
				Console.WriteLine("frame is nothing.");
				return null;
			}
			IDirect3DDxgiInterfaceAccess access = (IDirect3DDxgiInterfaceAccess)direct3D11CaptureFrame.Surface;
			// The pointer that the surface returns for this interface id is wrapped as a SharpDX
			// Texture2D.
			Guid iid = new Guid("dc8e63f3-d12b-4952-b47b-5e45026a862d");
			using SharpDX.Direct3D11.Texture2D texture = new SharpDX.Direct3D11.Texture2D(access.GetInterface(ref iid));
			Texture2DDescription description = new Texture2DDescription
			{
				CpuAccessFlags = CpuAccessFlags.Read,
				BindFlags = BindFlags.None,
				Format = Format.B8G8R8A8_UNorm,
				Height = texture.Description.Height,
				Width = texture.Description.Width,
				OptionFlags = ResourceOptionFlags.None,
				MipLevels = 1,
				ArraySize = 1,
				SampleDescription = new SampleDescription(1, 0),
				Usage = ResourceUsage.Staging
			};
			using SharpDX.Direct3D11.Texture2D stagingTexture = new SharpDX.Direct3D11.Texture2D(device, description);
			// GPU-side copy into the staging texture, which is then mapped for reading.
			device.ImmediateContext.CopyResource(texture, stagingTexture);
			try
			{
				DataBox data = device.ImmediateContext.MapSubresource(stagingTexture, 0, MapMode.Read, SharpDX.Direct3D11.MapFlags.None);
				nint dataPointer = data.DataPointer;
				int xLeft = 0;
				int yTop = 0;
				int xRight = 0;
				int yBottom = 0;
				int rowPitch = data.RowPitch;
				int frame_wgc4_step = (int)frame_wgc4.Step();
				int leftOffset = xLeft * 4;
				// Copies row by row, because the texture's RowPitch and the Mat's Step can differ.
				// Rows and columns are clamped to the smaller of the two images. For example, a
				// 1920x1080 capture into a 1280x720 Mat copies 720 rows of 1280*4 = 5120 bytes
				// each, which is the top-left region.
				for (int i = 0; i <= Math.Min(description.Height, frame_wgc4.Rows) - (yTop + yBottom) - 1; i++)
				{
					long sourcePointerOffset = (i + yTop) * rowPitch + leftOffset;
					long destPointerOffset = i * frame_wgc4_step;
					Utilities.CopyMemory((nint)frame_wgc4.Data + (nint)destPointerOffset, (nint)(dataPointer + sourcePointerOffset), (Math.Min(description.Width, frame_wgc4.Cols) - (xLeft + xRight)) * 4);
				}
				device.ImmediateContext.UnmapSubresource(stagingTexture, 0);
			}
			catch (SharpDXException ex)
			{
				// A wait timeout is ignored, so that frame is skipped; any other DirectX error
				// propagates to the render loop's catch block.
				if (ex.ResultCode.Code != SharpDX.DXGI.ResultCode.WaitTimeout.Result.Code)
				{
					throw ex;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Disposes the session before its pool and nulls all three references, so a later StartCapture
	/// builds everything anew.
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
	/// Runs the Windows.Graphics.Capture preview. It creates a hidden, minimized render form and a
	/// swap chain that presents to the helper window. RenderLoop.Run then blocks here, pumping
	/// messages, until the render form closes; so UI events such as unchecking preview are handled
	/// while inside this loop.
	/// </summary>
	private void Show()
	{
		if (_WGCWindow_Calib.IsDisposed)
		{
			_WGCWindow_Calib = new WGCForm();
		}
		_WGCWindow_Calib.Show(this);
		_WGCWindow_Calib.Location = new System.Drawing.Point(0, 0);
		_WGCWindow_Calib.Size = new System.Drawing.Size(1, 1);
		using SharpDX.Windows.RenderForm form = new SharpDX.Windows.RenderForm("title");
		form.Size = new System.Drawing.Size(200, 200);
		form.WindowState = FormWindowState.Minimized;
		form.ShowInTaskbar = false;
		SwapChainDescription description = new SwapChainDescription
		{
			BufferCount = 2,
			Flags = SwapChainFlags.None,
			IsWindowed = true,
			ModeDescription = new ModeDescription(form.ClientSize.Width, form.ClientSize.Height, new Rational(60, 1), Format.B8G8R8A8_UNorm),
			OutputHandle = _WGCWindow_Calib.Handle,
			SampleDescription = new SampleDescription(1, 0),
			SwapEffect = SwapEffect.Discard,
			Usage = Usage.RenderTargetOutput
		};
		SharpDX.Direct3D11.Device.CreateWithSwapChain(DriverType.Hardware, DeviceCreationFlags.BgraSupport, description, out d3dDevice, out swapChain);
		using (SwapChain1 swapChain2 = swapChain.QueryInterface<SwapChain1>())
		{
			using Factory factory = swapChain2.GetParent<Factory>();
			// Makes DXGI ignore window-association keystrokes such as Alt+Enter on the render
			// form.
			factory.MakeWindowAssociation(form.Handle, WindowAssociationFlags.IgnoreAll);
			// Each iteration starts capture if needed, refreshes frame_wgc4, builds the cropped
			// preview, presents, and then checks the stop flag.
			SharpDX.Windows.RenderLoop.Run(form, delegate
			{
				try
				{
					if (!ICaptureMethod_IsCapturing)
					{
						ICaptureMethod_StartCapture(form.Handle, d3dDevice, factory);
					}
					ICaptureMethod_TryGetNextFrameAsTexture2D(d3dDevice);
					Getframe(Crop_PosX, Crop_PosX, Crop_SizeX, Crop_SizeY);
					swapChain2.Present(1, PresentFlags.None, default(PresentParameters));
					if (Trigger_StopCapture)
					{
						form.Close();
					}
				}
				catch (Exception)
				{
					// Any exception shows a message and closes the form, which ends the loop.
					// Teardown then runs below.
					MessageBox.Show(FenmeDex.Resources.Message.msg280, ASHglo.AppTitle);
					form.Close();
				}
			});
			// Teardown order: release the DirectX objects, stop capture, clear the stop flag so a
			// later start works, and close the helper window.
			swapChain.Dispose();
			d3dDevice.Dispose();
			ICaptureMethod_StopCapture();
			Trigger_StopCapture = false;
			_WGCWindow_Calib.Close();
		}
	}

	/// <summary>
	/// Only requests a stop; Show's loop performs the actual teardown when it sees the flag.
	/// </summary>
	private void WGC_StopCapture()
	{
		Trigger_StopCapture = true;
	}

	private void WGC_StartCapture()
	{
		// Sizes frame_wgc4 as rows = input height and columns = input width before any frame is
		// copied into it.
		frame_wgc4.Create(Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizey.Text), Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizex.Text), MatType.CV_8UC4);
		ICaptureMethod_IsCapturing = false;
		Show();
	}

	public CalibrationForm()
	{
		IniReadWrite iniReadWrite = new IniReadWrite("./savedata/Base.ini");
		// Applies the saved UI language, defaulting to "ja-JP", before InitializeComponent so that
		// localized resources load in that culture.
		CultureInfo cultureInfo = CultureInfo.GetCultureInfo(iniReadWrite.GetProfileString("BASE", "Language", "ja-JP"));
		Thread.CurrentThread.CurrentUICulture = cultureInfo;
		InitializeComponent();
	}

	private void CalibrationForm_Load(object sender, EventArgs e)
	{
		WindowOpened = false;
		// Both branches abort with a message when the output resolution is "Cropped", because
		// Out_SizeX and Out_SizeY must be parsed from a "WxH" item.
		if (((MainWindow)Owner).ASHData_Screen_IsUseScreen)
		{
			if (((MainWindow)Owner).cmbscreencap_viewresolution.SelectedItem.ToString() == "Cropped")
			{
				MessageBox.Show(FenmeDex.Resources.Message.msg194, ASHglo.AppTitle);
				Close();
				return;
			}
			GS_hwnd = (IntPtr)Convert.ToInt32(((MainWindow)Owner).lblcv_screencap_hwnd.Text);
			GS_dc = WinApi.GetDC(GS_hwnd);
			In_PosX = Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_posx.Text);
			In_PosY = Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_posy.Text);
			In_SizeX = Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizex.Text);
			In_SizeY = Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizey.Text);
			Crop_PosX = ((MainWindow)Owner).ASHData_Screen_Crop_PosX;
			Crop_PosY = ((MainWindow)Owner).ASHData_Screen_Crop_PosY;
			Crop_SizeX = ((MainWindow)Owner).ASHData_Screen_Crop_SizeX;
			Crop_SizeY = ((MainWindow)Owner).ASHData_Screen_Crop_SizeY;
			txtcalib_crop_posx.Text = ((MainWindow)Owner).ASHData_Screen_Crop_PosX.ToString();
			txtcalib_crop_posy.Text = ((MainWindow)Owner).ASHData_Screen_Crop_PosY.ToString();
			txtcalib_crop_sizex.Text = ((MainWindow)Owner).ASHData_Screen_Crop_SizeX.ToString();
			txtcalib_crop_sizey.Text = ((MainWindow)Owner).ASHData_Screen_Crop_SizeY.ToString();
			// For example, "1280x720" splits on 'x' into 1280 and 720.
			string[] viewResolution = Convert.ToString(((MainWindow)Owner).cmbscreencap_viewresolution.SelectedItem).Split('x');
			Out_SizeX = Convert.ToInt32(viewResolution[0]);
			Out_SizeY = Convert.ToInt32(viewResolution[1]);
		}
		else
		{
			if (((MainWindow)Owner).cmbvirtual_resolution_output.SelectedItem.ToString() == "Cropped")
			{
				MessageBox.Show(FenmeDex.Resources.Message.msg194, ASHglo.AppTitle);
				Close();
				return;
			}
			string[] inputResolution = Convert.ToString(((MainWindow)Owner).cmbvirtual_resolution_input.SelectedItem).Split('x');
			In_PosX = 0;
			In_PosY = 0;
			In_SizeX = Convert.ToInt32(inputResolution[0]);
			In_SizeY = Convert.ToInt32(inputResolution[1]);
			Crop_PosX = ((MainWindow)Owner).ASHData_Virtual_Crop_PosX;
			Crop_PosY = ((MainWindow)Owner).ASHData_Virtual_Crop_PosY;
			Crop_SizeX = ((MainWindow)Owner).ASHData_Virtual_Crop_SizeX;
			Crop_SizeY = ((MainWindow)Owner).ASHData_Virtual_Crop_SizeY;
			txtcalib_crop_posx.Text = ((MainWindow)Owner).ASHData_Virtual_Crop_PosX.ToString();
			txtcalib_crop_posy.Text = ((MainWindow)Owner).ASHData_Virtual_Crop_PosY.ToString();
			txtcalib_crop_sizex.Text = ((MainWindow)Owner).ASHData_Virtual_Crop_SizeX.ToString();
			txtcalib_crop_sizey.Text = ((MainWindow)Owner).ASHData_Virtual_Crop_SizeY.ToString();
			string[] outputResolution = Convert.ToString(((MainWindow)Owner).cmbvirtual_resolution_output.SelectedItem).Split('x');
			Out_SizeX = Convert.ToInt32(outputResolution[0]);
			Out_SizeY = Convert.ToInt32(outputResolution[1]);
		}
		Image_Calib_Preview = new Bitmap(Out_SizeX, Out_SizeY, PixelFormat.Format24bppRgb);
		Image_Calib_Captured = new Bitmap(Out_SizeX, Out_SizeY, PixelFormat.Format24bppRgb);
		cmbcalib_target.Items.Clear();
		// Only PNGs whose pixel size equals the output size are offered, because L2Norm compares
		// same-sized images.
		DirectoryInfo directoryInfo = new DirectoryInfo(((MainWindow)Owner).currenty_displayed_data_parentpass + "/picture");
		FileInfo[] files = directoryInfo.GetFiles("*.png", SearchOption.TopDirectoryOnly);
		foreach (FileInfo fileInfo in files)
		{
			using FileStream fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read);
			using System.Drawing.Image image = System.Drawing.Image.FromStream(fileStream);
			int width = image.Width;
			int height = image.Height;
			fileStream.Close();
			if (width == Out_SizeX && height == Out_SizeY)
			{
				cmbcalib_target.Items.Add(Path.GetFileNameWithoutExtension(fileInfo.FullName));
			}
		}
		// With no usable template the form closes at once.
		if (cmbcalib_target.Items.Count == 0)
		{
			MessageBox.Show(FenmeDex.Resources.Message.msg193, ASHglo.AppTitle);
			Close();
			return;
		}
		// Selecting index 0 fires SelectedIndexChanged, which loads that template.
		cmbcalib_target.SelectedIndex = 0;
	}

	/// <summary>
	/// Setting Checked to true fires CheckedChanged, which starts the preview. Check stays disabled
	/// until a frame has been captured.
	/// </summary>
	private void CalibrationForm_Shown(object sender, EventArgs e)
	{
		if (!((MainWindow)Owner).ASHData_Screen_IsUseScreen)
		{
			// In camera mode, a failed connection closes the form. WindowOpened stays false in
			// that case, so FormClosing skips the disconnect.
			if (ConnectCamera())
			{
				chkcalib_preview.Checked = true;
				btncalib_check.Enabled = false;
				WindowOpened = true;
			}
			else
			{
				Close();
			}
		}
		else
		{
			chkcalib_preview.Checked = true;
			btncalib_check.Enabled = false;
			WindowOpened = true;
		}
	}

	private void cmbcalib_target_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Reloads src_template from disk with the color mode preserved and shows it. L2Norm
		// compares against this Mat.
		src_template = Cv2.ImRead(((MainWindow)Owner).currenty_displayed_data_parentpass + "/picture/" + cmbcalib_target.SelectedItem.ToString() + ".png", ImreadModes.AnyColor);
		Image_Calib_Template = new Bitmap(src_template.Width, src_template.Height, PixelFormat.Format24bppRgb);
		src_template.ToBitmap(Image_Calib_Template);
		piccalib_template.Image = Image_Calib_Template;
	}

	/// <summary>
	/// Freezes the current frame: clones keep both the full frame and the cropped frame fixed while
	/// the preview Mats keep changing. Stopping the preview and enabling Check follow.
	/// </summary>
	private void btncalib_capture_Click(object sender, EventArgs e)
	{
		src_captured_nocrop = src_preview_nocrop.Clone();
		src_captured = src_getframe_final.Clone();
		src_captured.ToBitmap(Image_Calib_Captured);
		piccalib_captured.Image = Image_Calib_Captured;
		chkcalib_preview.Checked = false;
		btncalib_check.Enabled = true;
	}

	/// <summary>
	/// Brute-force search over four offsets (dx, dy, dw, dh), each from -range to +range. With the
	/// default range of 5 that is (2*5+1)^4 = 14641 candidates; the range maximum of 20 gives 41^4
	/// = 2825761.
	/// </summary>
	private void btncalib_check_Click(object sender, EventArgs e)
	{
		chkcalib_preview.Checked = false;
		Trigger_check = true;
		Result_maxval = -1.0;
		Result_nowval = -1.0;
		btncalib_break.Focus();
		int done = 0;
		int total = (int)Math.Round(Math.Pow((double)(2m * numcalib_range.Value + 1m), 4.0));
		lblcalib_completed.Text = "0% - " + done + "/" + total;
		lblcalib_maxsimilarity.Text = "0.00%";
		for (decimal dy = -1m * numcalib_range.Value, dyMax = numcalib_range.Value; dy <= dyMax; dy += 1m)
		{
			for (decimal dx = -1m * numcalib_range.Value, dxMax = numcalib_range.Value; dx <= dxMax; dx += 1m)
			{
				for (decimal dh = -1m * numcalib_range.Value, dhMax = numcalib_range.Value; dh <= dhMax; dh += 1m)
				{
					for (decimal dw = -1m * numcalib_range.Value, dwMax = numcalib_range.Value; dw <= dwMax; dw += 1m)
					{
						// Offsets are added to the stored crop. For example, Crop_PosX = 2 with
						// range 5 gives posX from -3 to 7, and -3, -2 and -1 are rejected by the
						// bounds test below.
						int posX = (int)Math.Round(Crop_PosX + dx);
						int posY = (int)Math.Round(Crop_PosY + dy);
						int sizeX = (int)Math.Round(Crop_SizeX + dw);
						int sizeY = (int)Math.Round(Crop_SizeY + dh);
						if (posX >= 0 && posY >= 0 && posX + sizeX <= In_SizeX && posY + sizeY <= In_SizeY)
						{
							L2Norm(posX, posY, sizeX, sizeY);
						}
						// Skipped candidates still count toward progress, so done reaches total
						// when the search completes.
						done++;
						lblcalib_completed.Text = (100.0 * done / total).ToString("0.00") + "% - " + done + "/" + total;
						// Trigger_check is cleared by the Break button, or by an L2Norm error.
						// Because it is tested before DoEvents, a stop takes effect on the
						// following iteration.
						if (!Trigger_check)
						{
							return;
						}
						// Lets the UI repaint and process the Break button click during this loop
						// on the UI thread.
						Application.DoEvents();
					}
				}
			}
		}
		MessageBox.Show("Finish.", ASHglo.AppTitle);
	}

	private void btncalib_break_Click(object sender, EventArgs e)
	{
		Trigger_check = false;
	}

	private void btnsetting_cancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Writes the text-box rectangle, which is either the best candidate found or the initial crop,
	/// into the owner's camera or screen settings, then calls the matching owner refresh method.
	/// </summary>
	private void btnsetting_ok_Click(object sender, EventArgs e)
	{
		if (!((MainWindow)Owner).ASHData_Screen_IsUseScreen)
		{
			((MainWindow)Owner).ASHData_Virtual_Crop_PosX = Convert.ToInt32(txtcalib_crop_posx.Text);
			((MainWindow)Owner).ASHData_Virtual_Crop_PosY = Convert.ToInt32(txtcalib_crop_posy.Text);
			((MainWindow)Owner).ASHData_Virtual_Crop_SizeX = Convert.ToInt32(txtcalib_crop_sizex.Text);
			((MainWindow)Owner).ASHData_Virtual_Crop_SizeY = Convert.ToInt32(txtcalib_crop_sizey.Text);
			((MainWindow)Owner).Main_Virtual_resolution_view_changing();
		}
		else if (((MainWindow)Owner).ASHData_Screen_IsUseScreen)
		{
			((MainWindow)Owner).ASHData_Screen_Crop_PosX = Convert.ToInt32(txtcalib_crop_posx.Text);
			((MainWindow)Owner).ASHData_Screen_Crop_PosY = Convert.ToInt32(txtcalib_crop_posy.Text);
			((MainWindow)Owner).ASHData_Screen_Crop_SizeX = Convert.ToInt32(txtcalib_crop_sizex.Text);
			((MainWindow)Owner).ASHData_Screen_Crop_SizeY = Convert.ToInt32(txtcalib_crop_sizey.Text);
			((MainWindow)Owner).Main_ScreenCap_viewresolution_changing();
		}
		Close();
	}

	private void CalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Unchecking stops the timer, or flags the render loop to stop, before the camera and
		// device context are released.
		chkcalib_preview.Checked = false;
		if (!((MainWindow)Owner).ASHData_Screen_IsUseScreen && WindowOpened)
		{
			DisconnectCamera();
		}
		WinApi.ReleaseDC(GS_hwnd, GS_dc);
	}

	/// <summary>
	/// Scores src_template within src_captured with normalized correlation. The peak is stored as a
	/// percentage rounded to 2 places, and Result_maxval is raised when it is exceeded. Errors are
	/// logged through the owner.
	/// </summary>
	private void Templatematching()
	{
		try
		{
			using (Mat image = new Mat(src_captured.Width - src_template.Width + 1, src_captured.Height - src_template.Height + 1, MatType.CV_8UC3))
			{
				Cv2.MatchTemplate(src_captured, src_template, image, TemplateMatchModes.CCoeffNormed, null);
				Cv2.MinMaxLoc(image, out minval, out maxval, out minloc, out maxloc);
			}
			Result_nowval = Math.Round(100.0 * maxval, 2, MidpointRounding.AwayFromZero);
			if (Result_maxval < Result_nowval)
			{
				Result_maxval = Result_nowval;
			}
		}
		catch (Exception ex)
		{
			((MainWindow)Owner).lbltitlebar.Text = "Error! Prease see Help -> Information.";
			((MainWindow)Owner).WriteErrorLog("Monitoring Error." + ex.Message + "\r\n" + ex.StackTrace);
		}
	}

	/// <summary>
	/// Scores one candidate rectangle: the region of the frozen full frame is copied, resized to
	/// the output size, and compared with the template by L2 distance. Any new best updates the
	/// labels, the crop text boxes and the check picture.
	/// </summary>
	private void L2Norm(int C_PosX, int C_Posy, int C_SizeX, int C_SizeY)
	{
		try
		{
			using Mat cropRegion = new Mat(src_captured_nocrop, new Rect(C_PosX, C_Posy, C_SizeX, C_SizeY));
			using (Mat cropped = new Mat(C_SizeY, C_SizeX, MatType.CV_8UC3))
			{
				cropRegion.CopyTo(cropped);
				Cv2.Resize(cropped, dst_check_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
				L2Norm_distance = Cv2.Norm(dst_check_resize, src_template, NormTypes.L2);
				// Normalizer sqrt(W*H)*256. For a 1280x720 output that is 960*256 = 245760, so a
				// distance of 24576 scores 100*(1-0.1) = 90.00%. Scores below 0 are clamped to 0.
				L2Norm_maxdistance = Math.Sqrt(dst_check_resize.Width * dst_check_resize.Height) * 256.0;
				L2Norm_result = (Math.Round(100.0 * (1.0 - L2Norm_distance / L2Norm_maxdistance), 2, MidpointRounding.AwayFromZero));
				if (L2Norm_result < 0.0)
				{
					L2Norm_result = 0.0;
				}
				Result_nowval = L2Norm_result;
				if (Result_maxval < Result_nowval)
				{
					Result_maxval = Result_nowval;
					lblcalib_maxsimilarity.Text = Result_maxval + "%";
					txtcalib_crop_posx.Text = C_PosX.ToString();
					txtcalib_crop_posy.Text = C_Posy.ToString();
					txtcalib_crop_sizex.Text = C_SizeX.ToString();
					txtcalib_crop_sizey.Text = C_SizeY.ToString();
					Image_Calib_Check = new Bitmap(dst_check_resize.Width, dst_check_resize.Height, PixelFormat.Format24bppRgb);
					dst_check_resize.Clone().ToBitmap(Image_Calib_Check);
					piccalib_check.Image = Image_Calib_Check;
				}
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
			// An error stops the whole search through Trigger_check, in addition to being logged.
			Trigger_check = false;
			((MainWindow)Owner).lbltitlebar.Text = "Error! Prease see Help -> Information.";
			((MainWindow)Owner).WriteErrorLog("Calibration Error." + ex.Message + "\r\n" + ex.StackTrace);
		}
	}

	private void timcalib_preview_Tick(object sender, EventArgs e)
	{
		Getframe(Crop_PosX, Crop_PosY, Crop_SizeX, Crop_SizeY);
	}

	/// <summary>
	/// Builds one preview frame for whichever source is active: camera, BitBlt, PrintWindow or the
	/// capture frame buffer. Each path saves the full frame in src_preview_nocrop, crops with the
	/// Crop fields, and resizes to the output size. Exceptions are logged, and that tick's preview
	/// is left unchanged.
	/// </summary>
	private void Getframe(int GFcrop_posx, int GFcrop_posy, int GFcrop_sizex, int GFcrop_sizey)
	{
		try
		{
			if (!((MainWindow)Owner).ASHData_Screen_IsUseScreen)
			{
				Main_Virtual_capturecv.Read(frame_input);
				// frame refers to the same Mat as frame_input; only src_preview_nocrop gets an
				// independent copy.
				frame = frame_input;
				src_preview_nocrop = frame_input.Clone();
				if (((MainWindow)Owner).ASHData_Virtual_IsCrop)
				{
					dst_cropRect = new Mat(frame, new Rect(Crop_PosX, Crop_PosY, Crop_SizeX, Crop_SizeY));
					// Copying the ROI into its own Mat gives Resize a contiguous source.
					Mat cropped = new Mat(Crop_SizeY, Crop_SizeX, MatType.CV_8UC3);
					dst_cropRect.CopyTo(cropped);
					Cv2.Resize(cropped, dst_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
					src_getframe_final = dst_resize;
					src_getframe_final.ToBitmap(Image_Calib_Preview);
					piccalib_preview.Image = Image_Calib_Preview;
					dst_cropRect.Dispose();
					cropped.Dispose();
				}
				else if (!((MainWindow)Owner).ASHData_Virtual_IsCrop)
				{
					Cv2.Resize(frame, dst_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
					src_getframe_final = dst_resize;
					src_getframe_final.ToBitmap(Image_Calib_Preview);
					piccalib_preview.Image = Image_Calib_Preview;
				}
				GC.Collect(0);
				return;
			}
			if (!((MainWindow)Owner).ASHData_Screen_IsWGC)
			{
				if (!((MainWindow)Owner).ASHData_Screen_BitBlt_IsCaptureHA)
				{
					// BitBlt from the target window's device context into a compatible bitmap
					// sized to the input size, starting at 0,0.
					hSDC = WinApi.GetDC(GS_hwnd);
					hMemoryDC = WinApi.CreateCompatibleDC(hSDC);
					hBitmap = WinApi.CreateCompatibleBitmap(hSDC, Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizex.Text), Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizey.Text));
					hBitmapOld = WinApi.SelectObject(hMemoryDC, hBitmap);
					WinApi.BitBlt(hMemoryDC, 0, 0, Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizex.Text), Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizey.Text), hSDC, 0, 0, CopyPixelOperation.SourceCopy);
					// Restores the old bitmap, which deselects ours so it can be read and deleted.
					// The returned handle is still our bitmap.
					hBitmap = WinApi.SelectObject(hMemoryDC, hBitmapOld);
					try
					{
						using (System.Drawing.Image image = System.Drawing.Image.FromHbitmap(hBitmap))
						{
							using Mat screen = (image as Bitmap).ToMat();
							src_preview_nocrop = screen.Clone();
							using (Mat cropRegion = new Mat(screen, new Rect(Crop_PosX, Crop_PosY, Crop_SizeX, Crop_SizeY)))
							{
								using Mat cropped = new Mat(Crop_SizeY, Crop_SizeX, MatType.CV_8UC3);
								cropRegion.CopyTo(cropped);
								Cv2.Resize(cropped, dst_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
								src_getframe_final = dst_resize.Clone();
								src_getframe_final.ToBitmap(Image_Calib_Preview);
								piccalib_preview.Image = Image_Calib_Preview;
							}
						}
					}
					finally
					{
						WinApi.DeleteDC(hMemoryDC);
						WinApi.ReleaseDC(GS_hwnd, hSDC);
						WinApi.DeleteObject(hBitmap);
					}
					return;
				}
				hSDC = WinApi.GetDC(GS_hwnd);
				hMemoryDC = WinApi.CreateCompatibleDC(hSDC);
				hBitmap = WinApi.CreateCompatibleBitmap(hSDC, Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizex.Text), Convert.ToInt32(((MainWindow)Owner).txtscreencap_input_sizey.Text));
				hBitmapOld = WinApi.SelectObject(hMemoryDC, hBitmap);
				// Alternative path when capture is enabled: the window renders itself into the
				// memory device context using flag 2u; the result is handled exactly as in the
				// BitBlt path.
				WinApi.PrintWindow(GS_hwnd, hMemoryDC, 2u);
				hBitmap = WinApi.SelectObject(hMemoryDC, hBitmapOld);
				try
				{
					using (System.Drawing.Image image = System.Drawing.Image.FromHbitmap(hBitmap))
					{
						using Mat screen = (image as Bitmap).ToMat();
						src_preview_nocrop = screen.Clone();
						using (Mat cropRegion = new Mat(screen, new Rect(Crop_PosX, Crop_PosY, Crop_SizeX, Crop_SizeY)))
						{
							using Mat cropped = new Mat(Crop_SizeY, Crop_SizeX, MatType.CV_8UC3);
							cropRegion.CopyTo(cropped);
							Cv2.Resize(cropped, dst_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
							src_getframe_final = dst_resize.Clone();
							src_getframe_final.ToBitmap(Image_Calib_Preview);
							piccalib_preview.Image = Image_Calib_Preview;
						}
					}
				}
				finally
				{
					WinApi.DeleteDC(hMemoryDC);
					WinApi.ReleaseDC(GS_hwnd, hSDC);
					WinApi.DeleteObject(hBitmap);
				}
				return;
			}
			using Mat screenBgr = new Mat();
			// Drops the alpha channel from the copied capture frame so that the crop and the
			// template comparison use 3-channel images.
			Cv2.CvtColor(frame_wgc4, screenBgr, ColorConversionCodes.BGRA2BGR);
			src_preview_nocrop = screenBgr.Clone();
			using (Mat cropRegion = new Mat(screenBgr, new Rect(Crop_PosX, Crop_PosY, Crop_SizeX, Crop_SizeY)))
			{
				using Mat cropped = new Mat(Crop_SizeY, Crop_SizeX, MatType.CV_8UC3);
				cropRegion.CopyTo(cropped);
				Cv2.Resize(cropped, dst_resize, new OpenCvSharp.Size(Out_SizeX, Out_SizeY), 0.0, 0.0, ((MainWindow)Owner).Main_resize_method);
				src_getframe_final = dst_resize.Clone();
				src_getframe_final.ToBitmap(Image_Calib_Preview);
				piccalib_preview.Image = Image_Calib_Preview;
			}
		}
		catch (Exception ex)
		{
			((MainWindow)Owner).WriteErrorLog("Error." + ex.Message + "\r\n" + ex.StackTrace);
		}
	}

	/// <summary>
	/// Makes three attempts to open the camera at the input size and the owner's fps, with 1-second
	/// pauses between them. Trace: retries goes 0, 1, 2, and after the third failure 2 &gt; 1
	/// breaks out to the error message.
	/// </summary>
	private bool ConnectCamera()
	{
		int retries = 0;
		while (true)
		{
			Main_Virtual_capturecv = VideoCapture.FromCamera(((MainWindow)Owner).ASHSubData_Virtual_DeviceNum);
			Main_Virtual_capturecv.FrameWidth = In_SizeX;
			Main_Virtual_capturecv.FrameHeight = In_SizeY;
			Main_Virtual_capturecv.Fps = ((MainWindow)Owner).ASHData_Virtual_Fps;
			if (Main_Virtual_capturecv.IsOpened())
			{
				return true;
			}
			Main_Virtual_capturecv.Dispose();
			if (retries > 1)
			{
				break;
			}
			retries++;
			Thread.Sleep(1000);
		}
		MessageBox.Show(FenmeDex.Resources.Message.msg278, ASHglo.AppTitle);
		return false;
	}

	private void DisconnectCamera()
	{
		if (Main_Virtual_capturecv.IsOpened())
		{
			Main_Virtual_capturecv.Release();
		}
		Console.WriteLine("[Closing]仮想カメラを切断しました。");
	}

	/// <summary>
	/// For screen capture through Windows.Graphics.Capture, checking enters Show's blocking render
	/// loop and unchecking sets the stop flag. Every other source uses the timer.
	/// </summary>
	private void chkcalib_preview_CheckedChanged(object sender, EventArgs e)
	{
		if (chkcalib_preview.Checked)
		{
			if (((MainWindow)Owner).ASHData_Screen_IsUseScreen && ((MainWindow)Owner).ASHData_Screen_IsWGC)
			{
				WGC_StartCapture();
			}
			else
			{
				timcalib_preview.Start();
			}
		}
		else if (((MainWindow)Owner).ASHData_Screen_IsUseScreen && ((MainWindow)Owner).ASHData_Screen_IsWGC)
		{
			WGC_StopCapture();
		}
		else
		{
			timcalib_preview.Stop();
		}
	}

	private void pnl_calib01_Paint(object sender, PaintEventArgs e)
	{
		// Draws a one-pixel solid border around the panel.
		ControlPaint.DrawBorder(e.Graphics, pnl_calib01.ClientRectangle, Color.FromArgb(31, 30, 31), ButtonBorderStyle.Solid);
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
	/// Designer-built layout. The search range is limited to 1–20 with a default of 5. The crop
	/// text boxes are read-only, so only L2Norm changes them. The preview timer's 1 ms interval
	/// makes it tick as often as the WinForms timer allows.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CalibrationForm));
		btncalib_capture = new Button();
		btncalib_check = new Button();
		piccalib_template = new PictureBox();
		chkcalib_preview = new CheckBox();
		btncalib_break = new Button();
		lblcalib_completed = new Label();
		lblcalib_maxsimilarity = new Label();
		piccalib_preview = new PictureBox();
		pnl_calib01 = new Panel();
		numcalib_range = new NumericUpDown();
		cmbcalib_target = new ComboBox();
		txtcalib_crop_posy = new TextBox();
		txtcalib_crop_posx = new TextBox();
		txtcalib_crop_sizey = new TextBox();
		txtcalib_crop_sizex = new TextBox();
		piccalib_check = new PictureBox();
		piccalib_captured = new PictureBox();
		btnsetting_cancel = new Button();
		btnsetting_ok = new Button();
		timcalib_preview = new System.Windows.Forms.Timer(components);
		Label label7 = new Label();
		Label label10 = new Label();
		Label moji009 = new Label();
		Label label4 = new Label();
		Label label2 = new Label();
		Label label1 = new Label();
		Label label5 = new Label();
		Label label6 = new Label();
		Label label9 = new Label();
		Label moji105 = new Label();
		Label moji023 = new Label();
		Label moji024 = new Label();
		Label moji106 = new Label();
		Label label8 = new Label();
		Label label3 = new Label();
		((ISupportInitialize)piccalib_template).BeginInit();
		((ISupportInitialize)piccalib_preview).BeginInit();
		pnl_calib01.SuspendLayout();
		((ISupportInitialize)numcalib_range).BeginInit();
		((ISupportInitialize)piccalib_check).BeginInit();
		((ISupportInitialize)piccalib_captured).BeginInit();
		SuspendLayout();
		resources.ApplyResources(label7, "Label7");
		label7.BackColor = Color.FromArgb(30, 29, 30);
		label7.ForeColor = SystemColors.Control;
		label7.Name = "Label7";
		resources.ApplyResources(label10, "Label10");
		label10.BackColor = Color.FromArgb(30, 29, 30);
		label10.ForeColor = SystemColors.Control;
		label10.Name = "Label10";
		resources.ApplyResources(moji009, "_moji009");
		moji009.BackColor = Color.FromArgb(58, 57, 58);
		moji009.ForeColor = SystemColors.Control;
		moji009.Name = "_moji009";
		resources.ApplyResources(label4, "Label4");
		label4.BackColor = Color.FromArgb(30, 29, 30);
		label4.ForeColor = SystemColors.Control;
		label4.Name = "Label4";
		resources.ApplyResources(label2, "Label2");
		label2.BackColor = Color.FromArgb(58, 57, 58);
		label2.ForeColor = SystemColors.Control;
		label2.Name = "Label2";
		resources.ApplyResources(label1, "Label1");
		label1.BackColor = Color.FromArgb(30, 29, 30);
		label1.ForeColor = SystemColors.Control;
		label1.Name = "Label1";
		resources.ApplyResources(label5, "Label5");
		label5.BackColor = Color.FromArgb(30, 29, 30);
		label5.ForeColor = SystemColors.Control;
		label5.Name = "Label5";
		resources.ApplyResources(label6, "Label6");
		label6.BackColor = Color.FromArgb(58, 57, 58);
		label6.ForeColor = SystemColors.Control;
		label6.Name = "Label6";
		resources.ApplyResources(label9, "Label9");
		label9.BackColor = Color.FromArgb(58, 57, 58);
		label9.ForeColor = SystemColors.Control;
		label9.Name = "Label9";
		resources.ApplyResources(moji105, "_moji105");
		moji105.ForeColor = SystemColors.Control;
		moji105.Name = "_moji105";
		resources.ApplyResources(moji023, "_moji023");
		moji023.ForeColor = SystemColors.Control;
		moji023.Name = "_moji023";
		resources.ApplyResources(moji024, "_moji024");
		moji024.ForeColor = SystemColors.Control;
		moji024.Name = "_moji024";
		resources.ApplyResources(moji106, "_moji106");
		moji106.ForeColor = SystemColors.Control;
		moji106.Name = "_moji106";
		resources.ApplyResources(label8, "Label8");
		label8.BackColor = Color.FromArgb(30, 29, 30);
		label8.ForeColor = SystemColors.Control;
		label8.Name = "Label8";
		resources.ApplyResources(label3, "Label3");
		label3.BackColor = Color.FromArgb(30, 29, 30);
		label3.ForeColor = SystemColors.Control;
		label3.Name = "Label3";
		resources.ApplyResources(btncalib_capture, "btncalib_capture");
		btncalib_capture.BackColor = Color.FromArgb(43, 44, 47);
		btncalib_capture.ForeColor = Color.WhiteSmoke;
		btncalib_capture.Name = "btncalib_capture";
		btncalib_capture.UseVisualStyleBackColor = false;
		btncalib_capture.Click += btncalib_capture_Click;
		resources.ApplyResources(btncalib_check, "btncalib_check");
		btncalib_check.BackColor = Color.FromArgb(43, 44, 47);
		btncalib_check.ForeColor = Color.WhiteSmoke;
		btncalib_check.Name = "btncalib_check";
		btncalib_check.UseVisualStyleBackColor = false;
		btncalib_check.Click += btncalib_check_Click;
		resources.ApplyResources(piccalib_template, "piccalib_template");
		piccalib_template.BackColor = Color.FromArgb(30, 30, 30);
		piccalib_template.Name = "piccalib_template";
		piccalib_template.TabStop = false;
		resources.ApplyResources(chkcalib_preview, "chkcalib_preview");
		chkcalib_preview.BackColor = Color.FromArgb(30, 29, 30);
		chkcalib_preview.ForeColor = SystemColors.Control;
		chkcalib_preview.Name = "chkcalib_preview";
		chkcalib_preview.UseVisualStyleBackColor = false;
		chkcalib_preview.CheckedChanged += chkcalib_preview_CheckedChanged;
		resources.ApplyResources(btncalib_break, "btncalib_break");
		btncalib_break.BackColor = Color.FromArgb(43, 44, 47);
		btncalib_break.ForeColor = Color.WhiteSmoke;
		btncalib_break.Name = "btncalib_break";
		btncalib_break.UseVisualStyleBackColor = false;
		btncalib_break.Click += btncalib_break_Click;
		resources.ApplyResources(lblcalib_completed, "lblcalib_completed");
		lblcalib_completed.BackColor = Color.FromArgb(58, 57, 58);
		lblcalib_completed.ForeColor = SystemColors.Control;
		lblcalib_completed.Name = "lblcalib_completed";
		resources.ApplyResources(lblcalib_maxsimilarity, "lblcalib_maxsimilarity");
		lblcalib_maxsimilarity.BackColor = Color.FromArgb(58, 57, 58);
		lblcalib_maxsimilarity.ForeColor = SystemColors.Control;
		lblcalib_maxsimilarity.Name = "lblcalib_maxsimilarity";
		resources.ApplyResources(piccalib_preview, "piccalib_preview");
		piccalib_preview.BackColor = Color.FromArgb(30, 30, 30);
		piccalib_preview.Name = "piccalib_preview";
		piccalib_preview.TabStop = false;
		resources.ApplyResources(pnl_calib01, "pnl_calib01");
		pnl_calib01.BackColor = Color.FromArgb(58, 57, 58);
		pnl_calib01.Controls.Add(label10);
		pnl_calib01.Controls.Add(numcalib_range);
		pnl_calib01.Controls.Add(btncalib_break);
		pnl_calib01.Controls.Add(moji009);
		pnl_calib01.Controls.Add(label4);
		pnl_calib01.Controls.Add(lblcalib_completed);
		pnl_calib01.Controls.Add(btncalib_check);
		pnl_calib01.Controls.Add(label2);
		pnl_calib01.Controls.Add(cmbcalib_target);
		pnl_calib01.Controls.Add(lblcalib_maxsimilarity);
		pnl_calib01.Controls.Add(label1);
		pnl_calib01.Controls.Add(label5);
		pnl_calib01.Controls.Add(label6);
		pnl_calib01.Controls.Add(label9);
		pnl_calib01.Controls.Add(txtcalib_crop_posy);
		pnl_calib01.Controls.Add(moji105);
		pnl_calib01.Controls.Add(txtcalib_crop_posx);
		pnl_calib01.Controls.Add(txtcalib_crop_sizey);
		pnl_calib01.Controls.Add(moji023);
		pnl_calib01.Controls.Add(moji024);
		pnl_calib01.Controls.Add(txtcalib_crop_sizex);
		pnl_calib01.Controls.Add(moji106);
		pnl_calib01.Name = "pnl_calib01";
		pnl_calib01.Paint += pnl_calib01_Paint;
		resources.ApplyResources(numcalib_range, "numcalib_range");
		numcalib_range.BackColor = Color.FromArgb(40, 39, 40);
		numcalib_range.BorderStyle = BorderStyle.FixedSingle;
		numcalib_range.ForeColor = SystemColors.Control;
		numcalib_range.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
		numcalib_range.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		numcalib_range.Name = "numcalib_range";
		numcalib_range.Value = new decimal(new int[] { 5, 0, 0, 0 });
		resources.ApplyResources(cmbcalib_target, "cmbcalib_target");
		cmbcalib_target.BackColor = Color.FromArgb(30, 30, 30);
		cmbcalib_target.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbcalib_target.DropDownWidth = 202;
		cmbcalib_target.ForeColor = SystemColors.Control;
		cmbcalib_target.FormattingEnabled = true;
		cmbcalib_target.Name = "cmbcalib_target";
		cmbcalib_target.SelectedIndexChanged += cmbcalib_target_SelectedIndexChanged;
		resources.ApplyResources(txtcalib_crop_posy, "txtcalib_crop_posy");
		txtcalib_crop_posy.BackColor = Color.FromArgb(30, 30, 30);
		txtcalib_crop_posy.BorderStyle = BorderStyle.FixedSingle;
		txtcalib_crop_posy.ForeColor = SystemColors.Control;
		txtcalib_crop_posy.Name = "txtcalib_crop_posy";
		txtcalib_crop_posy.ReadOnly = true;
		resources.ApplyResources(txtcalib_crop_posx, "txtcalib_crop_posx");
		txtcalib_crop_posx.BackColor = Color.FromArgb(30, 30, 30);
		txtcalib_crop_posx.BorderStyle = BorderStyle.FixedSingle;
		txtcalib_crop_posx.ForeColor = SystemColors.Control;
		txtcalib_crop_posx.Name = "txtcalib_crop_posx";
		txtcalib_crop_posx.ReadOnly = true;
		resources.ApplyResources(txtcalib_crop_sizey, "txtcalib_crop_sizey");
		txtcalib_crop_sizey.BackColor = Color.FromArgb(30, 30, 30);
		txtcalib_crop_sizey.BorderStyle = BorderStyle.FixedSingle;
		txtcalib_crop_sizey.ForeColor = SystemColors.Control;
		txtcalib_crop_sizey.Name = "txtcalib_crop_sizey";
		txtcalib_crop_sizey.ReadOnly = true;
		resources.ApplyResources(txtcalib_crop_sizex, "txtcalib_crop_sizex");
		txtcalib_crop_sizex.BackColor = Color.FromArgb(30, 30, 30);
		txtcalib_crop_sizex.BorderStyle = BorderStyle.FixedSingle;
		txtcalib_crop_sizex.ForeColor = SystemColors.Control;
		txtcalib_crop_sizex.Name = "txtcalib_crop_sizex";
		txtcalib_crop_sizex.ReadOnly = true;
		resources.ApplyResources(piccalib_check, "piccalib_check");
		piccalib_check.BackColor = Color.FromArgb(30, 30, 30);
		piccalib_check.Name = "piccalib_check";
		piccalib_check.TabStop = false;
		resources.ApplyResources(piccalib_captured, "piccalib_captured");
		piccalib_captured.BackColor = Color.FromArgb(30, 30, 30);
		piccalib_captured.Name = "piccalib_captured";
		piccalib_captured.TabStop = false;
		resources.ApplyResources(btnsetting_cancel, "btnsetting_cancel");
		btnsetting_cancel.BackColor = Color.FromArgb(43, 44, 47);
		btnsetting_cancel.ForeColor = Color.WhiteSmoke;
		btnsetting_cancel.Name = "btnsetting_cancel";
		btnsetting_cancel.UseVisualStyleBackColor = false;
		btnsetting_cancel.Click += btnsetting_cancel_Click;
		resources.ApplyResources(btnsetting_ok, "btnsetting_ok");
		btnsetting_ok.BackColor = Color.FromArgb(43, 44, 47);
		btnsetting_ok.ForeColor = Color.WhiteSmoke;
		btnsetting_ok.Name = "btnsetting_ok";
		btnsetting_ok.UseVisualStyleBackColor = false;
		btnsetting_ok.Click += btnsetting_ok_Click;
		timcalib_preview.Interval = 1;
		timcalib_preview.Tick += timcalib_preview_Tick;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Dpi;
		BackColor = Color.FromArgb(53, 52, 53);
		Controls.Add(btncalib_capture);
		Controls.Add(piccalib_template);
		Controls.Add(label7);
		Controls.Add(chkcalib_preview);
		Controls.Add(piccalib_preview);
		Controls.Add(pnl_calib01);
		Controls.Add(piccalib_check);
		Controls.Add(piccalib_captured);
		Controls.Add(label8);
		Controls.Add(label3);
		Controls.Add(btnsetting_cancel);
		Controls.Add(btnsetting_ok);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "CalibrationForm";
		FormClosing += CalibrationForm_FormClosing;
		Load += CalibrationForm_Load;
		Shown += CalibrationForm_Shown;
		((ISupportInitialize)piccalib_template).EndInit();
		((ISupportInitialize)piccalib_preview).EndInit();
		pnl_calib01.ResumeLayout(false);
		pnl_calib01.PerformLayout();
		((ISupportInitialize)numcalib_range).EndInit();
		((ISupportInitialize)piccalib_check).EndInit();
		((ISupportInitialize)piccalib_captured).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
