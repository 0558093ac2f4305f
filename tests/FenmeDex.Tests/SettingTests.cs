/*
 * Exercises the settings window opened from the main window. Changed values must be handed back to
 * the main window and survive a restart, and every panel shows its description in the chosen
 * language. Further tests cover the edited resolution list, the colour picker, the camera crop
 * preview, the RTF notes editor and the diagnostics labels. Open clicks the settings menu and
 * pumps messages before reading main._MainSettingForm. Click presses private buttons by their
 * field names through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenmeDex.WindowForm;
using OpenCvSharp;
using Xunit;

namespace FenmeDex.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// Designer controls and event handlers are private instance members, so every reflection
        /// lookup here uses these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static MainSettingForm Open(MainWindow main)
        {
            main.mnusetting.PerformClick();
            // DoEvents lets the work queued by the click finish before the form is read.
            Application.DoEvents();
            return main._MainSettingForm;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.GetType().GetField(button, Private).GetValue(form)).PerformClick();
        }

        [Fact]
        public void ChangedSettingsAreHandedBackAndSurviveARestart()
        {
            Ui.Run(() =>
            {
                // Presets the default profile's DeviceName so the test can later check that it was
                // not overwritten.
                new IniReadWrite("profile/default/data.ini").WriteProfileString("PARAMETER_VIRTUAL", "DeviceName", "Old camera _______ /dev/video9");
                MainWindow main = Ui.Start();
                MainSettingForm setting = Open(main);
                setting.numstopwatch_fontsize.Value = 30;
                setting.chktable_vs_best.Checked = true;
                setting.rdoscreencap_type_window.Checked = true;
                setting.txtscreencap_crop_sizex.Text = "320";
                setting.cmbscreencap_viewresolution.SelectedItem = "Cropped";
                // Closing the settings hands the values back, so font size 30 and crop width 320
                // show up on the main window.
                setting.Close();
                Assert.Equal(30, main.ASHData_Stopwatch_FontSize);
                Assert.Equal(320, main.Main_Sout_SizeX);
                main.Close();
                // After the main window closes, the preset DeviceName in data.ini must still be
                // unchanged.
                Assert.Equal("Old camera _______ /dev/video9", new IniReadWrite("profile/default/data.ini").GetProfileString("PARAMETER_VIRTUAL", "DeviceName", ""));

                // A new start reopens the settings with each changed value, so the values were
                // saved and not only handed back.
                setting = Open(Ui.Start());
                Assert.Equal(30, setting.numstopwatch_fontsize.Value);
                Assert.True(setting.chktable_vs_best.Checked);
                Assert.True(setting.rdoscreencap_type_window.Checked);
                Assert.Equal("320", setting.txtscreencap_crop_sizex.Text);
                Assert.Equal("Cropped", setting.cmbscreencap_viewresolution.SelectedItem);
            });
        }

        [Fact]
        public void EveryPanelOpensWithItsDescriptionInTheChosenLanguage()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                MainSettingForm setting = Open(main);
                // Before the language changes, the first panel's description is in English.
                Assert.StartsWith("Stopwatch window", setting.rtxt_description.Text);
                setting.cmbother_language.SelectedItem = "ja-JP";
                setting.Close();
                // The language choice is in Base.ini as soon as the settings window closes.
                Assert.Equal("ja-JP", new IniReadWrite("./savedata/Base.ini").GetProfileString("BASE", "Language", ""));

                setting = Open(main);
                // Calls each panel's private MouseDown handler with null sender and args and
                // collects the description it shows.
                string[] texts = new[] { "stopwatch", "text", "video", "virtual", "screen", "hotkey", "graph", "other1" }.Select(panel =>
                {
                    typeof(MainSettingForm).GetMethod("btnsetting_open_" + panel + "_MouseDown", Private).Invoke(setting, new object[] { null, null });
                    return setting.rtxt_description.Text;
                }).ToArray();
                Assert.Equal(8, texts.Distinct().Count());
                // Eight distinct texts, each containing kana (U+3040 to U+30FF), show that every
                // panel loaded its own Japanese description.
                Assert.All(texts, text => Assert.Matches("[\u3040-\u30ff]", text));
                // The last panel opened, other1, is expected to be the front control of the
                // settings form.
                Assert.Same(setting.pnl_otheroption1, setting.Controls[0]);
            });
        }

        [Fact]
        public void EditedResolutionListIsKeptInBaseIni()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                MainSettingForm setting = Open(main);
                // A 50 ms timer waits until the resolution editor is visible, then disposes itself
                // so it acts only once. It enters 400x225, adds it and presses OK.
                var timer = new Timer { Interval = 50, Enabled = true };
                timer.Tick += (sender, e) =>
                {
                    EditResolutionForm edit = Application.OpenForms.OfType<EditResolutionForm>().SingleOrDefault();
                    if (edit == null || !edit.Visible)
                    {
                        return;
                    }
                    timer.Dispose();
                    edit.numresolution_sizex.Value = 400;
                    edit.numresolution_sizey.Value = 225;
                    Click(edit, "btnadd");
                    Click(edit, "btnok");
                };
                Click(setting, "btnvirtual_edit_output");
                // The new resolution is added last to the output list. Closing the settings stores
                // the list in Base.ini ending with Cropped and then 400x225.
                Assert.Equal("400x225", setting.cmbvirtual_resolution_output.Items.Cast<string>().Last());
                setting.Close();
                Assert.EndsWith(",Cropped,400x225", new IniReadWrite("./savedata/Base.ini").GetProfileString("RESOLUTION", "Virtual_Output", ""));
            });
        }

        [Fact]
        public void PickedColourGoesToTheSceneChangeColour()
        {
            Ui.Run(() =>
            {
                MainSettingForm setting = Open(Ui.Start());
                Click(setting, "btngeneral_scenechange_pick");
                GetRGBcolorForScenechange picker = setting.OwnedForms.OfType<GetRGBcolorForScenechange>().Single();
                // After GetRGB, clicking the colour box must copy Rvalue, Gvalue and Bvalue into
                // the scene-change numerics and dispose the picker.
                picker.GetRGB();
                typeof(GetRGBcolorForScenechange).GetMethod("piccolor_Click", Private).Invoke(picker, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { picker.Rvalue, picker.Gvalue, picker.Bvalue },
                    new[] { setting.numgeneral_scenechange_r.Value, setting.numgeneral_scenechange_g.Value, setting.numgeneral_scenechange_b.Value }.Select(v => (int)v));
                Assert.True(picker.IsDisposed);
            });
        }

        [Fact]
        public void CameraCropIsSetOnTheStandInCameraPicture()
        {
            Ui.Run(() =>
            {
                string video = Path.GetFullPath("camera.avi");
                // Writes 30 solid red 640x480 frames (BGR 0, 0, 200), which FENMEDEX_CAMERA_FILE
                // offers as the last device in the list.
                using (var writer = new VideoWriter(video, FourCC.MJPG, 30, new OpenCvSharp.Size(640, 480)))
                using (var frame = new Mat(480, 640, MatType.CV_8UC3, new Scalar(0, 0, 200)))
                {
                    for (int i = 0; i < 30; i++)
                    {
                        writer.Write(frame);
                    }
                }
                Environment.SetEnvironmentVariable("FENMEDEX_CAMERA_FILE", video);
                MainSettingForm setting = Open(Ui.Start());
                setting.cmbvirtual_device.SelectedIndex = setting.cmbvirtual_device.Items.Count - 1;
                setting.cmbvirtual_resolution_input.SelectedItem = "640x480";
                setting.txtvirtual_crop_posx.Text = "10";
                setting.txtvirtual_crop_sizex.Text = "320";
                setting.txtvirtual_crop_sizey.Text = "180";
                setting.btnvirtual_preview.PerformClick();
                VirtualCapturePreviewForm preview = setting.OwnedForms.OfType<VirtualCapturePreviewForm>().Single();
                // Waits up to 100 x 20 ms for the preview to show its first cropped picture.
                for (int i = 0; i < 100 && preview.picvirtualcrop_preview.Image == null; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                // A 320x180 crop at x = 10 gives a picture of exactly that size, taken from the
                // red frame (R 200), so its red channel is above 150.
                Assert.Equal(new System.Drawing.Size(320, 180), preview.picvirtualcrop_preview.Image.Size);
                Assert.True(((Bitmap)preview.picvirtualcrop_preview.Image).GetPixel(5, 5).R > 150);
                // Changing the preview height to 240 and closing hands 240 back. The aspect label
                // scales the width to 16, so 240 * 16 / 320 gives 12.000, and the capture field is
                // null after closing.
                preview.numcroppingpreview_sizey.Value = 240;
                Click(preview, "btnclosewindow");
                Assert.Equal("240", setting.txtvirtual_crop_sizey.Text);
                Assert.Equal("16 : 12.000", setting.lblvirtual_aspect.Text);
                Assert.Null(setting.Stg_Virtual_capturecv);
            });
        }

        [Fact]
        public void NotesEditorSavesBoldAndColouredNotes()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                Open(main).btntext_rtfeditor.PerformClick();
                RtfEditorForm editor = main.OwnedForms.OfType<RtfEditorForm>().Single();
                // Types the text, selects all of it, and makes it bold and red. Closing the editor
                // must save it to the default profile's reset.rtf, which is reloaded to check the
                // word "notes".
                editor.rtxtcontent.Text = "Hello notes";
                editor.rtxtcontent.SelectAll();
                Click(editor, "btnrtf_bold");
                editor.rtxtcontent.SelectionColor = Color.Red;
                editor.Close();

                using (var saved = new RichTextBox())
                {
                    saved.LoadFile("profile/default/text/reset.rtf");
                    saved.Select(saved.Text.IndexOf("notes"), 5);
                    Assert.True(saved.SelectionFont.Bold);
                    Assert.Equal(Color.Red.ToArgb(), saved.SelectionColor.ToArgb());
                }
            });
        }

        [Fact]
        public void DiagnosticsRunWhileTheWindowIsOpen()
        {
            Ui.Run(() =>
            {
                MainSettingForm setting = Open(Ui.Start());
                setting.numgeneral_fps_wgc.Value = 2;
                // A divisor of 2 on the 60 Hz monitor the test expects gives the 30 FPS label.
                Assert.Equal("60 Hz -> 30 FPS", setting.lblgeneral_monitor_refreshrate.Text);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                // After 100 ms and a message pump, the info label should hold four lines: a
                // decimal number, an elapsed time 00:00:ss, "289 MB " and a count of MB.
                Assert.Matches(@"^\d+\.\d\r\n00:00:\d\d\r\n289 MB \r\n\d+ MB$", setting.lblpreview_info.Text);
                setting.Close();
                // Closing the settings window must stop the check-interval timer.
                Assert.False(setting.timcheckinterval.Enabled);
            });
        }
    }
}
