using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenmeDex.Theme;
using FenmeDex.WindowForm;
using Timer = System.Windows.Forms.Timer;

namespace FenmeDex
{
    public partial class MainSettingForm
    {
        internal Assembly myAssembly = Assembly.GetExecutingAssembly();

        //----設定画面を開いている間の診断 (timcheckinterval)
        internal Stopwatch sw_interval = new Stopwatch();
        internal int checkinterval_count;
        /// <summary>出力1枚の画素数 (再生キャッシュのメモリ量の目安に使う)</summary>
        internal int Preview_Size;
        /// <summary>画面のリフレッシュレート (Hz)</summary>
        internal int Monitor_RefRate;

        /// <summary>GetProcessFormの追加先 (1 = before, 2 = after)</summary>
        internal int Stg_Trigger_FocusApp;

        //----画面キャプチャ
        internal int Stg_ScreenCap_window_hwnd;
        internal int Stg_Sout_PosX;
        internal int Stg_Sout_PosY;
        internal int Stg_Sout_SizeX;
        internal int Stg_Sout_SizeY;

        //----仮想キャプチャ
        internal int Stg_Vin_SizeX;
        internal int Stg_Vin_SizeY;
        internal int Stg_Vout_PosX;
        internal int Stg_Vout_PosY;
        internal int Stg_Vout_SizeX;
        internal int Stg_Vout_SizeY;
        internal OpenCvSharp.VideoCapture Stg_Virtual_capturecv;

        public MainSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MainWindowの設定値を画面に読み込む
        /// </summary>
        private void MainSettingForm_Load(object sender, EventArgs e)
        {
            MainWindow main = (MainWindow)Owner;
            string[] fonts = new InstalledFontCollection().Families.Select(f => f.Name).ToArray();
            cmbstopwatch_fontname.Items.AddRange(fonts);
            cmbtext_fontname.Items.AddRange(fonts);

            cmbstopwatch_fontname.Text = main.ASHData_Stopwatch_FontName;
            numstopwatch_fontsize.Value = (decimal)main.ASHData_Stopwatch_FontSize;
            cmbstopwatch_format.SelectedIndex = main.ASHData_Stopwatch_FormatIndex;
            numstopwatch_startat.Value = (decimal)main.ASHData_Stopwatch_StartAt;
            chktable_comment.Checked = main.ASHData_Table_IsVisible_Comment;
            chktable_segmenttime.Checked = main.ASHData_Table_IsVisible_SegmentTime;
            chktable_splittime.Checked = main.ASHData_Table_IsVisible_SplitTime;
            chktable_vs_pb.Checked = main.ASHData_Table_IsVisible_VS_PB;
            chktable_delta_pb.Checked = main.ASHData_Table_IsVisible_Delta_PB;
            chktable_vs_best.Checked = main.ASHData_Table_IsVisible_VS_Best;
            chktable_delta_best.Checked = main.ASHData_Table_IsVisible_Delta_Best;
            chktable_bestsplittime.Checked = main.ASHData_Table_IsVisible_BestSplitTime;
            chktable_splittime_pb.Checked = main.ASHData_Table_IsVisible_SplitTime_PB;
            chktable_segmenttime_pb.Checked = main.ASHData_Table_IsVisible_SegmentTime_PB;
            chktable_splittime_best.Checked = main.ASHData_Table_IsVisible_SplitTime_Best;
            chktable_segmenttime_best.Checked = main.ASHData_Table_IsVisible_SegmentTime_Best;

            numtext_sizex.Value = main.ASHData_Text_SizeX;
            numtext_sizey.Value = main.ASHData_Text_SizeY;
            pnltext_bgcolor.BackColor = Color.FromArgb(main.ASHData_Text_BackColor_R, main.ASHData_Text_BackColor_G, main.ASHData_Text_BackColor_B);
            cmbtext_fontname.Text = main.ASHData_Text_FontName;
            numtext_fontsize.Value = (decimal)main.ASHData_Text_FontSize;
            pnltext_forecolor.BackColor = Color.FromArgb(main.ASHData_Text_ForeColor_R, main.ASHData_Text_ForeColor_G, main.ASHData_Text_ForeColor_B);

            txtvideo_pass_normal.Text = main.ASHData_Video_Pass_Normal;
            txtvideo_pass_seek.Text = main.ASHData_Video_Pass_Seek;
            numvideo_sizex.Value = main.ASHData_Video_VideoSizeX;
            numvideo_sizey.Value = main.ASHData_Video_VideoSizeY;

            foreach (var device in DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice))
            {
                cmbvirtual_device.Items.Add(device.Name + " _______ " + device.DevicePath);
            }
            cmbvirtual_device.SelectedIndex = cmbvirtual_device.Items.IndexOf(main.ASHData_Virtual_DeviceName);
            CopyItems(main.cmbvirtual_resolution_input, cmbvirtual_resolution_input);
            CopyItems(main.cmbvirtual_resolution_output, cmbvirtual_resolution_output);
            numvirtual_fps.Value = main.ASHData_Virtual_Fps;
            chkvirtual_crop.Checked = main.ASHData_Virtual_IsCrop;
            Stg_Vout_PosX = main.ASHData_Virtual_Crop_PosX;
            Stg_Vout_PosY = main.ASHData_Virtual_Crop_PosY;
            Stg_Vout_SizeX = main.ASHData_Virtual_Crop_SizeX;
            Stg_Vout_SizeY = main.ASHData_Virtual_Crop_SizeY;
            ShowRect(txtvirtual_crop_posx, txtvirtual_crop_posy, txtvirtual_crop_sizex, txtvirtual_crop_sizey, lblvirtual_aspect, Stg_Vout_PosX, Stg_Vout_PosY, Stg_Vout_SizeX, Stg_Vout_SizeY);

            //種類と対象ウィンドウを先に (ウィンドウの大きさで入力が書き換わるため)
            chkscreencap_use.Checked = main.ASHData_Screen_IsUseScreen;
            rdoscreencap_type_wgc.Checked = main.ASHData_Screen_IsWGC;
            rdoscreencap_type_window.Checked = !main.ASHData_Screen_IsWGC && main.ASHData_Screen_IsWindow;
            rdoscreencap_type_desktop.Checked = !main.ASHData_Screen_IsWGC && !main.ASHData_Screen_IsWindow;
            cmbscreencap_window.Text = main.ASHData_Screen_Window_Title;
            Stg_ScreenCap_window_hwnd = Convert.ToInt32(main.lblcv_screencap_hwnd.Text);
            txtscreencap_input_posx.Text = main.txtscreencap_input_posx.Text;
            txtscreencap_input_posy.Text = main.txtscreencap_input_posy.Text;
            txtscreencap_input_sizex.Text = main.txtscreencap_input_sizex.Text;
            txtscreencap_input_sizey.Text = main.txtscreencap_input_sizey.Text;
            chkscreencap_follow.Checked = main.ASHData_Screen_IsFollow;
            txtscreencap_follow_posx.Text = main.ASHData_Screen_Follow_PosX.ToString();
            txtscreencap_follow_posy.Text = main.ASHData_Screen_Follow_PosY.ToString();
            chkscreencap_bitblt_captureHA.Checked = main.ASHData_Screen_BitBlt_IsCaptureHA;
            Stg_Sout_PosX = main.ASHData_Screen_Crop_PosX;
            Stg_Sout_PosY = main.ASHData_Screen_Crop_PosY;
            Stg_Sout_SizeX = main.ASHData_Screen_Crop_SizeX;
            Stg_Sout_SizeY = main.ASHData_Screen_Crop_SizeY;
            ShowRect(txtscreencap_crop_posx, txtscreencap_crop_posy, txtscreencap_crop_sizex, txtscreencap_crop_sizey, lblscreencap_aspect, Stg_Sout_PosX, Stg_Sout_PosY, Stg_Sout_SizeX, Stg_Sout_SizeY);
            CopyItems(main.cmbscreencap_viewresolution, cmbscreencap_viewresolution);

            //画面のリフレッシュレート
            Monitor_RefRate = WinApi.GetRefreshRate();
            numgeneral_fps_wgc.Value = main.ASHData_General_Fps_WGC;
            numgeneral_fps_wgc_ValueChanged(numgeneral_fps_wgc, EventArgs.Empty);

            cmbfocus_targetapp_before.Items.AddRange(main.ASHData_Focus_App_Before.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            cmbfocus_targetapp_after.Items.AddRange(main.ASHData_Focus_App_After.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            cmbfocus_targetapp_before.SelectedIndex = cmbfocus_targetapp_before.Items.Count > 0 ? 0 : -1;
            cmbfocus_targetapp_after.SelectedIndex = cmbfocus_targetapp_after.Items.Count > 0 ? 0 : -1;

            cmbother_language.SelectedItem = main.ASHBaseData_Language;
            numother_table_columnnumber.Value = main.ASHData_Other_Table_Columnnumber;
            txtother_table_delimiter.Text = main.ASHData_Other_Table_Delimiter;
            chkgeneral_highaccuracy.Checked = main.ASHData_General_IsHighAccuracy;
            chkclearchecker_use.Checked = main.ASHData_ClearChecker_IsUse;
            txtclearchecker_path.Text = main.ASHData_ClearChecker_Path;
            numother_preview_replaysize.Value = main.ASHData_Other_Preview_Replaysize;
            numgeneral_scenechange_r.Value = main.ASHData_General_Scenechange_R;
            numgeneral_scenechange_g.Value = main.ASHData_General_Scenechange_G;
            numgeneral_scenechange_b.Value = main.ASHData_General_Scenechange_B;

            Stg_Virtual_resolution_view_changing();
            Stg_ScreenCap_viewresolution_changing();
            checkinterval_count = 1;
            sw_interval.Restart();
            timcheckinterval.Start();
            btnsetting_open_stopwatch_MouseDown(btnsetting_open_stopwatch, null);
        }

        /// <summary>
        /// 設定値をMainWindowに戻し、data.ini と Base.ini に保存する
        /// </summary>
        private void MainSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainWindow main = (MainWindow)Owner;
            timcheckinterval.Stop();
            sw_interval.Stop();
            timstg_screencap_follow.Stop();
            if (Stg_Virtual_capturecv != null)
            {
                Stg_Virtual_Connect_Disconnect_camera();
            }

            main.ASHData_Stopwatch_FontName = cmbstopwatch_fontname.Text;
            main.ASHData_Stopwatch_FontSize = (double)numstopwatch_fontsize.Value;
            main.ASHData_Stopwatch_FormatIndex = cmbstopwatch_format.SelectedIndex;
            main.ASHData_Stopwatch_StartAt = (double)numstopwatch_startat.Value;
            main.ASHData_Table_IsVisible_Comment = chktable_comment.Checked;
            main.ASHData_Table_IsVisible_SegmentTime = chktable_segmenttime.Checked;
            main.ASHData_Table_IsVisible_SplitTime = chktable_splittime.Checked;
            main.ASHData_Table_IsVisible_VS_PB = chktable_vs_pb.Checked;
            main.ASHData_Table_IsVisible_Delta_PB = chktable_delta_pb.Checked;
            main.ASHData_Table_IsVisible_VS_Best = chktable_vs_best.Checked;
            main.ASHData_Table_IsVisible_Delta_Best = chktable_delta_best.Checked;
            main.ASHData_Table_IsVisible_BestSplitTime = chktable_bestsplittime.Checked;
            main.ASHData_Table_IsVisible_SplitTime_PB = chktable_splittime_pb.Checked;
            main.ASHData_Table_IsVisible_SegmentTime_PB = chktable_segmenttime_pb.Checked;
            main.ASHData_Table_IsVisible_SplitTime_Best = chktable_splittime_best.Checked;
            main.ASHData_Table_IsVisible_SegmentTime_Best = chktable_segmenttime_best.Checked;

            main.ASHData_Text_SizeX = (int)numtext_sizex.Value;
            main.ASHData_Text_SizeY = (int)numtext_sizey.Value;
            main.ASHData_Text_BackColor_R = pnltext_bgcolor.BackColor.R;
            main.ASHData_Text_BackColor_G = pnltext_bgcolor.BackColor.G;
            main.ASHData_Text_BackColor_B = pnltext_bgcolor.BackColor.B;
            main.ASHData_Text_FontName = cmbtext_fontname.Text;
            main.ASHData_Text_FontSize = (double)numtext_fontsize.Value;
            main.ASHData_Text_ForeColor_R = pnltext_forecolor.BackColor.R;
            main.ASHData_Text_ForeColor_G = pnltext_forecolor.BackColor.G;
            main.ASHData_Text_ForeColor_B = pnltext_forecolor.BackColor.B;

            main.ASHData_Video_Pass_Normal = txtvideo_pass_normal.Text;
            main.ASHData_Video_Pass_Seek = txtvideo_pass_seek.Text;
            main.ASHData_Video_VideoSizeX = (int)numvideo_sizex.Value;
            main.ASHData_Video_VideoSizeY = (int)numvideo_sizey.Value;

            main.ASHData_Virtual_DeviceName = cmbvirtual_device.SelectedIndex >= 0 ? cmbvirtual_device.Text : main.ASHData_Virtual_DeviceName;
            main.ASHSubData_Virtual_DeviceNum = Math.Max(0, cmbvirtual_device.SelectedIndex);
            CopyItems(cmbvirtual_resolution_input, main.cmbvirtual_resolution_input);
            CopyItems(cmbvirtual_resolution_output, main.cmbvirtual_resolution_output);
            main.ASHData_Virtual_Fps = (int)numvirtual_fps.Value;
            main.ASHData_Virtual_IsCrop = chkvirtual_crop.Checked;
            main.ASHData_Virtual_Crop_PosX = Convert.ToInt32(txtvirtual_crop_posx.Text);
            main.ASHData_Virtual_Crop_PosY = Convert.ToInt32(txtvirtual_crop_posy.Text);
            main.ASHData_Virtual_Crop_SizeX = Convert.ToInt32(txtvirtual_crop_sizex.Text);
            main.ASHData_Virtual_Crop_SizeY = Convert.ToInt32(txtvirtual_crop_sizey.Text);

            main.ASHData_Screen_IsUseScreen = chkscreencap_use.Checked;
            main.ASHData_Screen_IsWGC = rdoscreencap_type_wgc.Checked;
            main.ASHData_Screen_IsWindow = rdoscreencap_type_window.Checked;
            main.ASHData_Screen_Window_Title = cmbscreencap_window.Text;
            main.lblcv_screencap_hwnd.Text = Stg_ScreenCap_window_hwnd.ToString();
            main.txtscreencap_input_posx.Text = txtscreencap_input_posx.Text;
            main.txtscreencap_input_posy.Text = txtscreencap_input_posy.Text;
            main.txtscreencap_input_sizex.Text = txtscreencap_input_sizex.Text;
            main.txtscreencap_input_sizey.Text = txtscreencap_input_sizey.Text;
            main.ASHData_Screen_IsFollow = chkscreencap_follow.Checked;
            main.ASHData_Screen_Follow_PosX = Convert.ToInt32(txtscreencap_follow_posx.Text);
            main.ASHData_Screen_Follow_PosY = Convert.ToInt32(txtscreencap_follow_posy.Text);
            main.ASHData_Screen_BitBlt_IsCaptureHA = chkscreencap_bitblt_captureHA.Checked;
            main.ASHData_General_Fps_WGC = (int)numgeneral_fps_wgc.Value;
            main.ASHData_Screen_Crop_PosX = Convert.ToInt32(txtscreencap_crop_posx.Text);
            main.ASHData_Screen_Crop_PosY = Convert.ToInt32(txtscreencap_crop_posy.Text);
            main.ASHData_Screen_Crop_SizeX = Convert.ToInt32(txtscreencap_crop_sizex.Text);
            main.ASHData_Screen_Crop_SizeY = Convert.ToInt32(txtscreencap_crop_sizey.Text);
            CopyItems(cmbscreencap_viewresolution, main.cmbscreencap_viewresolution);

            //選択中のアプリを先頭にして保存する
            main.ASHData_Focus_App_Before = string.Join("|", new[] { cmbfocus_targetapp_before.Text }.Concat(cmbfocus_targetapp_before.Items.Cast<string>()).Where(a => a.Length > 0).Distinct());
            main.ASHData_Focus_App_After = string.Join("|", new[] { cmbfocus_targetapp_after.Text }.Concat(cmbfocus_targetapp_after.Items.Cast<string>()).Where(a => a.Length > 0).Distinct());

            main.ASHBaseData_Language = Convert.ToString(cmbother_language.SelectedItem);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(main.ASHBaseData_Language);
            main.ASHData_Other_Table_Columnnumber = (int)numother_table_columnnumber.Value;
            main.ASHData_Other_Table_Delimiter = txtother_table_delimiter.Text;
            main.ASHData_General_IsHighAccuracy = chkgeneral_highaccuracy.Checked;
            main.ASHData_ClearChecker_IsUse = chkclearchecker_use.Checked;
            main.ASHData_ClearChecker_Path = txtclearchecker_path.Text;
            main.ASHData_Other_Preview_Replaysize = (int)numother_preview_replaysize.Value;
            main.ASHData_General_Scenechange_R = (int)numgeneral_scenechange_r.Value;
            main.ASHData_General_Scenechange_G = (int)numgeneral_scenechange_g.Value;
            main.ASHData_General_Scenechange_B = (int)numgeneral_scenechange_b.Value;

            main.Main_Virtual_resolution_view_changing();
            main.Main_ScreenCap_viewresolution_changing();
            main.SaveProfile();
            main.SaveBaseData();
        }

        private static void CopyItems(ComboBox from, ComboBox to)
        {
            to.Items.Clear();
            to.Items.AddRange(from.Items.Cast<object>().ToArray());
            to.SelectedIndex = Math.Min(from.SelectedIndex, to.Items.Count - 1);
        }

        /// <summary>
        /// 切り抜き範囲と縦横比 (16 : n) を表示する
        /// </summary>
        private static void ShowRect(TextBox posx, TextBox posy, TextBox sizex, TextBox sizey, Label aspect, int x, int y, int w, int h)
        {
            posx.Text = x.ToString();
            posy.Text = y.ToString();
            sizex.Text = w.ToString();
            sizey.Text = h.ToString();
            aspect.Text = "16 : " + (16m * h / Math.Max(w, 1)).ToString("F3");
        }

        private static void Caption(Panel parent, int x, int y, string text)
        {
            parent.Controls.Add(new Label { AutoSize = true, Location = new Point(x, y), Text = text });
        }

        /// <summary>
        /// 選んだ設定項目のボタンだけを明るくする
        /// </summary>
        internal void ChangeButtonColor(Button button)
        {
            foreach (Button b in new[] { btnsetting_open_stopwatch, btnsetting_open_text, btnsetting_open_video, btnsetting_open_virtual, btnsetting_open_screen, btnsetting_open_hotkey, btnsetting_open_graph, btnsetting_open_other1 })
            {
                b.BackColor = DarkColor.Button;
            }
            button.BackColor = DarkColor.ButtonSelected;
        }

        /// <summary>
        /// 仮想キャプチャの入力解像度と、出力1枚の画素数を求める
        /// </summary>
        internal void Stg_Virtual_resolution_view_changing()
        {
            MainWindow.OutputSize(cmbvirtual_resolution_input, 0, 0, out Stg_Vin_SizeX, out Stg_Vin_SizeY);
            MainWindow.OutputSize(cmbvirtual_resolution_output, chkvirtual_crop.Checked ? Stg_Vout_SizeX : Stg_Vin_SizeX, chkvirtual_crop.Checked ? Stg_Vout_SizeY : Stg_Vin_SizeY, out int sizeX, out int sizeY);
            if (!chkscreencap_use.Checked)
            {
                Preview_Size = sizeX * sizeY;
            }
        }

        /// <summary>
        /// 画面キャプチャの出力1枚の画素数を求める
        /// </summary>
        internal void Stg_ScreenCap_viewresolution_changing()
        {
            MainWindow.OutputSize(cmbscreencap_viewresolution, Stg_Sout_SizeX, Stg_Sout_SizeY, out int sizeX, out int sizeY);
            if (chkscreencap_use.Checked)
            {
                Preview_Size = sizeX * sizeY;
            }
        }

        private void cmbvirtual_resolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stg_Virtual_resolution_view_changing();
        }

        private void cmbscreencap_viewresolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            Stg_Virtual_resolution_view_changing();
            Stg_ScreenCap_viewresolution_changing();
        }

        /// <summary>
        /// 選んだデバイスにつなぐ。つながっていれば切る
        /// </summary>
        internal void Stg_Virtual_Connect_Disconnect_camera()
        {
            if (Stg_Virtual_capturecv != null)
            {
                Stg_Virtual_capturecv.Release();
                Stg_Virtual_capturecv.Dispose();
                Stg_Virtual_capturecv = null;
                return;
            }
            Stg_Virtual_capturecv = OpenCvSharp.VideoCapture.FromCamera(cmbvirtual_device.SelectedIndex);
            Stg_Virtual_capturecv.Set(OpenCvSharp.VideoCaptureProperties.FrameWidth, Stg_Vin_SizeX);
            Stg_Virtual_capturecv.Set(OpenCvSharp.VideoCaptureProperties.FrameHeight, Stg_Vin_SizeY);
            Stg_Virtual_capturecv.Set(OpenCvSharp.VideoCaptureProperties.Fps, (double)numvirtual_fps.Value);
        }

        private void btnvirtual_preview_Click(object sender, EventArgs e)
        {
            if (cmbvirtual_device.SelectedIndex < 0)
            {
                MessageBox.Show(Resources.Message.msg036, ASHglo.AppTitle);
                return;
            }
            Stg_Virtual_resolution_view_changing();
            if (Stg_Virtual_capturecv == null)
            {
                Stg_Virtual_Connect_Disconnect_camera();
            }
            if (!Stg_Virtual_capturecv.IsOpened())
            {
                Stg_Virtual_Connect_Disconnect_camera();
                MessageBox.Show(Resources.Message.msg278, ASHglo.AppTitle);
                return;
            }
            Stg_Vout_PosX = Convert.ToInt32(txtvirtual_crop_posx.Text);
            Stg_Vout_PosY = Convert.ToInt32(txtvirtual_crop_posy.Text);
            Stg_Vout_SizeX = Convert.ToInt32(txtvirtual_crop_sizex.Text);
            Stg_Vout_SizeY = Convert.ToInt32(txtvirtual_crop_sizey.Text);
            new VirtualCapturePreviewForm().Show(this);
        }

        private void btnscreencap_preview_Click(object sender, EventArgs e)
        {
            Stg_Sout_PosX = Convert.ToInt32(txtscreencap_crop_posx.Text);
            Stg_Sout_PosY = Convert.ToInt32(txtscreencap_crop_posy.Text);
            Stg_Sout_SizeX = Convert.ToInt32(txtscreencap_crop_sizex.Text);
            Stg_Sout_SizeY = Convert.ToInt32(txtscreencap_crop_sizey.Text);
            if (rdoscreencap_type_desktop.Checked && chkscreencap_follow.Checked)
            {
                timstg_screencap_follow.Start();
            }
            new ScreenCapturePreviewForm().Show(this);
        }

        private void cmbscreencap_window_DropDown(object sender, EventArgs e)
        {
            cmbscreencap_window.Items.Clear();
            cmbscreencap_window.Items.AddRange(Process.GetProcesses().Select(p => p.MainWindowTitle).Where(t => t.Length > 0).ToArray());
        }

        /// <summary>
        /// 対象ウィンドウのハンドルと入力範囲を求める。Desktopは画面全体から (ハンドル0) ウィンドウの位置を切り取る
        /// </summary>
        private void Stg_ScreenCap_window_changing(object sender, EventArgs e)
        {
            int hwnd = WinApi.FindWindow(null, cmbscreencap_window.Text);
            Stg_ScreenCap_window_hwnd = rdoscreencap_type_desktop.Checked ? 0 : hwnd;
            var rect = new WinApi.RECT_WinApi();
            if (hwnd == 0 || !WinApi.GetWindowRect((IntPtr)hwnd, ref rect))
            {
                return;
            }
            txtscreencap_input_posx.Text = (rdoscreencap_type_desktop.Checked ? rect.left : 0).ToString();
            txtscreencap_input_posy.Text = (rdoscreencap_type_desktop.Checked ? rect.top : 0).ToString();
            txtscreencap_input_sizex.Text = (rect.right - rect.left).ToString();
            txtscreencap_input_sizey.Text = (rect.bottom - rect.top).ToString();
        }

        /// <summary>
        /// Follow: 対象ウィンドウの移動に入力位置と切り抜き位置を合わせる
        /// </summary>
        private void timstg_screencap_follow_Tick(object sender, EventArgs e)
        {
            var rect = new WinApi.RECT_WinApi();
            if (WinApi.GetWindowRect((IntPtr)WinApi.FindWindow(null, cmbscreencap_window.Text), ref rect))
            {
                txtscreencap_input_posx.Text = rect.left.ToString();
                txtscreencap_input_posy.Text = rect.top.ToString();
                Stg_Sout_PosX = rect.left + Convert.ToInt32(txtscreencap_follow_posx.Text);
                Stg_Sout_PosY = rect.top + Convert.ToInt32(txtscreencap_follow_posy.Text);
            }
        }

        private void chkscreencap_follow_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkscreencap_follow.Checked)
            {
                txtscreencap_follow_posx.Text = "0";
                txtscreencap_follow_posy.Text = "0";
            }
        }

        private void btnvirtual_edit_input_Click(object sender, EventArgs e)
        {
            new EditResolutionForm { Target_Resolution = "Virtual_Input" }.ShowDialog(this);
        }

        private void btnvirtual_edit_output_Click(object sender, EventArgs e)
        {
            new EditResolutionForm { Target_Resolution = "Virtual_Output" }.ShowDialog(this);
        }

        private void btnscreencap_edit_output_Click(object sender, EventArgs e)
        {
            new EditResolutionForm { Target_Resolution = "Screen_Output" }.ShowDialog(this);
        }

        private void btnfocus_Click(object sender, EventArgs e)
        {
            Stg_Trigger_FocusApp = sender == btnfocus_before ? 1 : 2;
            new GetProcessForm().ShowDialog(this);
        }

        private void btngeneral_scenechange_pick_Click(object sender, EventArgs e)
        {
            new GetRGBcolorForScenechange().Show(this);
        }

        private void btntext_rtfeditor_Click(object sender, EventArgs e)
        {
            new RtfEditorForm().Show(Owner);
        }

        private void pnltext_color_Click(object sender, EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = ((Panel)sender).BackColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ((Panel)sender).BackColor = dialog.Color;
                }
            }
        }

        /// <summary>
        /// 各ウィンドウが閉じるときに保存した位置を表示する
        /// </summary>
        private void btnwinrestore_refresh_Click(object sender, EventArgs e)
        {
            MainWindow m = (MainWindow)Owner;
            lblwinrestore.Text = "Stopwatch: " + m.ASHData_Stopwatch_PosX + ", " + m.ASHData_Stopwatch_PosY
                + "\r\nSplit table: " + m.ASHData_Table_PosX + ", " + m.ASHData_Table_PosY + " (" + m.ASHData_Table_Width + " x " + m.ASHData_Table_Height + ")"
                + "\r\nText: " + m.ASHData_Text_PosX + ", " + m.ASHData_Text_PosY
                + "\r\nVideo (normal): " + m.ASHData_Video_PosX_Normal + ", " + m.ASHData_Video_PosY_Normal
                + "\r\nVideo (seek): " + m.ASHData_Video_PosX_Seek + ", " + m.ASHData_Video_PosY_Seek;
        }

        #region "Windows フォーム デザイナで生成されたコード"

        private System.ComponentModel.IContainer components;
        internal RichTextBox rtxt_description;
        internal Timer timcheckinterval;
        internal Timer timstg_screencap_follow;
        internal Panel pnl_stopwatchwindow;
        internal Panel pnl_textwindow;
        internal Panel pnl_video;
        internal Panel pnl_cvparameter;
        internal Panel pnl_screencapture;
        internal Panel pnl_hotkey;
        internal Panel pnl_graph;
        internal Panel pnl_otheroption1;
        internal Button btnsetting_open_stopwatch;
        internal Button btnsetting_open_text;
        internal Button btnsetting_open_video;
        internal Button btnsetting_open_virtual;
        internal Button btnsetting_open_screen;
        internal Button btnsetting_open_hotkey;
        internal Button btnsetting_open_graph;
        internal Button btnsetting_open_other1;
        internal ComboBox cmbstopwatch_fontname;
        internal NumericUpDown numstopwatch_fontsize;
        internal ComboBox cmbstopwatch_format;
        internal NumericUpDown numstopwatch_startat;
        internal CheckBox chktable_comment;
        internal CheckBox chktable_segmenttime;
        internal CheckBox chktable_splittime;
        internal CheckBox chktable_vs_pb;
        internal CheckBox chktable_delta_pb;
        internal CheckBox chktable_vs_best;
        internal CheckBox chktable_delta_best;
        internal CheckBox chktable_bestsplittime;
        internal CheckBox chktable_splittime_pb;
        internal CheckBox chktable_segmenttime_pb;
        internal CheckBox chktable_splittime_best;
        internal CheckBox chktable_segmenttime_best;
        internal NumericUpDown numtext_sizex;
        internal NumericUpDown numtext_sizey;
        internal Panel pnltext_bgcolor;
        internal ComboBox cmbtext_fontname;
        internal NumericUpDown numtext_fontsize;
        internal Panel pnltext_forecolor;
        internal Button btntext_rtfeditor;
        internal TextBox txtvideo_pass_normal;
        internal TextBox txtvideo_pass_seek;
        internal NumericUpDown numvideo_sizex;
        internal NumericUpDown numvideo_sizey;
        internal ComboBox cmbvirtual_device;
        internal ComboBox cmbvirtual_resolution_input;
        internal Button btnvirtual_edit_input;
        internal ComboBox cmbvirtual_resolution_output;
        internal Button btnvirtual_edit_output;
        internal NumericUpDown numvirtual_fps;
        internal CheckBox chkvirtual_crop;
        internal TextBox txtvirtual_crop_posx;
        internal TextBox txtvirtual_crop_posy;
        internal TextBox txtvirtual_crop_sizex;
        internal TextBox txtvirtual_crop_sizey;
        internal Label lblvirtual_aspect;
        internal Button btnvirtual_preview;
        internal CheckBox chkscreencap_use;
        internal RadioButton rdoscreencap_type_desktop;
        internal RadioButton rdoscreencap_type_window;
        internal RadioButton rdoscreencap_type_wgc;
        internal ComboBox cmbscreencap_window;
        internal TextBox txtscreencap_input_posx;
        internal TextBox txtscreencap_input_posy;
        internal TextBox txtscreencap_input_sizex;
        internal TextBox txtscreencap_input_sizey;
        internal CheckBox chkscreencap_follow;
        internal TextBox txtscreencap_follow_posx;
        internal TextBox txtscreencap_follow_posy;
        internal CheckBox chkscreencap_bitblt_captureHA;
        internal NumericUpDown numgeneral_fps_wgc;
        internal Label lblgeneral_monitor_refreshrate;
        internal TextBox txtscreencap_crop_posx;
        internal TextBox txtscreencap_crop_posy;
        internal TextBox txtscreencap_crop_sizex;
        internal TextBox txtscreencap_crop_sizey;
        internal Label lblscreencap_aspect;
        internal ComboBox cmbscreencap_viewresolution;
        internal Button btnscreencap_edit_output;
        internal Button btnscreencap_preview;
        internal ComboBox cmbfocus_targetapp_before;
        internal Button btnfocus_before;
        internal ComboBox cmbfocus_targetapp_after;
        internal Button btnfocus_after;
        internal Label lblwinrestore;
        internal Button btnwinrestore_refresh;
        internal ComboBox cmbother_language;
        internal NumericUpDown numother_table_columnnumber;
        internal TextBox txtother_table_delimiter;
        internal CheckBox chkgeneral_highaccuracy;
        internal CheckBox chkclearchecker_use;
        internal TextBox txtclearchecker_path;
        internal NumericUpDown numother_preview_replaysize;
        internal Label lblpreview_info;
        internal Label lblpreview_caution_ram;
        internal NumericUpDown numgeneral_scenechange_r;
        internal NumericUpDown numgeneral_scenechange_g;
        internal NumericUpDown numgeneral_scenechange_b;
        internal Button btngeneral_scenechange_pick;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtxt_description = new RichTextBox();
            this.timcheckinterval = new Timer(this.components);
            this.timstg_screencap_follow = new Timer(this.components);
            this.pnl_stopwatchwindow = new Panel();
            this.pnl_textwindow = new Panel();
            this.pnl_video = new Panel();
            this.pnl_cvparameter = new Panel();
            this.pnl_screencapture = new Panel();
            this.pnl_hotkey = new Panel();
            this.pnl_graph = new Panel();
            this.pnl_otheroption1 = new Panel();
            this.btnsetting_open_stopwatch = new Button();
            this.btnsetting_open_text = new Button();
            this.btnsetting_open_video = new Button();
            this.btnsetting_open_virtual = new Button();
            this.btnsetting_open_screen = new Button();
            this.btnsetting_open_hotkey = new Button();
            this.btnsetting_open_graph = new Button();
            this.btnsetting_open_other1 = new Button();
            this.cmbstopwatch_fontname = new ComboBox();
            this.numstopwatch_fontsize = new NumericUpDown();
            this.cmbstopwatch_format = new ComboBox();
            this.numstopwatch_startat = new NumericUpDown();
            this.chktable_comment = new CheckBox();
            this.chktable_segmenttime = new CheckBox();
            this.chktable_splittime = new CheckBox();
            this.chktable_vs_pb = new CheckBox();
            this.chktable_delta_pb = new CheckBox();
            this.chktable_vs_best = new CheckBox();
            this.chktable_delta_best = new CheckBox();
            this.chktable_bestsplittime = new CheckBox();
            this.chktable_splittime_pb = new CheckBox();
            this.chktable_segmenttime_pb = new CheckBox();
            this.chktable_splittime_best = new CheckBox();
            this.chktable_segmenttime_best = new CheckBox();
            this.numtext_sizex = new NumericUpDown();
            this.numtext_sizey = new NumericUpDown();
            this.pnltext_bgcolor = new Panel();
            this.cmbtext_fontname = new ComboBox();
            this.numtext_fontsize = new NumericUpDown();
            this.pnltext_forecolor = new Panel();
            this.btntext_rtfeditor = new Button();
            this.txtvideo_pass_normal = new TextBox();
            this.txtvideo_pass_seek = new TextBox();
            this.numvideo_sizex = new NumericUpDown();
            this.numvideo_sizey = new NumericUpDown();
            this.cmbvirtual_device = new ComboBox();
            this.cmbvirtual_resolution_input = new ComboBox();
            this.btnvirtual_edit_input = new Button();
            this.cmbvirtual_resolution_output = new ComboBox();
            this.btnvirtual_edit_output = new Button();
            this.numvirtual_fps = new NumericUpDown();
            this.chkvirtual_crop = new CheckBox();
            this.txtvirtual_crop_posx = new TextBox();
            this.txtvirtual_crop_posy = new TextBox();
            this.txtvirtual_crop_sizex = new TextBox();
            this.txtvirtual_crop_sizey = new TextBox();
            this.lblvirtual_aspect = new Label();
            this.btnvirtual_preview = new Button();
            this.chkscreencap_use = new CheckBox();
            this.rdoscreencap_type_desktop = new RadioButton();
            this.rdoscreencap_type_window = new RadioButton();
            this.rdoscreencap_type_wgc = new RadioButton();
            this.cmbscreencap_window = new ComboBox();
            this.txtscreencap_input_posx = new TextBox();
            this.txtscreencap_input_posy = new TextBox();
            this.txtscreencap_input_sizex = new TextBox();
            this.txtscreencap_input_sizey = new TextBox();
            this.chkscreencap_follow = new CheckBox();
            this.txtscreencap_follow_posx = new TextBox();
            this.txtscreencap_follow_posy = new TextBox();
            this.chkscreencap_bitblt_captureHA = new CheckBox();
            this.numgeneral_fps_wgc = new NumericUpDown();
            this.lblgeneral_monitor_refreshrate = new Label();
            this.txtscreencap_crop_posx = new TextBox();
            this.txtscreencap_crop_posy = new TextBox();
            this.txtscreencap_crop_sizex = new TextBox();
            this.txtscreencap_crop_sizey = new TextBox();
            this.lblscreencap_aspect = new Label();
            this.cmbscreencap_viewresolution = new ComboBox();
            this.btnscreencap_edit_output = new Button();
            this.btnscreencap_preview = new Button();
            this.cmbfocus_targetapp_before = new ComboBox();
            this.btnfocus_before = new Button();
            this.cmbfocus_targetapp_after = new ComboBox();
            this.btnfocus_after = new Button();
            this.lblwinrestore = new Label();
            this.btnwinrestore_refresh = new Button();
            this.cmbother_language = new ComboBox();
            this.numother_table_columnnumber = new NumericUpDown();
            this.txtother_table_delimiter = new TextBox();
            this.chkgeneral_highaccuracy = new CheckBox();
            this.chkclearchecker_use = new CheckBox();
            this.txtclearchecker_path = new TextBox();
            this.numother_preview_replaysize = new NumericUpDown();
            this.lblpreview_info = new Label();
            this.lblpreview_caution_ram = new Label();
            this.numgeneral_scenechange_r = new NumericUpDown();
            this.numgeneral_scenechange_g = new NumericUpDown();
            this.numgeneral_scenechange_b = new NumericUpDown();
            this.btngeneral_scenechange_pick = new Button();
            this.pnl_stopwatchwindow.SuspendLayout();
            this.pnl_textwindow.SuspendLayout();
            this.pnl_video.SuspendLayout();
            this.pnl_cvparameter.SuspendLayout();
            this.pnl_screencapture.SuspendLayout();
            this.pnl_hotkey.SuspendLayout();
            this.pnl_graph.SuspendLayout();
            this.pnl_otheroption1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnl_stopwatchwindow
            //
            this.pnl_stopwatchwindow.Controls.AddRange(new Control[] { this.cmbstopwatch_fontname, this.numstopwatch_fontsize, this.cmbstopwatch_format, this.numstopwatch_startat, this.chktable_comment, this.chktable_segmenttime, this.chktable_splittime, this.chktable_vs_pb, this.chktable_delta_pb, this.chktable_vs_best, this.chktable_delta_best, this.chktable_bestsplittime, this.chktable_splittime_pb, this.chktable_segmenttime_pb, this.chktable_splittime_best, this.chktable_segmenttime_best });
            Caption(this.pnl_stopwatchwindow, 12, 14, "Font");
            Caption(this.pnl_stopwatchwindow, 12, 44, "Font size");
            Caption(this.pnl_stopwatchwindow, 12, 74, "Format");
            Caption(this.pnl_stopwatchwindow, 12, 104, "Start at (seconds)");
            Caption(this.pnl_stopwatchwindow, 12, 144, "Split table columns shown");
            this.pnl_stopwatchwindow.BackColor = DarkColor.Panel;
            this.pnl_stopwatchwindow.Location = new Point(166, 8);
            this.pnl_stopwatchwindow.Name = "pnl_stopwatchwindow";
            this.pnl_stopwatchwindow.Size = new Size(470, 544);
            this.cmbstopwatch_fontname.Location = new Point(170, 10);
            this.cmbstopwatch_fontname.Name = "cmbstopwatch_fontname";
            this.cmbstopwatch_fontname.Size = new Size(200, 20);
            this.numstopwatch_fontsize.DecimalPlaces = 1;
            this.numstopwatch_fontsize.Maximum = 200M;
            this.numstopwatch_fontsize.Minimum = 1M;
            this.numstopwatch_fontsize.Location = new Point(170, 40);
            this.numstopwatch_fontsize.Name = "numstopwatch_fontsize";
            this.numstopwatch_fontsize.Size = new Size(70, 19);
            this.cmbstopwatch_format.Items.AddRange(new object[] { "mm:ss", "mm:ss.ff", "hh:mm:ss", "hh:mm:ss.ff" });
            this.cmbstopwatch_format.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbstopwatch_format.Location = new Point(170, 70);
            this.cmbstopwatch_format.Name = "cmbstopwatch_format";
            this.cmbstopwatch_format.Size = new Size(120, 20);
            this.numstopwatch_startat.DecimalPlaces = 2;
            this.numstopwatch_startat.Maximum = 35999M;
            this.numstopwatch_startat.Minimum = -35999M;
            this.numstopwatch_startat.Location = new Point(170, 100);
            this.numstopwatch_startat.Name = "numstopwatch_startat";
            this.numstopwatch_startat.Size = new Size(90, 19);
            this.chktable_comment.AutoSize = true;
            this.chktable_comment.Location = new Point(24, 170);
            this.chktable_comment.Name = "chktable_comment";
            this.chktable_comment.Text = "Comment";
            this.chktable_segmenttime.AutoSize = true;
            this.chktable_segmenttime.Location = new Point(24, 198);
            this.chktable_segmenttime.Name = "chktable_segmenttime";
            this.chktable_segmenttime.Text = "Seg. time";
            this.chktable_splittime.AutoSize = true;
            this.chktable_splittime.Location = new Point(24, 226);
            this.chktable_splittime.Name = "chktable_splittime";
            this.chktable_splittime.Text = "Split time";
            this.chktable_vs_pb.AutoSize = true;
            this.chktable_vs_pb.Location = new Point(24, 254);
            this.chktable_vs_pb.Name = "chktable_vs_pb";
            this.chktable_vs_pb.Text = "VS PB";
            this.chktable_delta_pb.AutoSize = true;
            this.chktable_delta_pb.Location = new Point(24, 282);
            this.chktable_delta_pb.Name = "chktable_delta_pb";
            this.chktable_delta_pb.Text = "Delta PB";
            this.chktable_vs_best.AutoSize = true;
            this.chktable_vs_best.Location = new Point(24, 310);
            this.chktable_vs_best.Name = "chktable_vs_best";
            this.chktable_vs_best.Text = "VS Best";
            this.chktable_delta_best.AutoSize = true;
            this.chktable_delta_best.Location = new Point(240, 170);
            this.chktable_delta_best.Name = "chktable_delta_best";
            this.chktable_delta_best.Text = "Delta Best";
            this.chktable_bestsplittime.AutoSize = true;
            this.chktable_bestsplittime.Location = new Point(240, 198);
            this.chktable_bestsplittime.Name = "chktable_bestsplittime";
            this.chktable_bestsplittime.Text = "BestSplitT.";
            this.chktable_splittime_pb.AutoSize = true;
            this.chktable_splittime_pb.Location = new Point(240, 226);
            this.chktable_splittime_pb.Name = "chktable_splittime_pb";
            this.chktable_splittime_pb.Text = "Split PB";
            this.chktable_segmenttime_pb.AutoSize = true;
            this.chktable_segmenttime_pb.Location = new Point(240, 254);
            this.chktable_segmenttime_pb.Name = "chktable_segmenttime_pb";
            this.chktable_segmenttime_pb.Text = "Seg. PB";
            this.chktable_splittime_best.AutoSize = true;
            this.chktable_splittime_best.Location = new Point(240, 282);
            this.chktable_splittime_best.Name = "chktable_splittime_best";
            this.chktable_splittime_best.Text = "Split Best";
            this.chktable_segmenttime_best.AutoSize = true;
            this.chktable_segmenttime_best.Location = new Point(240, 310);
            this.chktable_segmenttime_best.Name = "chktable_segmenttime_best";
            this.chktable_segmenttime_best.Text = "Seg. Best";
            //
            // pnl_textwindow
            //
            this.pnl_textwindow.Controls.AddRange(new Control[] { this.numtext_sizex, this.numtext_sizey, this.pnltext_bgcolor, this.cmbtext_fontname, this.numtext_fontsize, this.pnltext_forecolor, this.btntext_rtfeditor });
            Caption(this.pnl_textwindow, 12, 14, "Text area size (W, H)");
            Caption(this.pnl_textwindow, 12, 44, "Background colour");
            Caption(this.pnl_textwindow, 12, 74, "Font (RTF Editor)");
            Caption(this.pnl_textwindow, 12, 104, "Font size");
            Caption(this.pnl_textwindow, 12, 134, "Text colour");
            this.pnl_textwindow.BackColor = DarkColor.Panel;
            this.pnl_textwindow.Location = new Point(166, 8);
            this.pnl_textwindow.Name = "pnl_textwindow";
            this.pnl_textwindow.Size = new Size(470, 544);
            this.numtext_sizex.Maximum = 4000M;
            this.numtext_sizex.Minimum = 1M;
            this.numtext_sizex.Location = new Point(170, 10);
            this.numtext_sizex.Name = "numtext_sizex";
            this.numtext_sizex.Size = new Size(70, 19);
            this.numtext_sizey.Maximum = 4000M;
            this.numtext_sizey.Minimum = 1M;
            this.numtext_sizey.Location = new Point(250, 10);
            this.numtext_sizey.Name = "numtext_sizey";
            this.numtext_sizey.Size = new Size(70, 19);
            this.pnltext_bgcolor.BorderStyle = BorderStyle.FixedSingle;
            this.pnltext_bgcolor.Location = new Point(170, 40);
            this.pnltext_bgcolor.Name = "pnltext_bgcolor";
            this.pnltext_bgcolor.Size = new Size(70, 22);
            this.pnltext_bgcolor.Click += new EventHandler(this.pnltext_color_Click);
            this.cmbtext_fontname.Location = new Point(170, 70);
            this.cmbtext_fontname.Name = "cmbtext_fontname";
            this.cmbtext_fontname.Size = new Size(200, 20);
            this.numtext_fontsize.Maximum = 200M;
            this.numtext_fontsize.Minimum = 1M;
            this.numtext_fontsize.Location = new Point(170, 100);
            this.numtext_fontsize.Name = "numtext_fontsize";
            this.numtext_fontsize.Size = new Size(70, 19);
            this.pnltext_forecolor.BorderStyle = BorderStyle.FixedSingle;
            this.pnltext_forecolor.Location = new Point(170, 130);
            this.pnltext_forecolor.Name = "pnltext_forecolor";
            this.pnltext_forecolor.Size = new Size(70, 22);
            this.pnltext_forecolor.Click += new EventHandler(this.pnltext_color_Click);
            this.btntext_rtfeditor.BackColor = DarkColor.Button;
            this.btntext_rtfeditor.FlatStyle = FlatStyle.Flat;
            this.btntext_rtfeditor.Location = new Point(170, 170);
            this.btntext_rtfeditor.Name = "btntext_rtfeditor";
            this.btntext_rtfeditor.Size = new Size(140, 30);
            this.btntext_rtfeditor.Text = "RTF Editor";
            this.btntext_rtfeditor.Click += new EventHandler(this.btntext_rtfeditor_Click);
            //
            // pnl_video
            //
            this.pnl_video.Controls.AddRange(new Control[] { this.txtvideo_pass_normal, this.txtvideo_pass_seek, this.numvideo_sizex, this.numvideo_sizey });
            Caption(this.pnl_video, 12, 14, "Normal video file");
            Caption(this.pnl_video, 12, 44, "Seek video file");
            Caption(this.pnl_video, 12, 74, "Video size (W, H)");
            this.pnl_video.BackColor = DarkColor.Panel;
            this.pnl_video.Location = new Point(166, 8);
            this.pnl_video.Name = "pnl_video";
            this.pnl_video.Size = new Size(470, 544);
            this.txtvideo_pass_normal.Location = new Point(170, 10);
            this.txtvideo_pass_normal.Name = "txtvideo_pass_normal";
            this.txtvideo_pass_normal.Size = new Size(280, 19);
            this.txtvideo_pass_normal.Text = "";
            this.txtvideo_pass_seek.Location = new Point(170, 40);
            this.txtvideo_pass_seek.Name = "txtvideo_pass_seek";
            this.txtvideo_pass_seek.Size = new Size(280, 19);
            this.txtvideo_pass_seek.Text = "";
            this.numvideo_sizex.Maximum = 4000M;
            this.numvideo_sizex.Minimum = 1M;
            this.numvideo_sizex.Location = new Point(170, 70);
            this.numvideo_sizex.Name = "numvideo_sizex";
            this.numvideo_sizex.Size = new Size(70, 19);
            this.numvideo_sizey.Maximum = 4000M;
            this.numvideo_sizey.Minimum = 1M;
            this.numvideo_sizey.Location = new Point(250, 70);
            this.numvideo_sizey.Name = "numvideo_sizey";
            this.numvideo_sizey.Size = new Size(70, 19);
            //
            // pnl_cvparameter
            //
            this.pnl_cvparameter.Controls.AddRange(new Control[] { this.cmbvirtual_device, this.cmbvirtual_resolution_input, this.btnvirtual_edit_input, this.cmbvirtual_resolution_output, this.btnvirtual_edit_output, this.numvirtual_fps, this.chkvirtual_crop, this.txtvirtual_crop_posx, this.txtvirtual_crop_posy, this.txtvirtual_crop_sizex, this.txtvirtual_crop_sizey, this.lblvirtual_aspect, this.btnvirtual_preview });
            Caption(this.pnl_cvparameter, 12, 14, "Device");
            Caption(this.pnl_cvparameter, 12, 44, "Input resolution");
            Caption(this.pnl_cvparameter, 12, 74, "Output resolution");
            Caption(this.pnl_cvparameter, 12, 104, "FPS");
            Caption(this.pnl_cvparameter, 12, 164, "Crop X, Y, W, H");
            Caption(this.pnl_cvparameter, 12, 194, "Aspect");
            this.pnl_cvparameter.BackColor = DarkColor.Panel;
            this.pnl_cvparameter.Location = new Point(166, 8);
            this.pnl_cvparameter.Name = "pnl_cvparameter";
            this.pnl_cvparameter.Size = new Size(470, 544);
            this.cmbvirtual_device.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbvirtual_device.Location = new Point(170, 10);
            this.cmbvirtual_device.Name = "cmbvirtual_device";
            this.cmbvirtual_device.Size = new Size(280, 20);
            this.cmbvirtual_resolution_input.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbvirtual_resolution_input.Location = new Point(170, 40);
            this.cmbvirtual_resolution_input.Name = "cmbvirtual_resolution_input";
            this.cmbvirtual_resolution_input.Size = new Size(120, 20);
            this.cmbvirtual_resolution_input.SelectedIndexChanged += new EventHandler(this.cmbvirtual_resolution_SelectedIndexChanged);
            this.btnvirtual_edit_input.BackColor = DarkColor.Button;
            this.btnvirtual_edit_input.FlatStyle = FlatStyle.Flat;
            this.btnvirtual_edit_input.Location = new Point(300, 39);
            this.btnvirtual_edit_input.Name = "btnvirtual_edit_input";
            this.btnvirtual_edit_input.Size = new Size(60, 24);
            this.btnvirtual_edit_input.Text = "Edit";
            this.btnvirtual_edit_input.Click += new EventHandler(this.btnvirtual_edit_input_Click);
            this.cmbvirtual_resolution_output.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbvirtual_resolution_output.Location = new Point(170, 70);
            this.cmbvirtual_resolution_output.Name = "cmbvirtual_resolution_output";
            this.cmbvirtual_resolution_output.Size = new Size(120, 20);
            this.cmbvirtual_resolution_output.SelectedIndexChanged += new EventHandler(this.cmbvirtual_resolution_SelectedIndexChanged);
            this.btnvirtual_edit_output.BackColor = DarkColor.Button;
            this.btnvirtual_edit_output.FlatStyle = FlatStyle.Flat;
            this.btnvirtual_edit_output.Location = new Point(300, 69);
            this.btnvirtual_edit_output.Name = "btnvirtual_edit_output";
            this.btnvirtual_edit_output.Size = new Size(60, 24);
            this.btnvirtual_edit_output.Text = "Edit";
            this.btnvirtual_edit_output.Click += new EventHandler(this.btnvirtual_edit_output_Click);
            this.numvirtual_fps.Maximum = 240M;
            this.numvirtual_fps.Minimum = 1M;
            this.numvirtual_fps.Location = new Point(170, 100);
            this.numvirtual_fps.Name = "numvirtual_fps";
            this.numvirtual_fps.Size = new Size(70, 19);
            this.chkvirtual_crop.AutoSize = true;
            this.chkvirtual_crop.Location = new Point(12, 132);
            this.chkvirtual_crop.Name = "chkvirtual_crop";
            this.chkvirtual_crop.Text = "Crop";
            this.chkvirtual_crop.CheckedChanged += new EventHandler(this.cmbvirtual_resolution_SelectedIndexChanged);
            this.txtvirtual_crop_posx.Location = new Point(170, 160);
            this.txtvirtual_crop_posx.Name = "txtvirtual_crop_posx";
            this.txtvirtual_crop_posx.Size = new Size(56, 19);
            this.txtvirtual_crop_posx.Text = "0";
            this.txtvirtual_crop_posy.Location = new Point(232, 160);
            this.txtvirtual_crop_posy.Name = "txtvirtual_crop_posy";
            this.txtvirtual_crop_posy.Size = new Size(56, 19);
            this.txtvirtual_crop_posy.Text = "0";
            this.txtvirtual_crop_sizex.Location = new Point(294, 160);
            this.txtvirtual_crop_sizex.Name = "txtvirtual_crop_sizex";
            this.txtvirtual_crop_sizex.Size = new Size(56, 19);
            this.txtvirtual_crop_sizex.Text = "0";
            this.txtvirtual_crop_sizey.Location = new Point(356, 160);
            this.txtvirtual_crop_sizey.Name = "txtvirtual_crop_sizey";
            this.txtvirtual_crop_sizey.Size = new Size(56, 19);
            this.txtvirtual_crop_sizey.Text = "0";
            this.lblvirtual_aspect.AutoSize = true;
            this.lblvirtual_aspect.Location = new Point(170, 194);
            this.lblvirtual_aspect.Name = "lblvirtual_aspect";
            this.lblvirtual_aspect.Text = "";
            this.btnvirtual_preview.BackColor = DarkColor.Button;
            this.btnvirtual_preview.FlatStyle = FlatStyle.Flat;
            this.btnvirtual_preview.Location = new Point(170, 224);
            this.btnvirtual_preview.Name = "btnvirtual_preview";
            this.btnvirtual_preview.Size = new Size(160, 30);
            this.btnvirtual_preview.Text = "Cropping preview";
            this.btnvirtual_preview.Click += new EventHandler(this.btnvirtual_preview_Click);
            //
            // pnl_screencapture
            //
            this.pnl_screencapture.Controls.AddRange(new Control[] { this.chkscreencap_use, this.rdoscreencap_type_desktop, this.rdoscreencap_type_window, this.rdoscreencap_type_wgc, this.cmbscreencap_window, this.txtscreencap_input_posx, this.txtscreencap_input_posy, this.txtscreencap_input_sizex, this.txtscreencap_input_sizey, this.chkscreencap_follow, this.txtscreencap_follow_posx, this.txtscreencap_follow_posy, this.chkscreencap_bitblt_captureHA, this.numgeneral_fps_wgc, this.lblgeneral_monitor_refreshrate, this.txtscreencap_crop_posx, this.txtscreencap_crop_posy, this.txtscreencap_crop_sizex, this.txtscreencap_crop_sizey, this.lblscreencap_aspect, this.cmbscreencap_viewresolution, this.btnscreencap_edit_output, this.btnscreencap_preview });
            Caption(this.pnl_screencapture, 12, 44, "Type");
            Caption(this.pnl_screencapture, 12, 74, "Target window");
            Caption(this.pnl_screencapture, 12, 104, "Input X, Y, W, H");
            Caption(this.pnl_screencapture, 12, 194, "WGC FPS");
            Caption(this.pnl_screencapture, 12, 224, "Crop X, Y, W, H");
            Caption(this.pnl_screencapture, 12, 254, "Aspect");
            Caption(this.pnl_screencapture, 12, 284, "Output resolution");
            this.pnl_screencapture.BackColor = DarkColor.Panel;
            this.pnl_screencapture.Location = new Point(166, 8);
            this.pnl_screencapture.Name = "pnl_screencapture";
            this.pnl_screencapture.Size = new Size(470, 544);
            this.chkscreencap_use.AutoSize = true;
            this.chkscreencap_use.Location = new Point(12, 10);
            this.chkscreencap_use.Name = "chkscreencap_use";
            this.chkscreencap_use.Text = "Use screen capture (instead of the capture device)";
            this.chkscreencap_use.CheckedChanged += new EventHandler(this.cmbscreencap_viewresolution_SelectedIndexChanged);
            this.rdoscreencap_type_desktop.Location = new Point(170, 42);
            this.rdoscreencap_type_desktop.Name = "rdoscreencap_type_desktop";
            this.rdoscreencap_type_desktop.Size = new Size(84, 20);
            this.rdoscreencap_type_desktop.Text = "Desktop";
            this.rdoscreencap_type_desktop.CheckedChanged += new EventHandler(this.Stg_ScreenCap_window_changing);
            this.rdoscreencap_type_window.Location = new Point(260, 42);
            this.rdoscreencap_type_window.Name = "rdoscreencap_type_window";
            this.rdoscreencap_type_window.Size = new Size(84, 20);
            this.rdoscreencap_type_window.Text = "Window";
            this.rdoscreencap_type_window.CheckedChanged += new EventHandler(this.Stg_ScreenCap_window_changing);
            this.rdoscreencap_type_wgc.Location = new Point(350, 42);
            this.rdoscreencap_type_wgc.Name = "rdoscreencap_type_wgc";
            this.rdoscreencap_type_wgc.Size = new Size(84, 20);
            this.rdoscreencap_type_wgc.Text = "WGC";
            this.rdoscreencap_type_wgc.CheckedChanged += new EventHandler(this.Stg_ScreenCap_window_changing);
            this.cmbscreencap_window.Location = new Point(170, 70);
            this.cmbscreencap_window.Name = "cmbscreencap_window";
            this.cmbscreencap_window.Size = new Size(280, 20);
            this.cmbscreencap_window.SelectedIndexChanged += new EventHandler(this.Stg_ScreenCap_window_changing);
            this.cmbscreencap_window.DropDown += new EventHandler(this.cmbscreencap_window_DropDown);
            this.txtscreencap_input_posx.Location = new Point(170, 100);
            this.txtscreencap_input_posx.Name = "txtscreencap_input_posx";
            this.txtscreencap_input_posx.Size = new Size(56, 19);
            this.txtscreencap_input_posx.Text = "0";
            this.txtscreencap_input_posy.Location = new Point(232, 100);
            this.txtscreencap_input_posy.Name = "txtscreencap_input_posy";
            this.txtscreencap_input_posy.Size = new Size(56, 19);
            this.txtscreencap_input_posy.Text = "0";
            this.txtscreencap_input_sizex.Location = new Point(294, 100);
            this.txtscreencap_input_sizex.Name = "txtscreencap_input_sizex";
            this.txtscreencap_input_sizex.Size = new Size(56, 19);
            this.txtscreencap_input_sizex.Text = "0";
            this.txtscreencap_input_sizey.Location = new Point(356, 100);
            this.txtscreencap_input_sizey.Name = "txtscreencap_input_sizey";
            this.txtscreencap_input_sizey.Size = new Size(56, 19);
            this.txtscreencap_input_sizey.Text = "0";
            this.chkscreencap_follow.AutoSize = true;
            this.chkscreencap_follow.Location = new Point(12, 132);
            this.chkscreencap_follow.Name = "chkscreencap_follow";
            this.chkscreencap_follow.Text = "Follow X, Y (Desktop)";
            this.chkscreencap_follow.CheckedChanged += new EventHandler(this.chkscreencap_follow_CheckedChanged);
            this.txtscreencap_follow_posx.Location = new Point(170, 130);
            this.txtscreencap_follow_posx.Name = "txtscreencap_follow_posx";
            this.txtscreencap_follow_posx.Size = new Size(56, 19);
            this.txtscreencap_follow_posx.Text = "0";
            this.txtscreencap_follow_posy.Location = new Point(232, 130);
            this.txtscreencap_follow_posy.Name = "txtscreencap_follow_posy";
            this.txtscreencap_follow_posy.Size = new Size(56, 19);
            this.txtscreencap_follow_posy.Text = "0";
            this.chkscreencap_bitblt_captureHA.AutoSize = true;
            this.chkscreencap_bitblt_captureHA.Location = new Point(12, 162);
            this.chkscreencap_bitblt_captureHA.Name = "chkscreencap_bitblt_captureHA";
            this.chkscreencap_bitblt_captureHA.Text = "Capture HA (Window)";
            this.numgeneral_fps_wgc.Maximum = 10M;
            this.numgeneral_fps_wgc.Minimum = 1M;
            this.numgeneral_fps_wgc.Location = new Point(170, 190);
            this.numgeneral_fps_wgc.Name = "numgeneral_fps_wgc";
            this.numgeneral_fps_wgc.Size = new Size(50, 19);
            this.numgeneral_fps_wgc.ValueChanged += new EventHandler(this.numgeneral_fps_wgc_ValueChanged);
            this.lblgeneral_monitor_refreshrate.AutoSize = true;
            this.lblgeneral_monitor_refreshrate.Location = new Point(230, 194);
            this.lblgeneral_monitor_refreshrate.Name = "lblgeneral_monitor_refreshrate";
            this.lblgeneral_monitor_refreshrate.Text = "";
            this.txtscreencap_crop_posx.Location = new Point(170, 220);
            this.txtscreencap_crop_posx.Name = "txtscreencap_crop_posx";
            this.txtscreencap_crop_posx.Size = new Size(56, 19);
            this.txtscreencap_crop_posx.Text = "0";
            this.txtscreencap_crop_posy.Location = new Point(232, 220);
            this.txtscreencap_crop_posy.Name = "txtscreencap_crop_posy";
            this.txtscreencap_crop_posy.Size = new Size(56, 19);
            this.txtscreencap_crop_posy.Text = "0";
            this.txtscreencap_crop_sizex.Location = new Point(294, 220);
            this.txtscreencap_crop_sizex.Name = "txtscreencap_crop_sizex";
            this.txtscreencap_crop_sizex.Size = new Size(56, 19);
            this.txtscreencap_crop_sizex.Text = "0";
            this.txtscreencap_crop_sizey.Location = new Point(356, 220);
            this.txtscreencap_crop_sizey.Name = "txtscreencap_crop_sizey";
            this.txtscreencap_crop_sizey.Size = new Size(56, 19);
            this.txtscreencap_crop_sizey.Text = "0";
            this.lblscreencap_aspect.AutoSize = true;
            this.lblscreencap_aspect.Location = new Point(170, 254);
            this.lblscreencap_aspect.Name = "lblscreencap_aspect";
            this.lblscreencap_aspect.Text = "";
            this.cmbscreencap_viewresolution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbscreencap_viewresolution.Location = new Point(170, 280);
            this.cmbscreencap_viewresolution.Name = "cmbscreencap_viewresolution";
            this.cmbscreencap_viewresolution.Size = new Size(120, 20);
            this.cmbscreencap_viewresolution.SelectedIndexChanged += new EventHandler(this.cmbscreencap_viewresolution_SelectedIndexChanged);
            this.btnscreencap_edit_output.BackColor = DarkColor.Button;
            this.btnscreencap_edit_output.FlatStyle = FlatStyle.Flat;
            this.btnscreencap_edit_output.Location = new Point(300, 279);
            this.btnscreencap_edit_output.Name = "btnscreencap_edit_output";
            this.btnscreencap_edit_output.Size = new Size(60, 24);
            this.btnscreencap_edit_output.Text = "Edit";
            this.btnscreencap_edit_output.Click += new EventHandler(this.btnscreencap_edit_output_Click);
            this.btnscreencap_preview.BackColor = DarkColor.Button;
            this.btnscreencap_preview.FlatStyle = FlatStyle.Flat;
            this.btnscreencap_preview.Location = new Point(170, 314);
            this.btnscreencap_preview.Name = "btnscreencap_preview";
            this.btnscreencap_preview.Size = new Size(160, 30);
            this.btnscreencap_preview.Text = "Preview";
            this.btnscreencap_preview.Click += new EventHandler(this.btnscreencap_preview_Click);
            //
            // pnl_hotkey
            //
            this.pnl_hotkey.Controls.AddRange(new Control[] { this.cmbfocus_targetapp_before, this.btnfocus_before, this.cmbfocus_targetapp_after, this.btnfocus_after });
            Caption(this.pnl_hotkey, 12, 14, "Focus application (before)");
            Caption(this.pnl_hotkey, 12, 44, "Focus application (after)");
            this.pnl_hotkey.BackColor = DarkColor.Panel;
            this.pnl_hotkey.Location = new Point(166, 8);
            this.pnl_hotkey.Name = "pnl_hotkey";
            this.pnl_hotkey.Size = new Size(470, 544);
            this.cmbfocus_targetapp_before.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbfocus_targetapp_before.Location = new Point(170, 10);
            this.cmbfocus_targetapp_before.Name = "cmbfocus_targetapp_before";
            this.cmbfocus_targetapp_before.Size = new Size(200, 20);
            this.btnfocus_before.BackColor = DarkColor.Button;
            this.btnfocus_before.FlatStyle = FlatStyle.Flat;
            this.btnfocus_before.Location = new Point(380, 9);
            this.btnfocus_before.Name = "btnfocus_before";
            this.btnfocus_before.Size = new Size(70, 24);
            this.btnfocus_before.Text = "Select";
            this.btnfocus_before.Click += new EventHandler(this.btnfocus_Click);
            this.cmbfocus_targetapp_after.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbfocus_targetapp_after.Location = new Point(170, 40);
            this.cmbfocus_targetapp_after.Name = "cmbfocus_targetapp_after";
            this.cmbfocus_targetapp_after.Size = new Size(200, 20);
            this.btnfocus_after.BackColor = DarkColor.Button;
            this.btnfocus_after.FlatStyle = FlatStyle.Flat;
            this.btnfocus_after.Location = new Point(380, 39);
            this.btnfocus_after.Name = "btnfocus_after";
            this.btnfocus_after.Size = new Size(70, 24);
            this.btnfocus_after.Text = "Select";
            this.btnfocus_after.Click += new EventHandler(this.btnfocus_Click);
            //
            // pnl_graph
            //
            this.pnl_graph.Controls.AddRange(new Control[] { this.lblwinrestore, this.btnwinrestore_refresh });
            this.pnl_graph.BackColor = DarkColor.Panel;
            this.pnl_graph.Location = new Point(166, 8);
            this.pnl_graph.Name = "pnl_graph";
            this.pnl_graph.Size = new Size(470, 544);
            this.lblwinrestore.AutoSize = true;
            this.lblwinrestore.Location = new Point(12, 14);
            this.lblwinrestore.Name = "lblwinrestore";
            this.lblwinrestore.Text = "";
            this.btnwinrestore_refresh.BackColor = DarkColor.Button;
            this.btnwinrestore_refresh.FlatStyle = FlatStyle.Flat;
            this.btnwinrestore_refresh.Location = new Point(12, 170);
            this.btnwinrestore_refresh.Name = "btnwinrestore_refresh";
            this.btnwinrestore_refresh.Size = new Size(100, 28);
            this.btnwinrestore_refresh.Text = "Reload";
            this.btnwinrestore_refresh.Click += new EventHandler(this.btnwinrestore_refresh_Click);
            //
            // pnl_otheroption1
            //
            this.pnl_otheroption1.Controls.AddRange(new Control[] { this.cmbother_language, this.numother_table_columnnumber, this.txtother_table_delimiter, this.chkgeneral_highaccuracy, this.chkclearchecker_use, this.txtclearchecker_path, this.numother_preview_replaysize, this.lblpreview_info, this.lblpreview_caution_ram, this.numgeneral_scenechange_r, this.numgeneral_scenechange_g, this.numgeneral_scenechange_b, this.btngeneral_scenechange_pick });
            Caption(this.pnl_otheroption1, 12, 14, "Language");
            Caption(this.pnl_otheroption1, 12, 44, "Comment columns");
            Caption(this.pnl_otheroption1, 12, 74, "Delimiter");
            Caption(this.pnl_otheroption1, 12, 164, "Clear checker folder");
            Caption(this.pnl_otheroption1, 12, 194, "Preview replay size");
            Caption(this.pnl_otheroption1, 12, 224, "Measured FPS\r\nReplay length\r\nMemory needed\r\nFree memory");
            Caption(this.pnl_otheroption1, 12, 324, "Scene change colour R, G, B");
            this.pnl_otheroption1.BackColor = DarkColor.Panel;
            this.pnl_otheroption1.Location = new Point(166, 8);
            this.pnl_otheroption1.Name = "pnl_otheroption1";
            this.pnl_otheroption1.Size = new Size(470, 544);
            this.cmbother_language.Items.AddRange(new object[] { "ja-JP", "en" });
            this.cmbother_language.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbother_language.Location = new Point(170, 10);
            this.cmbother_language.Name = "cmbother_language";
            this.cmbother_language.Size = new Size(100, 20);
            this.numother_table_columnnumber.Maximum = 3M;
            this.numother_table_columnnumber.Minimum = 1M;
            this.numother_table_columnnumber.Location = new Point(170, 40);
            this.numother_table_columnnumber.Name = "numother_table_columnnumber";
            this.numother_table_columnnumber.Size = new Size(50, 19);
            this.txtother_table_delimiter.Location = new Point(170, 70);
            this.txtother_table_delimiter.Name = "txtother_table_delimiter";
            this.txtother_table_delimiter.Size = new Size(50, 19);
            this.txtother_table_delimiter.Text = "";
            this.chkgeneral_highaccuracy.AutoSize = true;
            this.chkgeneral_highaccuracy.Location = new Point(12, 102);
            this.chkgeneral_highaccuracy.Name = "chkgeneral_highaccuracy";
            this.chkgeneral_highaccuracy.Text = "High accuracy";
            this.chkclearchecker_use.AutoSize = true;
            this.chkclearchecker_use.Location = new Point(12, 132);
            this.chkclearchecker_use.Name = "chkclearchecker_use";
            this.chkclearchecker_use.Text = "Clear checker";
            this.txtclearchecker_path.Location = new Point(170, 160);
            this.txtclearchecker_path.Name = "txtclearchecker_path";
            this.txtclearchecker_path.Size = new Size(280, 19);
            this.txtclearchecker_path.Text = "";
            this.numother_preview_replaysize.Maximum = 100000M;
            this.numother_preview_replaysize.Minimum = 1M;
            this.numother_preview_replaysize.Location = new Point(170, 190);
            this.numother_preview_replaysize.Name = "numother_preview_replaysize";
            this.numother_preview_replaysize.Size = new Size(80, 19);
            this.lblpreview_info.AutoSize = true;
            this.lblpreview_info.Location = new Point(170, 224);
            this.lblpreview_info.Name = "lblpreview_info";
            this.lblpreview_info.Text = "";
            this.lblpreview_caution_ram.AutoSize = true;
            this.lblpreview_caution_ram.ForeColor = Color.Tomato;
            this.lblpreview_caution_ram.Visible = false;
            this.lblpreview_caution_ram.Location = new Point(12, 290);
            this.lblpreview_caution_ram.Name = "lblpreview_caution_ram";
            this.lblpreview_caution_ram.Text = "Free memory is short for this replay size.";
            this.numgeneral_scenechange_r.Maximum = 255M;
            this.numgeneral_scenechange_r.Minimum = 0M;
            this.numgeneral_scenechange_r.Location = new Point(170, 320);
            this.numgeneral_scenechange_r.Name = "numgeneral_scenechange_r";
            this.numgeneral_scenechange_r.Size = new Size(56, 19);
            this.numgeneral_scenechange_g.Maximum = 255M;
            this.numgeneral_scenechange_g.Minimum = 0M;
            this.numgeneral_scenechange_g.Location = new Point(232, 320);
            this.numgeneral_scenechange_g.Name = "numgeneral_scenechange_g";
            this.numgeneral_scenechange_g.Size = new Size(56, 19);
            this.numgeneral_scenechange_b.Maximum = 255M;
            this.numgeneral_scenechange_b.Minimum = 0M;
            this.numgeneral_scenechange_b.Location = new Point(294, 320);
            this.numgeneral_scenechange_b.Name = "numgeneral_scenechange_b";
            this.numgeneral_scenechange_b.Size = new Size(56, 19);
            this.btngeneral_scenechange_pick.BackColor = DarkColor.Button;
            this.btngeneral_scenechange_pick.FlatStyle = FlatStyle.Flat;
            this.btngeneral_scenechange_pick.Location = new Point(356, 319);
            this.btngeneral_scenechange_pick.Name = "btngeneral_scenechange_pick";
            this.btngeneral_scenechange_pick.Size = new Size(70, 24);
            this.btngeneral_scenechange_pick.Text = "Pick";
            this.btngeneral_scenechange_pick.Click += new EventHandler(this.btngeneral_scenechange_pick_Click);
            //
            // open buttons, rtxt_description, timers
            //
            this.btnsetting_open_stopwatch.BackColor = DarkColor.Button;
            this.btnsetting_open_stopwatch.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_stopwatch.Location = new Point(8, 8);
            this.btnsetting_open_stopwatch.Name = "btnsetting_open_stopwatch";
            this.btnsetting_open_stopwatch.Size = new Size(150, 34);
            this.btnsetting_open_stopwatch.Text = "Stopwatch / Table";
            this.btnsetting_open_stopwatch.MouseDown += new MouseEventHandler(this.btnsetting_open_stopwatch_MouseDown);
            this.btnsetting_open_text.BackColor = DarkColor.Button;
            this.btnsetting_open_text.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_text.Location = new Point(8, 48);
            this.btnsetting_open_text.Name = "btnsetting_open_text";
            this.btnsetting_open_text.Size = new Size(150, 34);
            this.btnsetting_open_text.Text = "Text";
            this.btnsetting_open_text.MouseDown += new MouseEventHandler(this.btnsetting_open_text_MouseDown);
            this.btnsetting_open_video.BackColor = DarkColor.Button;
            this.btnsetting_open_video.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_video.Location = new Point(8, 88);
            this.btnsetting_open_video.Name = "btnsetting_open_video";
            this.btnsetting_open_video.Size = new Size(150, 34);
            this.btnsetting_open_video.Text = "Video";
            this.btnsetting_open_video.MouseDown += new MouseEventHandler(this.btnsetting_open_video_MouseDown);
            this.btnsetting_open_virtual.BackColor = DarkColor.Button;
            this.btnsetting_open_virtual.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_virtual.Location = new Point(8, 128);
            this.btnsetting_open_virtual.Name = "btnsetting_open_virtual";
            this.btnsetting_open_virtual.Size = new Size(150, 34);
            this.btnsetting_open_virtual.Text = "Virtual capture";
            this.btnsetting_open_virtual.MouseDown += new MouseEventHandler(this.btnsetting_open_virtual_MouseDown);
            this.btnsetting_open_screen.BackColor = DarkColor.Button;
            this.btnsetting_open_screen.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_screen.Location = new Point(8, 168);
            this.btnsetting_open_screen.Name = "btnsetting_open_screen";
            this.btnsetting_open_screen.Size = new Size(150, 34);
            this.btnsetting_open_screen.Text = "Screen capture";
            this.btnsetting_open_screen.MouseDown += new MouseEventHandler(this.btnsetting_open_screen_MouseDown);
            this.btnsetting_open_hotkey.BackColor = DarkColor.Button;
            this.btnsetting_open_hotkey.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_hotkey.Location = new Point(8, 208);
            this.btnsetting_open_hotkey.Name = "btnsetting_open_hotkey";
            this.btnsetting_open_hotkey.Size = new Size(150, 34);
            this.btnsetting_open_hotkey.Text = "Focus application";
            this.btnsetting_open_hotkey.MouseDown += new MouseEventHandler(this.btnsetting_open_hotkey_MouseDown);
            this.btnsetting_open_graph.BackColor = DarkColor.Button;
            this.btnsetting_open_graph.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_graph.Location = new Point(8, 248);
            this.btnsetting_open_graph.Name = "btnsetting_open_graph";
            this.btnsetting_open_graph.Size = new Size(150, 34);
            this.btnsetting_open_graph.Text = "Window restore";
            this.btnsetting_open_graph.MouseDown += new MouseEventHandler(this.btnsetting_open_graph_MouseDown);
            this.btnsetting_open_other1.BackColor = DarkColor.Button;
            this.btnsetting_open_other1.FlatStyle = FlatStyle.Flat;
            this.btnsetting_open_other1.Location = new Point(8, 288);
            this.btnsetting_open_other1.Name = "btnsetting_open_other1";
            this.btnsetting_open_other1.Size = new Size(150, 34);
            this.btnsetting_open_other1.Text = "Other";
            this.btnsetting_open_other1.MouseDown += new MouseEventHandler(this.btnsetting_open_other1_MouseDown);
            this.rtxt_description.BackColor = DarkColor.Description;
            this.rtxt_description.BorderStyle = BorderStyle.None;
            this.rtxt_description.ForeColor = DarkColor.Text;
            this.rtxt_description.Location = new Point(644, 8);
            this.rtxt_description.Name = "rtxt_description";
            this.rtxt_description.ReadOnly = true;
            this.rtxt_description.Size = new Size(288, 544);
            this.timcheckinterval.Interval = 16;
            this.timcheckinterval.Tick += new EventHandler(this.timcheckinterval_Tick);
            this.timstg_screencap_follow.Interval = 100;
            this.timstg_screencap_follow.Tick += new EventHandler(this.timstg_screencap_follow_Tick);
            //
            // MainSettingForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = DarkColor.Back;
            this.ClientSize = new Size(940, 560);
            this.Controls.AddRange(new Control[] { this.btnsetting_open_stopwatch, this.btnsetting_open_text, this.btnsetting_open_video, this.btnsetting_open_virtual, this.btnsetting_open_screen, this.btnsetting_open_hotkey, this.btnsetting_open_graph, this.btnsetting_open_other1, this.pnl_stopwatchwindow, this.pnl_textwindow, this.pnl_video, this.pnl_cvparameter, this.pnl_screencapture, this.pnl_hotkey, this.pnl_graph, this.pnl_otheroption1, this.rtxt_description });
            this.ForeColor = DarkColor.Text;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainSettingForm";
            this.Text = "Setting";
            this.Load += new EventHandler(this.MainSettingForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainSettingForm_FormClosing);
            this.pnl_stopwatchwindow.ResumeLayout(false);
            this.pnl_stopwatchwindow.PerformLayout();
            this.pnl_textwindow.ResumeLayout(false);
            this.pnl_textwindow.PerformLayout();
            this.pnl_video.ResumeLayout(false);
            this.pnl_video.PerformLayout();
            this.pnl_cvparameter.ResumeLayout(false);
            this.pnl_cvparameter.PerformLayout();
            this.pnl_screencapture.ResumeLayout(false);
            this.pnl_screencapture.PerformLayout();
            this.pnl_hotkey.ResumeLayout(false);
            this.pnl_hotkey.PerformLayout();
            this.pnl_graph.ResumeLayout(false);
            this.pnl_graph.PerformLayout();
            this.pnl_otheroption1.ResumeLayout(false);
            this.pnl_otheroption1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
