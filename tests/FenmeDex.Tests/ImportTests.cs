/*
 * Exercises the main window's profile import, bulk import, combine, sort and device reassignment
 * forms by calling their private handlers through reflection. Each test lays out profile folders
 * on disk with Profiles.Make or Export, starts the window with Ui.Start, opens a form from the
 * File menu and invokes handlers by name through Call. Call closes the modal message boxes the
 * handlers raise. Results are checked on disk (Profilelist.txt, data.ini, copied pictures and rtf
 * notes) and in the window's tables after the new profile is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenmeDex.WindowForm;
using Xunit;

namespace FenmeDex.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// The forms' handlers and grids read here are private instance members, so lookups need
        /// NonPublic together with Instance.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// A name that matches no field makes GetField return null, and the call then throws
        /// NullReferenceException. A wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);

        /// <summary>Calls a handler of the form, pressing OK on every message box it shows.</summary>
        private static void Call(Form form, string method, params object[] args)
        {
            // Same scheme as in ExtrasTests: the timer ticks inside a modal box's message loop and
            // closes it, and the timer is disposed once the handler returns.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
                timer.Start();
                // Invoke wraps any exception from the handler in TargetInvocationException, and
                // the test fails with that wrapper.
                form.GetType().GetMethod(method, Private).Invoke(form, args);
            }
        }

        /// <summary>Presses Add on the given rows of the form's picture list (dg1), then OK.</summary>
        private static void PickRows(Form form, DataGridViewColumn add, params int[] rows)
        {
            // Rows are pressed in the order given, which becomes the order of the new profile's
            // rows.
            var list = Field<DataGridView>(form, "dg1");
            foreach (int row in rows)
            {
                Call(form, "dg1_CellContentClick", list, new DataGridViewCellEventArgs(add.Index, row));
            }
            // OK builds the profile from the picked rows. In the sort test, rows 0, 3 and 1 give
            // reset, r3 and r1.
            Call(form, "btnok_Click", null, EventArgs.Empty);
        }

        private static void Import(MainWindow main, string folder, string version, string name)
        {
            main.mnufile_import.PerformClick();
            // Last takes the most recently added import form in case earlier ones are still owned.
            ProfileImportForm form = main.OwnedForms.OfType<ProfileImportForm>().Last();
            form.txtpass_profile.Text = folder;
            form.txtversion.Text = version;
            form.txtnewprofilename.Text = name;
            Call(form, "btnimport_ok_Click", null, EventArgs.Empty);
        }

        private static string Export(string name, string to, params string[] comments)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            // The profile is built, then its folder is moved to the export path. Picture numbers
            // run 1..n, one per comment, so Export("p2", ..., "b1", "b2") gives rows b1 and b2
            // with pictures 1 and 2.
            Directory.Move(Profiles.Make(name, comments, comments.Select((c, i) => i + 1).ToArray()), to);
            // The list is rewritten to name only default, so it no longer lists the profile just
            // moved away.
            File.WriteAllText("savedata/Profilelist.txt", "default");
            return to;
        }

        /// <summary>
        /// A CSV row of count fields whose first field is given and the others hold their own
        /// index; for example, Row(4, "reset") is "reset,1,2,3".
        /// </summary>
        private static string Row(int count, string first) => string.Join(",", Enumerable.Range(0, count).Select(i => i == 0 ? first : i.ToString()));

        private static Color Pixel(string path)
        {
            using (var bitmap = new Bitmap(path))
            {
                // Only the top-left pixel is compared, and disposing the bitmap releases the file
                // it was read from.
                return bitmap.GetPixel(0, 0);
            }
        }

        [Fact]
        public void ImportOfACurrentProfileAddsItAndFillsTheLoadingRows()
        {
            Ui.Run(() =>
            {
                string dir = Export("run", "export/run", "a1");
                File.WriteAllText(dir + "/info.txt", "about");
                // The exported profile gains an info.txt and a loading.csv copied from
                // variousdata/init.csv.
                File.Copy("variousdata/init.csv", dir + "/loading.csv", true);
                MainWindow main = Ui.Start();
                // After import the window stays on default, and run is appended to the profile
                // list after it.
                Import(main, dir, "1.90", "run");
                Assert.Equal("default", main.cmbprofile.SelectedItem);
                Assert.Equal(new[] { "default", "run" }, File.ReadAllLines("savedata/Profilelist.txt"));
                Assert.True(File.Exists("profile/run/info.txt"));
                main.cmbprofile.SelectedItem = "run";
                Assert.Equal("a1", main.DGtable[main.Tnormal_comment1.Index, 1].Value);
                // The loading table comes from init.csv: 30 rows, the last numbered 30.
                Assert.Equal(30, main.DG_loading.Rows.Count);
                Assert.Equal("30", main.DG_loading[main.Tloading_no.Index, 29].Value);
            });
        }

        [Fact]
        public void OldProfileColumnsAreTakenByHeaderTextWithDefaultsForTheMissingOnes()
        {
            Ui.Run(() =>
            {
                Directory.CreateDirectory("old");
                new IniReadWrite("old/data.ini").WriteProfileString("VERSION", "Version", "1.63");
                // Each cell of these old files holds its column index, so an imported value shows
                // which old column it came from. In the table, thr reads column 7, seek 13, px 21,
                // sx 27, sy 28 and rby 32.
                File.WriteAllLines("old/table.csv", new[] { Row(33, "old header"), Row(33, "reset"), Row(33, "s1") });
                File.WriteAllLines("old/loading.csv", new[] { Row(45, "old header"), Row(45, "1") });
                MainWindow main = Ui.Start();
                Import(main, "old", "1.63", "old");
                // The import rewrites the profile's version from 1.63 to 1.90.
                Assert.Equal("1.90", new IniReadWrite("profile/old/data.ini").GetProfileString("VERSION", "Version", ""));
                main.cmbprofile.SelectedItem = "old";
                Assert.Equal(2, main.DGtable.Rows.Count);
                DataGridViewColumn[] table = { main.Tnormal_comment1, main.Tnormal_comment2, main.Tnormal_loop, main.Tnormal_thr, main.Tnormal_seek, main.Tnormal_filter, main.Tnormal_px, main.Tnormal_sx_scene, main.Tnormal_sy_scene, main.Tnormal_rby };
                // Comment1 takes field 0 ("s1"). Comment2, loop and filter have no old column and
                // get "" or "0".
                Assert.Equal(new[] { "s1", "", "0", "7", "13", "0", "21", "27", "28", "32" }, table.Select(c => main.DGtable[c.Index, 1].Value));
                DataGridViewColumn[] loading = { main.Tloading_no, main.Tloading_thr, main.Tloading_thr_negative, main.Tloading_pn, main.Tloading_coloral, main.Tloading_filter, main.Tloading_limit_rby };
                // From the 45-column file, no is field 0, thr 27, coloral 28 and limit_rby 44,
                // while thr_negative, pn and filter get 0. The one old row still yields 30 loading
                // rows.
                Assert.Equal(new[] { "1", "27", "0", "0", "28", "0", "44" }, loading.Select(c => main.DG_loading[c.Index, 0].Value));
                Assert.Equal(30, main.DG_loading.Rows.Count);
            });
        }

        [Fact]
        public void BulkImportTakesEveryProfileAndTheBaseFilesOfTheOldFolder()
        {
            Ui.Run(() =>
            {
                Export("p1", "old/profile/p1", "a1");
                Export("p2", "old/profile/p2", "b1", "b2");
                // p1 becomes an old 1.63 profile whose row a1 uses the 33-column layout, so its
                // thr reads 7 after import.
                new IniReadWrite("old/profile/p1/data.ini").WriteProfileString("VERSION", "Version", "1.63");
                File.WriteAllLines("old/profile/p1/table.csv", new[] { Row(33, "old header"), Row(33, "reset"), Row(33, "a1") });
                Directory.CreateDirectory("old/savedata");
                Directory.CreateDirectory("old/variousdata");
                // Advanced table mode and an output resolution list are set here and checked on
                // the window below.
                File.WriteAllText("old/savedata/Base.ini", "[BASE]\r\nLanguage=en\r\nTable_IsAdvanced=True\r\n[RESOLUTION]\r\nScreen_Output=800x450,Cropped\r\n");
                File.WriteAllText("old/savedata/position.csv", "\"x\",\"y\"\r\n\"120\",\"80\"\r\n");
                File.Copy("profile/default/picture/reset.png", "old/variousdata/waiting.png");
                MainWindow main = Ui.Start();
                main.mnufile_bulkimport.PerformClick();
                BlukImportForm form = main.OwnedForms.OfType<BlukImportForm>().Single();
                form.txtimport_parentpass.Text = Path.GetFullPath("old/profile");
                form.chkbluk_importbaseini.Checked = true;
                // Pressed once before any profile is listed, then again after p1 and p2 are added
                // and each passed through CheckProfileIntegrity. The assertions follow the second
                // press.
                Call(form, "btnimport_actimport_Click", null, EventArgs.Empty);
                foreach (string name in new[] { "p1", "p2" })
                {
                    form.listprofilelist.Items.Add(name);
                    Call(form, "CheckProfileIntegrity", "old/profile/" + name, name);
                }
                form.chkbluk_importbaseini.Checked = true;
                Call(form, "btnimport_actimport_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "default", "p1", "p2" }, main.cmbprofile.Items.Cast<string>());
                Assert.True(main.ASHBaseData_Table_IsAdvanced);
                // Screen_Output=800x450,Cropped becomes the two entries of the view resolution
                // combo box.
                Assert.Equal(new[] { "800x450", "Cropped" }, main.cmbscreencap_viewresolution.Items.Cast<string>());
                // position.csv and waiting.png are copied byte for byte from the old folder's
                // savedata and variousdata.
                Assert.Equal(File.ReadAllBytes("old/savedata/position.csv"), File.ReadAllBytes("savedata/position.csv"));
                Assert.Equal(File.ReadAllBytes("old/variousdata/waiting.png"), File.ReadAllBytes("variousdata/waiting.png"));
                main.cmbprofile.SelectedItem = "p2";
                // p2 kept both of its rows, and row 2 holds b2.
                Assert.Equal("b2", main.DGtable[main.Tnormal_comment1.Index, 2].Value);
                main.cmbprofile.SelectedItem = "p1";
                // p1's thr of 7 comes from column 7 of the old table written above.
                Assert.Equal("7", main.DGtable[main.Tnormal_thr.Index, 1].Value);
            });
        }

        [Fact]
        public void CombineMakesANewProfileFromRowsOfTwoProfiles()
        {
            Ui.Run(() =>
            {
                Profiles.Make("a", new[] { "a1", "a2" }, new[] { 1, 2 });
                Profiles.Make("b", new[] { "b1" }, new[] { 1 });
                MainWindow main = Ui.Start();
                main.cmbprofile.SelectedItem = "a";
                main.mnufile_combine.PerformClick();
                CombineProfileForm form = main.OwnedForms.OfType<CombineProfileForm>().Single();
                // a is the base profile, b is added from the available list, and the combine grid
                // opens under the new name ab.
                Field<ComboBox>(form, "cmbbaseprofile").SelectedItem = "a";
                form.listavailable_profile.SelectedItem = "b";
                Call(form, "btnuse_Click", null, EventArgs.Empty);
                form.txtnewprofilename.Text = "ab";
                Call(form, "btntocombineform_Click", null, EventArgs.Empty);
                // Row 1 (a1) is picked and then cleared twice, with btnclear and with btn1clear.
                // The result below holds no a1.
                Call(form, "dg1_CellContentClick", Field<DataGridView>(form, "dg1"), new DataGridViewCellEventArgs(form.dgadd.Index, 1));
                Call(form, "btnclear_Click", null, EventArgs.Empty);
                Field<Button>(form, "btn1clear").PerformClick();
                // The grid lists a's reset, a1 and a2, then b's reset and b1, so rows 0, 2 and 4
                // give reset, a2 and b1.
                PickRows(form, form.dgadd, 0, 2, 4);
                Assert.Equal("ab", main.cmbprofile.SelectedItem);
                Assert.Equal(new object[] { "reset", "a2", "b1" }, main.DGtable.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[main.Tnormal_comment1.Index].Value));
                // Pictures are renumbered by their new position: a's 2 becomes ab's 1 and b's 1
                // becomes ab's 2. Notes follow their row, so ab's text 2 is b's note 1.
                Assert.Equal(Pixel("profile/a/picture/2.png"), Pixel("profile/ab/picture/1.png"));
                Assert.Equal(Pixel("profile/b/picture/1.png"), Pixel("profile/ab/picture/2.png"));
                Assert.Contains("note 1", File.ReadAllText("profile/ab/text/2.rtf"));
            });
        }

        [Fact]
        public void SortDuplicatesTheShownProfileAndReordersItsTemplates()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "r1", "r2", "r3" }, new[] { 1, 2, 3 });
                MainWindow main = Ui.Start();
                main.cmbprofile.SelectedItem = "run";
                // Duplicates the shown profile as sorted: Trigger_profile_duplicate_new becomes 1,
                // sorted is added to Profilelist.txt, and the sort form opens.
                main.Sort_NewProfile("sorted");
                Assert.Equal(1, main.Trigger_profile_duplicate_new);
                Assert.Contains("sorted", File.ReadAllLines("savedata/Profilelist.txt"));
                SortImageForm form = main.OwnedForms.OfType<SortImageForm>().Single();
                // Picking rows 0, 3 and 1 gives reset, r3 and r1, so run's picture 3 and note 3
                // become sorted's 1.
                PickRows(form, form.dgadd, 0, 3, 1);
                Assert.Equal("sorted", main.cmbprofile.SelectedItem);
                Assert.Equal(new object[] { "reset", "r3", "r1" }, main.DGtable.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[main.Tnormal_comment1.Index].Value));
                Assert.Equal(Pixel("profile/run/picture/3.png"), Pixel("profile/sorted/picture/1.png"));
                Assert.Contains("note 3", File.ReadAllText("profile/sorted/text/1.rtf"));
            });
        }

        [Fact]
        public void ReassignmentReplacesTheDeviceNameInEveryProfile()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "r1" }, new[] { 1 });
                Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, "cam.avi");
                try
                {
                    MainWindow main = Ui.Start();
                    main.cmbprofile.SelectedItem = "run";
                    main.mnufile_reassign.PerformClick();
                    Form form = main.OwnedForms.OfType<VirtualDeviceReassignmentForm>().Single();
                    string camera = "Stand-in camera _______ " + Path.GetFullPath("cam.avi");
                    // The NotSelected device name is replaced by the camera. The assertions expect
                    // that name in both profiles' data.ini, default included, and in the window.
                    Field<ComboBox>(form, "cmbvdr_using").SelectedItem = "NotSelected";
                    Field<ComboBox>(form, "cmbvdr_available").SelectedItem = camera;
                    Call(form, "btnvdr_replace_Click", null, EventArgs.Empty);
                    Assert.All(new[] { "default", "run" }, p => Assert.Equal(camera, new IniReadWrite("profile/" + p + "/data.ini").GetProfileString("PARAMETER_VIRTUAL", "DeviceName", "")));
                    Assert.Equal(camera, main.ASHData_Virtual_DeviceName);
                    // The camera is the last device listed, so its index is the device count minus
                    // one.
                    Assert.Equal(DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice).Length - 1, main.ASHSubData_Virtual_DeviceNum);
                }
                finally
                {
                    Environment.SetEnvironmentVariable(DirectShowLib.DsDevice.CameraFileVariable, null);
                }
            });
        }
    }
}
