/*
 * Drives the settings window's side menu and its status readouts. Each MouseDown handler brings
 * one settings panel to the front, loads that section's localized help text from an embedded
 * resource into the description box through ReadResoucetextfile, and marks its own button through
 * ChangeButtonColor. The language comes from the owning MainWindow, so Owner must be a MainWindow
 * or the cast throws. A timer tick shows the measured tick rate, the time span a replay buffer
 * would cover, an estimate of its memory use and the free physical memory, and raises a RAM
 * warning when the free memory runs short.
 */
using Microsoft.VisualBasic.Devices;
using NAudio.Gui;
using OpenCvSharp;
using FenmeDex.Theme;
using SharpDX.DXGI;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using DataFormats = System.Windows.Forms.DataFormats;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using NumericUpDown = System.Windows.Forms.NumericUpDown;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Panel = System.Windows.Forms.Panel;
using PictureBox = System.Windows.Forms.PictureBox;
using Timer = System.Windows.Forms.Timer;
using Window = System.Windows.Window;

namespace FenmeDex
{
    public partial class MainSettingForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// After switching to the window-restore section, this handler clicks the refresh button in
        /// code so that its Click handler runs each time the section is opened.
        /// </summary>
        private void btnsetting_open_graph_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_graph.BringToFront();
            // Only "ja-JP" and "en" load a text; for any other value nothing is read, so the
            // description box keeps the text of the section shown before.
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_08_WinRestore_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_08_WinRestore_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_graph);
            btnwinrestore_refresh.PerformClick();
        }

        private void btnsetting_open_hotkey_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_hotkey.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_06_Hotkey_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_06_Hotkey_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_hotkey);
        }

        private void btnsetting_open_other1_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_otheroption1.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_13_Other01_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_13_Other01_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_other1);
        }

        private void btnsetting_open_screen_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_screencapture.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_02_ScreenCapture_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_02_ScreenCapture_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_screen);
        }

        private void btnsetting_open_stopwatch_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_stopwatchwindow.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_11_Stopwatch_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_11_Stopwatch_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_stopwatch);
        }

        private void btnsetting_open_text_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_textwindow.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_10_Text_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_10_Text_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_text);
        }

        private void btnsetting_open_video_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_video.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_09_Video_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_09_Video_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_video);
        }

        private void btnsetting_open_virtual_MouseDown(object sender, MouseEventArgs e)
        {
            pnl_cvparameter.BringToFront();
            if (((MainWindow)Owner).ASHBaseData_Language == "ja-JP")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_01_VirtualCapture_jp.txt", "desc");
            }
            else if (((MainWindow)Owner).ASHBaseData_Language == "en")
            {
                ReadResoucetextfile("FenmeDex.Resources.Description.Desc_01_VirtualCapture_en.txt", "desc");
            }
            ChangeButtonColor(btnsetting_open_virtual);
        }

        /// <summary>
        /// Clears the description box, then reads the whole embedded resource as UTF-8 text; only
        /// the location "desc" writes that text back, so any other location leaves the box empty.
        /// </summary>
        private void ReadResoucetextfile(string resourceName, string location)
        {
            rtxt_description.Clear();
            StreamReader stream;
            stream = (new StreamReader(myAssembly.GetManifestResourceStream(resourceName), Encoding.UTF8));
            string strDescription = stream.ReadToEnd();
            stream.Close();
            stream.Dispose();
            if (location=="desc") rtxt_description.Text = strDescription;
        }

        /// <summary>
        /// The tick rate is 1000 divided by the mean milliseconds per tick; for example, 5000 ms
        /// elapsed over 100 ticks gives 50 ms per tick, shown as 20.0.
        /// </summary>
        private void timcheckinterval_Tick(object sender, EventArgs e)
        {
            //時刻の再取得をしていない所で採取したインターバルの表示
            var result = 1000.0 / (sw_interval.Elapsed.TotalMilliseconds / checkinterval_count);
            //システムで利用できる空きメモリ量
            int unit =  1024 * 1024;
            // AvailablePhysicalMemory is in bytes; dividing by 1024*1024 gives whole megabytes,
            // with the remainder dropped.
            int freeMemory = Convert.ToInt32(new ComputerInfo().AvailablePhysicalMemory / (ulong)unit);

            // Mean tick interval times the replay size, in seconds: at 50 ms per tick and a replay
            // size of 600 this is 30000 ms, so 30 s, shown as 00:00:30. Convert.ToInt32 rounds the
            // seconds rather than truncating them.
            TimeSpan ts = new TimeSpan(0,0,Convert.ToInt32(sw_interval.Elapsed.TotalMilliseconds/checkinterval_count*Convert.ToInt32(numother_preview_replaysize.Value) / 1000));
            string strTime = ts.ToString(@"hh\:mm\:ss");

            //再生キャッシュを1024*360（640*360の60%：360pは16:9の規格にしている）でスクショ一枚であることを想定した消費メモリ容量の目安。
            int cacheMemory = 75 + (int)Math.Round(3.09e-06 * Preview_Size * (int)Math.Round(numother_preview_replaysize.Value));
            // The label has four lines: rate, replay span, estimated cache in MB and free memory
            // in MB. The estimate is 75 MB plus 3.09e-06 times Preview_Size per frame; if
            // Preview_Size were 368640 (1024*360), 600 frames would add about 684, for 759 MB.
            lblpreview_info.Text = String.Format("{0:f1}", result)+ "\r\n" + strTime + "\r\n" + cacheMemory.ToString()+" MB \r\n"+freeMemory.ToString() +" MB";
            
            // The warning is hidden only when free memory exceeds the estimate by more than 768
            // MB; with a 759 MB estimate the free memory must be above 1527 MB.
            if (freeMemory > cacheMemory + 768) lblpreview_caution_ram.Visible = false;
            else lblpreview_caution_ram.Visible = true;
                
            // The count is raised after the display, so each tick's rate divides the stopwatch's
            // total time by the number of ticks counted before it.
            checkinterval_count++;
        }

        private void numgeneral_fps_wgc_ValueChanged(object sender, EventArgs e)
        {
            // The effective capture rate is the monitor refresh rate divided by the chosen value,
            // cut down to one decimal: 144 Hz with a value of 7 gives 20.57, times 10 is 205.7,
            // floored to 205, shown as "144 Hz -> 20.5 FPS".
            lblgeneral_monitor_refreshrate.Text = Monitor_RefRate.ToString() + " Hz" + " -> " + (Math.Floor(10 * Monitor_RefRate / (double)numgeneral_fps_wgc.Value) / 10).ToString() + " FPS";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, and
            // only if it was created; the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
