/*
 * Drives the monitoring code with generated 640x360 frames and checks how matches move the run
 * forward. StartRun builds a profile whose row pictures are those same frames, so Screen(k)
 * matches row k. Feed hands frames straight to Monitor_Frame. The desktop and capture-device tests
 * instead let the monitor read its own frames and stop it once lap_order reaches 2. Together the
 * tests cover segment passing, the split table and personal best, reset, loading timing,
 * split-table commands and the similarity details view.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenmeDex.WindowForm;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using Xunit;

namespace FenmeDex.Tests
{
    public class MonitorTests
    {
        /// <summary>Screen n of a test game (0 = reset screen), 640x360: a coloured field, a disc and the number.</summary>
        internal static Mat Screen(int n)
        {
            // The field colour depends on n, so different screens differ in more than the digit;
            // for example n = 2 gives (80, 90, 160) and n = 9 gives (104, 90, 20).
            var screen = new Mat(360, 640, MatType.CV_8UC3, new Scalar(40 * n % 256, 90, 200 - 20 * n));
            // The disc centre also moves with n: n = 1 puts it at (160, 130), n = 2 at (260, 170)
            // and n = 9 at (440, 90).
            Cv2.Circle(screen, new OpenCvSharp.Point(60 + 100 * n % 520, 90 + 40 * n % 180), 50, Scalar.White, -1);
            Cv2.PutText(screen, n.ToString(), new OpenCvSharp.Point(260, 270), HersheyFonts.HersheySimplex, 7, Scalar.Black, 14);
            return screen;
        }

        /// <summary>Profile "run" (row k's picture is Screen(k), loading1.png is Screen(9)), opened in the main window.</summary>
        private static MainWindow StartRun(string[] comments, int[] syncs, Action<string> setup = null)
        {
            string dir = Profiles.Make("run", comments, syncs);
            // The profile's pictures are replaced by full-size frames so Screen(k) matches row k;
            // index 0 writes reset.png.
            for (int i = 0; i <= comments.Length; i++)
            {
                Screen(i).SaveImage(dir + "/picture/" + (i == 0 ? "reset" : i.ToString()) + ".png");
            }
            // loading1.png is the picture of the first loading row, which
            // LoadingCheckerTimesWhileItsPictureMatches enables.
            Screen(9).SaveImage(dir + "/picture/loading1.png");
            // setup runs after the pictures are written and before the main window starts, so its
            // file edits are in place when the profile is selected.
            setup?.Invoke(dir);
            MainWindow main = Ui.Start();
            main.cmbprofile.SelectedItem = "run";
            for (int row = 1; row <= comments.Length; row++)
            {
                // Grid row k is profile row k because row 0 is the reset row. Comments containing
                // an underscore (_start_, _stop_) get "1" in the key column and all others get
                // "0".
                main.DGtable[main.Tnormal_key.Index, row].Value = comments[row - 1].Contains("_") ? "1" : "0";
            }
            return main;
        }

        private static MainWindow StartSplits(Action<string> setup = null)
        {
            // Gives four one-row segments: 1 _start_, 2 a, 3 b and 4 _stop_. Frames 1 to 4 pass
            // them in order, and frame 0 is the reset screen.
            return StartRun(new[] { "_start_", "a", "b", "_stop_" }, new[] { 1, 2, 3, 4 }, setup);
        }

        internal static void Feed(MainWindow main, params int[] screens)
        {
            foreach (int n in screens)
            {
                // Each frame is built from Screen(n), handed to Monitor_Frame and disposed as soon
                // as that call returns.
                using (Mat frame = Screen(n))
                {
                    main.Monitor_Frame(frame);
                }
            }
        }

        /// <summary>Lets the monitor read frames (at most a second) until the run starts, then stops it; the run has started.</summary>
        private static void MonitorUntilTheRunStarts(MainWindow main)
        {
            // Polls at most 200 times with a 5 ms sleep, which is about one second plus message
            // pumping. DoEvents lets work posted to the UI thread run between polls.
            for (int i = 0; i < 200 && main.lap_order < 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            // The monitor is stopped before the asserts, so lap_order is checked after reading has
            // ended.
            main.mnumonitor_stop.PerformClick();
            Assert.Equal(2, main.lap_order);
            Assert.True(main.sw_RTAwatch.IsRunning);
        }

        private static string Cell(StopwatchTableForm table, DataGridViewColumn column, int row)
        {
            // Convert.ToString turns a null cell into an empty string instead of throwing.
            return Convert.ToString(table.DGStopwatch[column.Index, row].Value);
        }

        [Fact]
        public void SegmentPassesWhenAllItsRowsMatchOrAnyOfThemWithAndorZero()
        {
            Ui.Run(() =>
            {
                // Makes two segments of two rows each: rows 1-2 form segment 1 and rows 3-4 form
                // segment 2.
                MainWindow main = StartRun(new[] { "a", "b", "c", "d" }, new[] { 1, 1, 2, 2 });
                for (int row = 1; row <= 4; row++)
                {
                    // Odd rows compare the left half (px 0, width 320) and even rows compare the
                    // right half (px 320). A frame can therefore satisfy one row of a segment
                    // without the other.
                    main.DGtable[main.Tnormal_px.Index, row].Value = row % 2 == 1 ? "0" : "320";
                    main.DGtable[main.Tnormal_sx.Index, row].Value = "320";
                }
                // andor 0 on row 3 makes segment 2 pass when any one of its rows matches.
                main.DGtable[main.Tnormal_andor.Index, 3].Value = "0";
                main.Monitor_Start();
                Feed(main, 1);
                // Screen(1) matches row 1 only (index 0 is the reset row). Its right half differs
                // from row 2's picture Screen(2), so segment 1 does not pass and lap_order stays
                // at 1.
                Assert.Equal(new[] { 0, 1, 0, 0, 0 }, main.Array_matching);
                Assert.Equal(1, main.lap_order);
                using (Mat both = Screen(1))
                using (Mat right = Screen(2))
                {
                    // The combined frame has Screen(1)'s left half and Screen(2)'s right half, so
                    // it matches both rows of segment 1 at once.
                    right[new Rect(320, 0, 320, 360)].CopyTo(both[new Rect(320, 0, 320, 360)]);
                    main.Monitor_Frame(both);
                }
                Assert.Equal(2, main.lap_order);
                // Screen(4) matches only row 4's right half, yet segment 2 passes because of andor
                // 0 on row 3.
                Feed(main, 4);
                Assert.Equal(3, main.lap_order);
            });
        }

        [Fact]
        public void StartSplitsAndStopFillTheSplitTableAndKeepThePersonalBest()
        {
            Ui.Run(() =>
            {
                // Appends stopwatch rows for a, b and _stop_. The second field holds 00:10.00,
                // 00:20.00 and 00:30.00 (10 * i + 10 seconds), which sum to the 01:00.00 shown
                // later as sum of best. The third field holds 00:10.00, 00:30.00 and 01:00.00, and
                // the next two fields hold 999:59.99.
                MainWindow main = StartSplits(dir => File.AppendAllLines(dir + "/stopwatch.csv", new[] { "a", "b", "_stop_" }.Select((c, i) => "\"" + c + "\",\"00:" + (10 * i + 10) + ".00\",\"" + new[] { "00:10.00", "00:30.00", "01:00.00" }[i] + "\",\"999:59.99\",\"999:59.99\",\"-\",\"-\",\"-\",\"-\",\"-\",\"-\",\"-\"")));
                main.mnumonitor_stopwatch.PerformClick();
                main.mnumonitor_text.PerformClick();
                StopwatchTableForm table = main._Stopwatch_Table;
                table.DGStopwatch[table.dgsw_comment.Index, 1].Value = null;
                main.mnumonitor_start.PerformClick();
                // At start the notes pane shows row 1's note. Once frames 0 and 1 start the run,
                // it shows row 2's note.
                Assert.Contains("note 1", main._TextForm.rtxt1.Text);
                Feed(main, 0, 1);
                Assert.True(main.sw_RTAwatch.IsRunning);
                Assert.Equal("[SumofBest Seg] 01:00.00", main._Stopwatch_window.Controls["lblsw_sob"].Text);
                Assert.Contains("note 2", main._TextForm.rtxt1.Text);
                // The 30 ms pause makes the first split at least 00:00.03, so it cannot format as
                // 00:00.00.
                System.Threading.Thread.Sleep(30);
                // Frames 2, 3 and 4 pass a, b and _stop_. This stops the watch and leaves
                // lap_order at 5, one past the last row.
                Feed(main, 2, 3, 4);
                Assert.False(main.sw_RTAwatch.IsRunning);
                Assert.Equal(5, main.lap_order);
                string[] splits = Enumerable.Range(0, 3).Select(row => Cell(table, table.dgsw_splittime, row)).ToArray();
                Assert.All(splits, split => Assert.Matches(@"^00:00\.\d\d$", split));
                Assert.NotEqual("00:00.00", splits[0]);
                // The finished run is expected to become the personal best, so the PB split column
                // must equal the splits just recorded.
                Assert.Equal(splits, Enumerable.Range(0, 3).Select(row => Cell(table, table.dgsw_splittime_pb, row)));
                // Builds the last row's segment PB followed by its split, quoted and
                // comma-separated as stopwatch.csv stores them.
                string pb = "\"" + Cell(table, table.dgsw_segmenttime_pb, 2) + "\",\"" + splits[2] + "\"";
                main.ASHData_ClearChecker_IsUse = true;
                main.mnumonitor_stopwatch.PerformClick();
                Assert.Equal("Finish.", main._Stopwatch_window.Controls["lblsw_next"].Text);
                main.Close();
                // Closing the window must have written this PB pair into the fourth line of the
                // saved stopwatch.csv.
                Assert.Contains(pb, File.ReadAllLines("profile/run/stopwatch.csv")[3]);
                Assert.False(main._Stopwatch_window.Visible);
            });
        }

        [Fact]
        public void ResetScreenResetsTheRun()
        {
            Ui.Run(() =>
            {
                MainWindow main = StartSplits();
                main.mnumonitor_text.PerformClick();
                main.Monitor_Start();
                // Frames 1, 2 and 3 pass _start_, a and b, so lap_order becomes 4.
                Feed(main, 1, 2, 3);
                Assert.Equal(4, main.lap_order);
                // Frame 0 matches reset.png and returns the run to lap_order 1. The stopwatch is
                // stopped at zero, the maximum split similarity goes back to -9.999999999E+09, and
                // the reset row's current similarity is 100.
                Feed(main, 0);
                Assert.Equal(1, main.lap_order);
                Assert.False(main.sw_RTAwatch.IsRunning);
                Assert.Equal(0, main.sw_RTAwatch.ElapsedMilliseconds);
                Assert.Equal(-9.999999999E+09, main.Result_maxval_split[1]);
                Assert.Equal(100.0, main.Result_nowval_split[0]);
                Assert.Contains("note 1", main._TextForm.rtxt1.Text);
            });
        }

        [Fact]
        public void LoadingCheckerTimesWhileItsPictureMatches()
        {
            Ui.Run(() =>
            {
                MainWindow main = StartSplits();
                // Enables only the first loading row, whose picture loading1.png is Screen(9).
                main.DG_loading[main.Tloading_enable.Index, 0].Value = "1";
                main.Monitor_Start();
                Assert.True(main.Trigger_Monitor_loading);
                Feed(main, 9);
                // Index 1 of Status_loading and Stopwatch_loading belongs to loading grid row 0.
                // The test expects 1 while its picture matches, 0 for the row that was never
                // enabled, and 2 once the picture stops matching.
                Assert.Equal(1, main.Status_loading[1]);
                Assert.True(main.Stopwatch_loading[1].IsRunning);
                Assert.Equal(0, main.Status_loading[2]);
                // The 20 ms pause means the measured loading time must be at least 20 ms.
                System.Threading.Thread.Sleep(20);
                Feed(main, 5);
                Assert.Equal(2, main.Status_loading[1]);
                Assert.False(main.Stopwatch_loading[1].IsRunning);
                Assert.True(main.Stopwatch_loading[1].ElapsedMilliseconds >= 20);
                // The maximum similarity above 99 comes from Screen(9), and the minimum below 95
                // comes from Screen(5).
                Assert.True(main.Result_maxval_loading[1] > 99 && main.Result_minval_loading[1] < 95);
            });
        }

        [Fact]
        public void SplitTableInitializeAndClearCommands()
        {
            Ui.Run(() =>
            {
                MainWindow main = StartSplits();
                main.mnumonitor_stopwatch.PerformClick();
                StopwatchTableForm table = main._Stopwatch_Table;
                ToolStripItemCollection menu = table.ContextMenuStrip1.Items;
                // The initialize command asks for confirmation. A 100 ms timer answers Yes by
                // setting DialogResult on the last open form, which is the dialog while it is
                // shown.
                var yes = new Timer { Interval = 100 };
                yes.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Last().DialogResult = DialogResult.Yes;
                yes.Start();
                menu["InitializeToolStripMenuItem"].PerformClick();
                yes.Dispose();
                // After initializing, the split table holds the rows after _start_ (a, b, _stop_),
                // with PB splits at 999:59.99.
                Assert.Equal(new[] { "a", "b", "_stop_" }, Enumerable.Range(0, 3).Select(row => Cell(table, table.dgsw_comment, row)));
                Assert.Equal("999:59.99", Cell(table, table.dgsw_splittime_pb, 2));
                table.DGStopwatch[table.dgsw_segmenttime_best.Index, 0].Value = "00:10.00";
                table.DGStopwatch[table.dgsw_bestsplittime.Index, 0].Value = "00:10.00";
                table.DGStopwatch[table.dgsw_splittime_pb.Index, 1].Value = "00:20.00";
                // Clear best time resets the best segment to 999:59.99 and the best split to "-"
                // but keeps the PB set on row 1. Clear personal best then resets that as well.
                menu["ClearBestTimeToolStripMenuItem"].PerformClick();
                Assert.Equal("999:59.99", Cell(table, table.dgsw_segmenttime_best, 0));
                Assert.Equal("-", Cell(table, table.dgsw_bestsplittime, 0));
                Assert.Equal("00:20.00", Cell(table, table.dgsw_splittime_pb, 1));
                menu["ClearPersonalBestToolStripMenuItem"].PerformClick();
                Assert.Equal("999:59.99", Cell(table, table.dgsw_splittime_pb, 1));
                // Pasting at cell (0,0): a tab moves to the next column and a newline to the next
                // row. So x and y fill row 0, and z goes to row 1, column 0.
                Clipboard.SetText("x\ty\nz");
                table.DGStopwatch.CurrentCell = table.DGStopwatch[0, 0];
                // DGStopwatch_KeyDown is private, so Ctrl+V is delivered through reflection.
                typeof(StopwatchTableForm).GetMethod("DGStopwatch_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(table, new object[] { table.DGStopwatch, new KeyEventArgs(Keys.Control | Keys.V) });
                Assert.Equal(new[] { "x", "y", "z" }, new[] { Cell(table, table.DGStopwatch.Columns[0], 0), Cell(table, table.DGStopwatch.Columns[1], 0), Cell(table, table.DGStopwatch.Columns[0], 1) });
            });
        }

        [Fact]
        public void MonitoringTheDesktopPassesTheSegmentWhosePictureIsShownThere()
        {
            Ui.Run(() =>
            {
                MainWindow main = StartSplits();
                // Shows Screen(1) in a borderless, topmost 640x360 window at the screen's top-left
                // corner, so the desktop monitor can find the _start_ row's picture.
                using (Mat picture = Screen(1).CvtColor(ColorConversionCodes.BGR2BGRA))
                using (var shown = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, TopMost = true, BackgroundImage = picture.ToBitmap() })
                {
                    shown.Bounds = new System.Drawing.Rectangle(0, 0, 640, 360);
                    shown.Show();
                    main.mnumonitor_start.PerformClick();
                    MonitorUntilTheRunStarts(main);
                }
            });
        }

        [Fact]
        public void MonitoringReadsTheCaptureDeviceAndShowsSimilarities()
        {
            Ui.Run(() =>
            {
                // Records frames 0, 0, 1, 1, 1, 1, 1 into an MJPG file that the monitor reads
                // through the capture device.
                string video = Path.GetFullPath("game.avi");
                using (var writer = new VideoWriter(video, FourCC.MJPG, 30, new OpenCvSharp.Size(640, 360)))
                {
                    foreach (int n in new[] { 0, 0, 1, 1, 1, 1, 1 })
                    {
                        writer.Write(Screen(n));
                    }
                }
                // The camera-file variable points at the recording until monitoring has started,
                // then it is cleared.
                Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, video);
                MainWindow main = StartSplits(dir =>
                {
                    var ini = new IniReadWrite(dir + "/data.ini");
                    // DeviceName joins the name of the last video input device and the file path
                    // with " _______ ". Screen capture is switched off so frames come from the
                    // device, and Fps is set to 1000.
                    ini.WriteProfileString("PARAMETER_VIRTUAL", "DeviceName", DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice).Last().Name + " _______ " + video);
                    ini.WriteProfileString("PARAMETER_SCREENCAPTURE", "Trigger_UseScreencapture", "False");
                    ini.WriteProfileString("PARAMETER_VIRTUAL", "Fps", "1000");
                });
                // Row 2's first comment is cleared, so its name cell in the details grid is
                // expected to be empty.
                main.DGtable[main.Tnormal_comment1.Index, 2].Value = null;
                main.mnumonitor_detail.PerformClick();
                main.mnumonitor_start.PerformClick();
                Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, null);
                MonitorUntilTheRunStarts(main);
                DataGridView details = main._MonitorDetailForm.Controls.OfType<DataGridView>().Single(grid => grid.Name == "DGDetail_split");
                // Row 0 of the details grid is the reset row. Its column 4 should be above 90
                // after the recording's two reset frames, and its column 1 should read "reset".
                Assert.True(Convert.ToDouble(details[4, 0].Value) > 90);
                Assert.Equal("reset", details[1, 0].Value);
                Assert.Equal("", details[1, 2].Value);
            });
        }
    }
}
