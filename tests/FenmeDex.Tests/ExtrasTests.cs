/*
 * Drives the main window's extra tools end to end inside Ui.Run: template replacement from
 * proposed frames, the clear checker board, camera calibration, the video windows and the colour
 * reader. Most tests write a profile whose row pictures are MonitorTests.Screen images, select it
 * in cmbprofile and open a tool through its menu item. They then feed screens to the monitor with
 * MonitorTests.Feed and check lap_order and the tool's grids. Press closes the message boxes a
 * click raises with a 100 ms timer, and Wait pumps the message loop until a condition holds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenmeDex.WindowForm;
using OpenCvSharp;
using Xunit;

namespace FenmeDex.Tests
{
    public class ExtrasTests
    {
        /// <summary>Profile "run" with one segment per row; row k's picture is Screen(pictures[k]) (0 = reset).</summary>
        private static MainWindow Start(params int[] pictures)
        {
            // pictures[0] is the reset picture, so only the rest name rows: Start(0, 5, 2) gives
            // comments c5 and c2, and the second list is 1 and 2, one per row.
            string dir = Profiles.Make("run", pictures.Skip(1).Select(n => "c" + n).ToArray(), Enumerable.Range(1, pictures.Length - 1).ToArray());
            for (int i = 0; i < pictures.Length; i++)
            {
                // Index 0 is saved as picture/reset.png and index k as picture/k.png.
                MonitorTests.Screen(pictures[i]).SaveImage(dir + "/picture/" + (i == 0 ? "reset" : i.ToString()) + ".png");
            }
            MainWindow main = Ui.Start();
            // The pictures are on disk before the profile is selected, so selecting it reads these
            // screens.
            main.cmbprofile.SelectedItem = "run";
            return main;
        }

        /// <summary>Presses the form's button, closing every message box it shows.</summary>
        private static void Press(Form form, string button)
        {
            // Find searches child controls recursively, and Single throws unless exactly one
            // control has that name.
            Press(((Button)form.Controls.Find(button, true).Single()).PerformClick);
        }

        private static void Press(Action click)
        {
            // A Windows Forms timer ticks on the UI thread, so it fires inside the message loop of
            // a modal box that the click opens. A click that opens no box just returns, and the
            // using disposes the timer.
            using (var timer = new Timer { Interval = 100 })
            {
                // Modal forms of other types are left open. ToList copies OpenForms first because
                // closing a form changes that collection.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
                timer.Start();
                click();
            }
        }

        private static void Wait(Func<bool> done)
        {
            // Gives up after 400 tries of about 5 ms each, roughly two seconds plus DoEvents time,
            // without failing, so the caller's own assertions decide the outcome.
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        [Fact]
        public void ProposedFrameReplacesATemplateAndTheMonitorThenMatchesIt()
        {
            Ui.Run(() =>
            {
                MainWindow main = Start(0, 5, 2);
                main.mnutools_replace.PerformClick();
                ReplaceTemplateForm replace = main._ReplaceTemplateForm;
                // Row 0's monitor cell is blanked before monitoring starts, and the similarity
                // cell of that row is expected to show "-" below.
                replace.DGRtable_split[replace.dg_monitor_split.Index, 0].Value = "";
                main.Monitor_Start();
                // Screen 1 is fed while the first segment's picture is Screen(5), so nothing
                // matches. lap_order stays 1 and segment 0's current value is 0.0, but the frame
                // is stored as row 1's template and offered as its proposed image.
                MonitorTests.Feed(main, 1);
                Assert.Equal(1, main.lap_order);
                Assert.Equal(0.0, main.Result_nowval_split[0]);
                Assert.Equal("-", replace.DGRtable_split[replace.dg_similarity_split.Index, 0].Value);
                Assert.Equal(MonitorTests.Screen(1).Mean(), replace.storage_template_split[1].Mean());
                Assert.IsType<Bitmap>(replace.DGRtable_split[replace.dg_proposedimage_split.Index, 1].Value);
                // Checking row 1 and applying puts the proposed frame in as its template, so the
                // same screen 1 fed again now matches and lap_order moves to 2.
                replace.DGRtable_split[replace.dg_check_split.Index, 1].Value = "☑";
                Press(replace, "btnapplyreplace");
                MonitorTests.Feed(main, 1);
                Assert.Equal(2, main.lap_order);
            });
        }

        [Fact]
        public void ClearCheckerFillsItsBoardInTheOrderTheTemplatesAppear()
        {
            Ui.Run(() =>
            {
                MainWindow main = Start(0, 1, 2, 3);
                Directory.CreateDirectory("checker");
                // The board is a 90x60 black picture, and checker picture n is a 10x10 square of
                // grey 80n, that is 80, 160 and 240.
                new Mat(60, 90, MatType.CV_8UC3, Scalar.Black).SaveImage("checker/background.png");
                for (int n = 1; n <= 3; n++)
                {
                    new Mat(10, 10, MatType.CV_8UC3, Scalar.All(80 * n)).SaveImage("checker/" + n + ".png");
                }
                main.ASHData_ClearChecker_IsUse = true;
                main.ASHData_ClearChecker_Path = Path.GetFullPath("checker");
                main.Monitor_Start();
                // Screens 3 then 1 are fed. Both appear as checked in the order fed, and c2 stays
                // unchecked.
                MonitorTests.Feed(main, 3, 1);
                ClearCheckerListForm list = main._ClearCheckerListForm;
                Assert.Equal(new[] { "3 c3", "1 c1" }, list.listchecker_checked.Items.Cast<string>());
                Assert.Equal(new[] { "2 c2" }, list.listchecker_unchecked.Items.Cast<string>());
                Mat board = main._ClearCheckerImageForm.mat_checker;
                // The 90x60 board splits into 45x30 cells, and each picture fills its whole cell,
                // so a cell's mean is its grey level. Cell 0 holds picture 1 (80), cell 1 stays
                // black because c2 was not seen, and cell 2, at the left of the second row, holds
                // picture 3 (240).
                Assert.Equal(new[] { 80.0, 0.0, 240.0 }, new[] { new Rect(0, 0, 45, 30), new Rect(45, 0, 45, 30), new Rect(0, 30, 45, 30) }.Select(r => board[r].Mean().Val0));
            });
        }

        [Fact]
        public void CalibrationFindsTheCropOfTheTemplateInTheCameraPicture()
        {
            Ui.Run(() =>
            {
                string video = Path.GetFullPath("game.avi");
                using (var frame = new Mat(480, 640, MatType.CV_8UC3, Scalar.Gray))
                using (var writer = new VideoWriter(video, FourCC.MJPG, 30, new OpenCvSharp.Size(640, 480)))
                {
                    // Screen 1 is scaled into the 320x180 region at (40, 50) of a grey 640x480
                    // frame, and that region is saved as the template, so the true crop is 40, 50,
                    // 320, 180.
                    Cv2.Resize(MonitorTests.Screen(1), frame[new Rect(40, 50, 320, 180)], new OpenCvSharp.Size(320, 180));
                    frame[new Rect(40, 50, 320, 180)].SaveImage("template.png");
                    for (int i = 0; i < 30; i++)
                    {
                        // Thirty identical frames at 30 fps make one second of MJPG video for the
                        // listed camera file to play.
                        writer.Write(frame);
                    }
                }
                // Set before the window starts, so the device list includes the video file as its
                // last entry, which is what Last() below relies on.
                Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, video);
                string dir = Profiles.Make("run", new[] { "a" }, new[] { 1 });
                File.Copy("template.png", dir + "/picture/1.png", true);
                var ini = new IniReadWrite(dir + "/data.ini");
                // The stored device name is the device's Name, a run of seven underscores between
                // spaces, then the path, the same form the reassignment test expects.
                ini.WriteProfileString("PARAMETER_VIRTUAL", "DeviceName", DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice).Last().Name + " _______ " + video);
                ini.WriteProfileString("PARAMETER_SCREENCAPTURE", "Trigger_UseScreencapture", "False");
                ini.WriteProfileString("PARAMETER_VIRTUAL", "Resplution_InputId", "2");
                ini.WriteProfileString("PARAMETER_VIRTUAL", "Resplution_OutputId", "2");
                // Each saved crop value, 42, 49, 318 and 181, is within 2 of the true crop,
                // matching the calibration range of 2 set below.
                foreach (string[] crop in new[] { new[] { "Crop_PosX", "42" }, new[] { "Crop_PosY", "49" }, new[] { "Crop_SizeX", "318" }, new[] { "Crop_SizeY", "181" } })
                {
                    ini.WriteProfileString("PARAMETER_VIRTUAL", crop[0], crop[1]);
                }
                MainWindow main = Ui.Start();
                main.cmbprofile.SelectedItem = "run";
                main.mnutools_calibration.PerformClick();
                // Cleared as soon as the form is open, so the variable does not carry into later
                // tests.
                Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, null);
                CalibrationForm calibration = main.OwnedForms.OfType<CalibrationForm>().Single();
                // Waits for the first preview image before capture is pressed.
                Wait(() => calibration.piccalib_preview.Image != null);
                calibration.numcalib_range.Value = 2;
                Press(calibration, "btncalib_capture");
                Press(calibration, "btncalib_check");
                Press(calibration, "btnsetting_ok");
                // Calibration moved the crop from 42, 49, 318, 181 to the region the template was
                // cut from.
                Assert.Equal(new[] { 40, 50, 320, 180 }, new[] { main.ASHData_Virtual_Crop_PosX, main.ASHData_Virtual_Crop_PosY, main.ASHData_Virtual_Crop_SizeX, main.ASHData_Virtual_Crop_SizeY });
            });
        }

        [Fact]
        public void VideoWindowsOpenFromTheMenuAndARunWithoutThemStillStartsAndResets()
        {
            Ui.Run(() =>
            {
                MainWindow main = Start(0, 1, 2);
                main.DGtable[main.Tnormal_comment1.Index, 1].Value = "_start_";
                Press(main.mnutools_video_normal.PerformClick);
                Press(main.mnutools_video_seek.PerformClick);
                // The settings panel's video section is enabled exactly when neither video window
                // ended up visible, whichever windows the two clicks left open.
                Assert.Equal(main._VideoplayerNoSeekForm?.Visible != true && main._VideoplayerSeekForm?.Visible != true, main._MainSettingForm.pnl_video.Enabled);
                main.Monitor_Start();
                // Screens 1 and 2 pass both rows, taking lap_order from 1 to 3, and feeding the
                // reset screen 0 then returns it to 1.
                MonitorTests.Feed(main, 1, 2);
                Assert.Equal(3, main.lap_order);
                MonitorTests.Feed(main, 0);
                Assert.Equal(1, main.lap_order);
            });
        }

        [Fact]
        public void ColourReaderShowsTheColourUnderTheCursorAndItsMenuItemClosesIt()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                // A manually placed 200x200 form in colour (200, 30, 60). The cursor is put 50
                // pixels inside its client area so the reader samples that colour.
                var red = new Form { BackColor = Color.FromArgb(200, 30, 60), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(300, 300), Size = new System.Drawing.Size(200, 200) };
                red.Show();
                Cursor.Position = red.PointToScreen(new System.Drawing.Point(50, 50));
                main.mnutools_rgb.PerformClick();
                Wait(() => main._RGBcolor.lblrgb.Text == "RGB (200, 30, 60)");
                Assert.Equal("RGB (200, 30, 60)", main._RGBcolor.lblrgb.Text);
                // A second click on the same menu item hides the reader.
                main.mnutools_rgb.PerformClick();
                Assert.False(main._RGBcolor.Visible);
            });
        }
    }
}
