using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using SharpDX.Direct3D11;
using Windows.Graphics.Capture;
using Windows.Graphics.DirectX;
using Windows.Graphics.DirectX.Direct3D11;
using FenmeDex.WindowForm;
using Message = FenmeDex.Resources.Message;

namespace FenmeDex
{
    /// <summary>
    /// 監視: キャプチャした映像をテンプレート画像と照合し、ストップウォッチ・スプリット表・メモ・詳細の各ウィンドウを動かす
    /// </summary>
    public partial class MainWindow
    {
        //----監視の状態
        /// <summary>監視中のセグメント (1から。0はリセット行)</summary>
        internal int lap_order = 1;
        /// <summary>類似度 (%)。添字0はリセット行、1..Sync_eachcount[lap_order]は監視中のセグメントの行</summary>
        internal double[] Result_nowval_split = { 0.0 };
        internal double[] Result_minval_split = { 9.999999999E+09 };
        internal double[] Result_maxval_split = { -9.999999999E+09 };
        /// <summary>1 = しきい値に達した (添字はResult_*_splitと同じ)</summary>
        internal int[] Array_matching = new int[1];
        /// <summary>ローディング判定の類似度 (%)。添字k (1..30) はDG_loadingの行k-1 (picture/loading{k}.png)</summary>
        internal double[] Result_nowval_loading = new double[31];
        internal double[] Result_minval_loading = new double[31];
        internal double[] Result_maxval_loading = new double[31];
        /// <summary>0: まだ、1: 一致中 (Positive)、2: 一致しなくなった (Negative)</summary>
        internal int[] Status_loading = new int[31];
        /// <summary>一致している間だけ進むタイマー</summary>
        internal Stopwatch[] Stopwatch_loading = Enumerable.Range(0, 31).Select(i => new Stopwatch()).ToArray();
        internal bool Trigger_Monitor_split;
        internal bool Trigger_Monitor_reset;
        internal bool Trigger_Monitor_loading;
        /// <summary>計測 (RTA) の時間</summary>
        internal Stopwatch sw_RTAwatch = new Stopwatch();

        internal StopwatchForm _Stopwatch_window = new StopwatchForm();
        internal StopwatchTableForm _Stopwatch_Table = new StopwatchTableForm();
        internal MonitorDetailForm _MonitorDetailForm = new MonitorDetailForm();
        internal TextForm _TextForm = new TextForm();

        private System.Windows.Forms.Timer timmonitor;
        private Mat[] Monitor_template_split = new Mat[0];
        private readonly Mat[] Monitor_template_loading = new Mat[31];
        private VideoCapture Monitor_capturecv;
        /// <summary>前のフレームでリセット行が一致していたか (一致し始めたときだけリセットする)</summary>
        private bool Monitor_reset_matched;

        private void mnumonitor_start_Click(object sender, EventArgs e)
        {
            Monitor_Start();
        }

        private void mnumonitor_stop_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        private void mnumonitor_stopwatch_Click(object sender, EventArgs e)
        {
            //ストップウォッチを先に開く (スプリット表のLoadがストップウォッチの大きさを変える)
            _Stopwatch_window = ShowOwned(_Stopwatch_window);
            _Stopwatch_Table = ShowOwned(_Stopwatch_Table);
            _Stopwatch_window.stopwatch_reloadnext();
        }

        private void mnumonitor_detail_Click(object sender, EventArgs e)
        {
            _MonitorDetailForm = ShowOwned(_MonitorDetailForm);
        }

        private void mnumonitor_text_Click(object sender, EventArgs e)
        {
            _TextForm = ShowOwned(_TextForm);
            Monitor_ShowText();
        }

        /// <summary>
        /// 終了時は監視を止め、スプリット表 (とストップウォッチ)・メモのウィンドウを先に閉じて、位置とスプリット表を保存させる
        /// (Windowsでは親と一緒に閉じるが、Monoでは親を閉じても閉じない)
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Monitor_Stop();
            _Stopwatch_Table.Close();
            _Stopwatch_window.Close();
            _TextForm.Close();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// メイン画面を親にしてウィンドウを開く。閉じられたウィンドウは作り直す
        /// </summary>
        private T ShowOwned<T>(T form) where T : Form, new()
        {
            if (form == null || form.IsDisposed)
            {
                form = new T();
            }
            if (!form.Visible)
            {
                form.Show(this);
            }
            return form;
        }

        /// <summary>
        /// 監視を始める: テンプレート画像を読み込み、映像の入力を開き、フレームごとの照合を始める
        /// </summary>
        internal void Monitor_Start()
        {
            if (!Check_Template_Table())
            {
                MessageBox.Show(Message.msg115, ASHglo.AppTitle);
                return;
            }
            Monitor_Stop();
            Monitor_LoadTemplates();
            for (int k = 1; k <= DG_loading.Rows.Count; k++)
            {
                Status_loading[k] = 0;
                Stopwatch_loading[k].Reset();
            }
            if (!Monitor_Connect())
            {
                return;
            }
            Result_nowval_split = new double[DGtable.Rows.Count];
            Result_minval_split = new double[DGtable.Rows.Count];
            Result_maxval_split = new double[DGtable.Rows.Count];
            Array_matching = new int[DGtable.Rows.Count];
            Reset_Result(Result_nowval_split, Result_minval_split, Result_maxval_split, 0);
            Reset_Result(Result_nowval_loading, Result_minval_loading, Result_maxval_loading, 0);
            lap_order = 1;
            Monitor_reset_matched = false;
            Trigger_Monitor_split = true;
            Trigger_Monitor_reset = true;
            Trigger_Monitor_loading = Monitor_template_loading.Any(template => template != null);
            Monitor_SegmentChanged();
            if (_MonitorDetailForm.Visible)
            {
                _MonitorDetailForm.ReloadComment_Thr_Loading();
            }
            if (timmonitor == null)
            {
                timmonitor = new System.Windows.Forms.Timer(components);
                timmonitor.Tick += new EventHandler(timmonitor_Tick);
            }
            double fps = ASHData_Virtual_Fps;
            if (ASHData_Screen_IsUseScreen && ASHData_Screen_IsWGC)
            {
                //WGCは画面のリフレッシュレートをFps_WGCで割ったFPS (設定画面の表示と同じ計算)
                fps = Math.Floor((double)(10 * WinApi.GetRefreshRate()) / ASHData_General_Fps_WGC) / 10;
            }
            timmonitor.Interval = Math.Max(1, (int)(1000 / fps));
            timmonitor.Start();
            mnumonitor_start.Enabled = false;
            mnumonitor_stop.Enabled = true;
            if (ASHData_ClearChecker_IsUse)
            {
                Checker_Open();
            }
            WriteNormalLog("[Monitor]監視を開始しました。");
        }

        /// <summary>
        /// テンプレート画像 (picture/reset.png, 行番号.png, 有効なローディング判定の loading{k}.png) を読み込む
        /// </summary>
        internal void Monitor_LoadTemplates()
        {
            Monitor_template_split = Enumerable.Range(0, DGtable.Rows.Count).Select(i => Cv2.ImRead(currenty_displayed_data_parentpass + (i == 0 ? "/picture/reset.png" : "/picture/" + i + ".png"), ImreadModes.AnyColor)).ToArray();
            for (int k = 1; k <= DG_loading.Rows.Count; k++)
            {
                Monitor_template_loading[k] = Convert.ToInt32(DG_loading[Tloading_enable.Index, k - 1].Value) == 1 ? Cv2.ImRead(currenty_displayed_data_parentpass + "/picture/loading" + k + ".png", ImreadModes.AnyColor) : null;
            }
        }

        /// <summary>
        /// 監視を止め、映像の入力を閉じる
        /// </summary>
        internal void Monitor_Stop()
        {
            timmonitor?.Stop();
            Trigger_Monitor_split = false;
            Trigger_Monitor_reset = false;
            Trigger_Monitor_loading = false;
            Monitor_capturecv?.Dispose();
            Monitor_capturecv = null;
            WGC_Stop();
            mnumonitor_start.Enabled = true;
            mnumonitor_stop.Enabled = false;
        }

        /// <summary>
        /// 映像の入力を開く: 画面キャプチャ (WGCはここでセッションを始める) か、キャプチャデバイス
        /// </summary>
        private bool Monitor_Connect()
        {
            if (ASHData_Screen_IsUseScreen)
            {
                if (ASHData_Screen_IsWGC)
                {
                    try
                    {
                        WGC_Start();
                    }
                    catch (Exception ex)
                    {
                        WGC_Stop();
                        WriteErrorLog("WGC Error." + ex.Message + "\r\n" + ex.StackTrace);
                        MessageBox.Show(Message.msg280, ASHglo.AppTitle);
                        return false;
                    }
                }
                return true;
            }
            Monitor_capturecv = VideoCapture.FromCamera(ASHSubData_Virtual_DeviceNum);
            Monitor_capturecv.FrameWidth = Main_Vin_SizeX;
            Monitor_capturecv.FrameHeight = Main_Vin_SizeY;
            Monitor_capturecv.Fps = ASHData_Virtual_Fps;
            if (Monitor_capturecv.IsOpened())
            {
                return true;
            }
            Monitor_Stop();
            MessageBox.Show(Message.msg278, ASHglo.AppTitle);
            return false;
        }

        private void timmonitor_Tick(object sender, EventArgs e)
        {
            try
            {
                using (Mat frame = Monitor_Getframe())
                {
                    if (frame != null)
                    {
                        Monitor_Frame(frame);
                    }
                }
            }
            catch (Exception ex)
            {
                lbltitlebar.Text = "Error! Please see Help -> Information.";
                WriteErrorLog("Monitoring Error." + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 1フレームを取る (CalibrationForm.Getframe と同じ取り方): キャプチャデバイスの映像 (切り抜きは設定があるとき)、
        /// または画面 (BitBlt / PrintWindow / WGC) を切り抜き、出力解像度に縮小する。フレームがなければnull
        /// </summary>
        private Mat Monitor_Getframe()
        {
            bool screen = ASHData_Screen_IsUseScreen;
            using (Mat src = !screen ? new Mat() : ASHData_Screen_IsWGC ? WGC_Getframe() : Screen_Getframe())
            {
                if (src == null || (!screen && !Monitor_capturecv.Read(src)) || src.Empty())
                {
                    return null;
                }
                Rect crop = screen ? new Rect(ASHData_Screen_Crop_PosX, ASHData_Screen_Crop_PosY, ASHData_Screen_Crop_SizeX, ASHData_Screen_Crop_SizeY)
                    : ASHData_Virtual_IsCrop ? new Rect(ASHData_Virtual_Crop_PosX, ASHData_Virtual_Crop_PosY, ASHData_Virtual_Crop_SizeX, ASHData_Virtual_Crop_SizeY)
                    : new Rect(0, 0, src.Width, src.Height);
                using (Mat cropped = new Mat(src, crop))
                {
                    Mat frame = new Mat();
                    Cv2.Resize(cropped, frame, screen ? new OpenCvSharp.Size(Main_Sout_SizeX, Main_Sout_SizeY) : new OpenCvSharp.Size(Main_Vout_SizeX, Main_Vout_SizeY), 0.0, 0.0, Main_resize_method);
                    return frame;
                }
            }
        }

        /// <summary>
        /// lblcv_screencap_hwnd のウィンドウ (0はデスクトップ) を入力の大きさで取る: BitBlt、または PrintWindow (BitBlt_IsCaptureHA)
        /// </summary>
        private Mat Screen_Getframe()
        {
            IntPtr hwnd = (IntPtr)Convert.ToInt32(lblcv_screencap_hwnd.Text);
            int sizex = Convert.ToInt32(txtscreencap_input_sizex.Text);
            int sizey = Convert.ToInt32(txtscreencap_input_sizey.Text);
            IntPtr hSDC = WinApi.GetDC(hwnd);
            IntPtr hMemoryDC = WinApi.CreateCompatibleDC(hSDC);
            IntPtr hBitmap = WinApi.CreateCompatibleBitmap(hSDC, sizex, sizey);
            IntPtr hBitmapOld = WinApi.SelectObject(hMemoryDC, hBitmap);
            if (ASHData_Screen_BitBlt_IsCaptureHA)
            {
                WinApi.PrintWindow(hwnd, hMemoryDC, 2u);
            }
            else
            {
                WinApi.BitBlt(hMemoryDC, 0, 0, sizex, sizey, hSDC, 0, 0, CopyPixelOperation.SourceCopy);
            }
            hBitmap = WinApi.SelectObject(hMemoryDC, hBitmapOld);
            try
            {
                using (Image image = Image.FromHbitmap(hBitmap))
                {
                    return ((Bitmap)image).ToMat();
                }
            }
            finally
            {
                WinApi.DeleteDC(hMemoryDC);
                WinApi.ReleaseDC(hwnd, hSDC);
                WinApi.DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// 1フレームを照合する: リセット行 (常に)、監視中のセグメントの各行、有効なローディング判定。
        /// セグメントの通過は、andor が1なら全行、0ならいずれかの行がしきい値に達したとき
        /// </summary>
        internal void Monitor_Frame(Mat frame)
        {
            bool reset = Match_Split(frame, 0, 0);
            Array_matching[0] = reset ? 1 : 0;
            int first = Sync_initialnumber[lap_order];
            int count = ASHData_ClearChecker_IsUse ? 0 : Sync_eachcount[lap_order];
            if (ASHData_ClearChecker_IsUse)
            {
                Checker_Frame(frame);
            }
            for (int k = 1; k <= count; k++)
            {
                Array_matching[k] = Match_Split(frame, first + k - 1, k) ? 1 : 0;
            }
            int matched = Array_matching.Skip(1).Take(count).Sum();
            bool passed = count > 0 && (Convert.ToInt32(DGtable[Tnormal_andor.Index, first].Value) == 1 ? matched == count : matched > 0);

            for (int k = 1; k <= DG_loading.Rows.Count; k++)
            {
                if (Monitor_template_loading[k] == null)
                {
                    continue;
                }
                if (Match_Loading(frame, k))
                {
                    Status_loading[k] = 1;
                    Stopwatch_loading[k].Start();
                }
                else if (Status_loading[k] == 1)
                {
                    Status_loading[k] = 2;
                    Stopwatch_loading[k].Stop();
                }
            }

            if (_MonitorDetailForm.Visible)
            {
                _MonitorDetailForm.ReloadResult();
            }
            if (ASHData_General_IsHighAccuracy && _Stopwatch_window.Visible)
            {
                _Stopwatch_window.Refresh_Stopwatch();
            }

            if (reset && !Monitor_reset_matched)
            {
                Monitor_Reset();
            }
            else if (passed)
            {
                Monitor_Passed(first, count);
            }
            Monitor_reset_matched = reset;
        }

        /// <summary>
        /// 行の範囲 (x, y, w, h) でフレームとテンプレートを Cv2.MatchTemplate (CCoeffNormed) で照合し、
        /// 類似度 (%) を now[k] に、最小・最大を min[k]・max[k] に入れる。しきい値 (c[4]) に達したらTrue
        /// </summary>
        private static bool Matching(Mat frame, Mat template, DataGridView dg, int row, int k, double[] now, double[] min, double[] max, params DataGridViewColumn[] c)
        {
            int[] v = c.Take(4).Select(col => Convert.ToInt32(dg[col.Index, row].Value)).ToArray();
            Rect rect = new Rect(v[0], v[1], v[2], v[3]);
            using (Mat src = new Mat(frame, rect))
            using (Mat tpl = new Mat(template, rect))
            using (Mat result = new Mat())
            {
                Cv2.MatchTemplate(src, tpl, result, TemplateMatchModes.CCoeffNormed);
                Cv2.MinMaxLoc(result, out double minval, out double maxval);
                now[k] = Math.Round(100.0 * maxval, 2, MidpointRounding.AwayFromZero);
            }
            min[k] = Math.Min(min[k], now[k]);
            max[k] = Math.Max(max[k], now[k]);
            return now[k] >= Convert.ToDouble(dg[c[4].Index, row].Value);
        }

        /// <summary>
        /// 類似度の結果を初期値にする (添字 from 以降)
        /// </summary>
        private static void Reset_Result(double[] now, double[] min, double[] max, int from)
        {
            for (int i = from; i < now.Length; i++)
            {
                now[i] = 0.0;
                min[i] = 9.999999999E+09;
                max[i] = -9.999999999E+09;
            }
        }

        /// <summary>
        /// セグメントを通過した: 次のセグメントへ進み、_start_ の行なら計測開始、_stop_ の行なら最後のスプリットと計測停止、
        /// key が0の行ならスプリット
        /// </summary>
        private void Monitor_Passed(int first, int count)
        {
            var rows = Enumerable.Range(first, count);
            bool start = rows.Any(r => Convert.ToString(DGtable[Tnormal_comment1.Index, r].Value).Contains("_start_"));
            bool stop = rows.Any(r => Convert.ToString(DGtable[Tnormal_comment1.Index, r].Value).Contains("_stop_"));
            bool split = rows.Any(r => Convert.ToInt32(DGtable[Tnormal_key.Index, r].Value) == 0);
            lap_order++;
            Monitor_SegmentChanged();
            Video_Seek(first);
            if (start)
            {
                sw_RTAwatch.Restart();
                Video_Start();
                if (_Stopwatch_window.Visible)
                {
                    _Stopwatch_window.stopwatch_start();
                }
                return;
            }
            if ((stop || split) && _Stopwatch_window.Visible)
            {
                _Stopwatch_window.stopwatch_split();
            }
            if (stop)
            {
                sw_RTAwatch.Stop();
                if (_Stopwatch_window.Visible)
                {
                    _Stopwatch_window.stopwatch_stop();
                }
            }
        }

        /// <summary>
        /// リセット行が一致した: 計測とストップウォッチを戻し、最初のセグメントから監視し直す
        /// </summary>
        private void Monitor_Reset()
        {
            sw_RTAwatch.Reset();
            lap_order = 1;
            Reset_Result(Result_nowval_loading, Result_minval_loading, Result_maxval_loading, 1);
            Monitor_SegmentChanged();
            Video_Stop();
            if (_Stopwatch_window.Visible)
            {
                _Stopwatch_window.stopwatch_reset();
            }
        }

        /// <summary>
        /// 監視するセグメントが変わった: そのセグメントの結果を初期化し、メモと詳細ウィンドウを更新する
        /// </summary>
        private void Monitor_SegmentChanged()
        {
            Reset_Result(Result_nowval_split, Result_minval_split, Result_maxval_split, 1);
            Array.Clear(Array_matching, 1, Array_matching.Length - 1);
            Monitor_ShowText();
            if (_MonitorDetailForm.Visible)
            {
                _MonitorDetailForm.ReloadNo_Comment_Thr_PN_And_Split();
            }
        }

        /// <summary>
        /// メモのウィンドウに監視中のセグメントのメモ (text/行番号.rtf、リセット行はreset.rtf) を表示する
        /// </summary>
        private void Monitor_ShowText()
        {
            if (_TextForm.Visible)
            {
                int row = Sync_initialnumber[lap_order];
                _TextForm.rtxt1.LoadFile(currenty_displayed_data_parentpass + (row == 0 ? "/text/reset.rtf" : "/text/" + row + ".rtf"), RichTextBoxStreamType.RichText);
            }
        }

        //----WGC (Windows Graphics Capture)
        private SharpDX.Direct3D11.Device wgc_device;
        private Direct3D11CaptureFramePool wgc_framepool;
        private GraphicsCaptureSession wgc_session;
        private readonly Mat frame_wgc = new Mat();

        [DllImport("d3d11.dll", ExactSpelling = true)]
        private static extern uint CreateDirect3D11DeviceFromDXGIDevice(IntPtr dxgiDevice, out IntPtr graphicsDevice);

        [ComImport]
        [Guid("3628E81B-3CAC-4C60-B7F4-23CE0E0C3356")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IGraphicsCaptureItemInterop
        {
            IntPtr CreateForWindow([In] IntPtr hWnd, ref Guid iid);
        }

        [ComImport]
        [Guid("A9B3D012-3DF2-4EE3-B8D1-8695F457D3C1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IDirect3DDxgiInterfaceAccess
        {
            IntPtr GetInterface([In] ref Guid iid);
        }

        /// <summary>
        /// lblcv_screencap_hwnd のウィンドウのキャプチャセッションを始める
        /// </summary>
        private void WGC_Start()
        {
            wgc_device = new SharpDX.Direct3D11.Device(SharpDX.Direct3D.DriverType.Hardware, DeviceCreationFlags.BgraSupport);
            var interop = (IGraphicsCaptureItemInterop)WindowsRuntimeMarshal.GetActivationFactory(typeof(GraphicsCaptureItem));
            Guid iid = typeof(GraphicsCaptureItem).GetInterface("IGraphicsCaptureItem").GUID;
            IntPtr itemPointer = interop.CreateForWindow((IntPtr)Convert.ToInt32(lblcv_screencap_hwnd.Text), ref iid);
            var item = (GraphicsCaptureItem)Marshal.GetObjectForIUnknown(itemPointer);
            Marshal.Release(itemPointer);
            Marshal.ThrowExceptionForHR((int)CreateDirect3D11DeviceFromDXGIDevice(wgc_device.NativePointer, out IntPtr graphicsDevice));
            var device = (IDirect3DDevice)Marshal.GetObjectForIUnknown(graphicsDevice);
            Marshal.Release(graphicsDevice);
            wgc_framepool = Direct3D11CaptureFramePool.Create(device, DirectXPixelFormat.B8G8R8A8UIntNormalized, 2, item.Size);
            wgc_session = wgc_framepool.CreateCaptureSession(item);
            wgc_session.IsCursorCaptureEnabled = false;
            wgc_session.StartCapture();
        }

        /// <summary>
        /// 届いたフレームがあれば frame_wgc (BGR) に写し、その写しを返す
        /// </summary>
        private Mat WGC_Getframe()
        {
            using (Direct3D11CaptureFrame capture = wgc_framepool.TryGetNextFrame())
            {
                if (capture != null)
                {
                    Guid iid = new Guid("6f15aaf2-d208-4e89-9ab4-489535d34f9c");
                    using (var texture = new Texture2D(((IDirect3DDxgiInterfaceAccess)capture.Surface).GetInterface(ref iid)))
                    {
                        Texture2DDescription description = texture.Description;
                        description.BindFlags = BindFlags.None;
                        description.CpuAccessFlags = CpuAccessFlags.Read;
                        description.OptionFlags = ResourceOptionFlags.None;
                        description.Usage = ResourceUsage.Staging;
                        using (var staging = new Texture2D(wgc_device, description))
                        {
                            wgc_device.ImmediateContext.CopyResource(texture, staging);
                            SharpDX.DataBox data = wgc_device.ImmediateContext.MapSubresource(staging, 0, MapMode.Read, SharpDX.Direct3D11.MapFlags.None);
                            using (Mat bgra = Mat.FromPixelData(description.Height, description.Width, MatType.CV_8UC4, data.DataPointer, data.RowPitch))
                            {
                                Cv2.CvtColor(bgra, frame_wgc, ColorConversionCodes.BGRA2BGR);
                            }
                            wgc_device.ImmediateContext.UnmapSubresource(staging, 0);
                        }
                    }
                }
            }
            return frame_wgc.Clone();
        }

        private void WGC_Stop()
        {
            wgc_session?.Dispose();
            wgc_framepool?.Dispose();
            wgc_device?.Dispose();
            wgc_session = null;
            wgc_framepool = null;
            wgc_device = null;
        }
    }
}
