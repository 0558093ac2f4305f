/*
 * Checks profile handling in the main window. Selecting a profile fills the split and loading
 * grids, the segment arrays and the notes, and edits are written back when switching profiles or
 * closing. Other tests cover the table buttons, recreation of missing notes, and the help,
 * template, snapshot and error-log views. Profiles.Make must run before StartOn, because StartOn
 * selects the profile by name right after starting.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FenmeDex.WindowForm;
using Xunit;

namespace FenmeDex.Tests
{
    public class ProfileTests
    {
        private static MainWindow StartOn(string profile)
        {
            MainWindow main = Ui.Start();
            // Selecting the item is what opens the profile, so the name must already be listed in
            // Profilelist.txt.
            main.cmbprofile.SelectedItem = profile;
            return main;
        }

        [Fact]
        public void OpeningAProfileFillsTablesSegmentsAndNotes()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "_start_", "a1", "a2", "_stop_" }, new[] { 1, 2, 2, 3 });
                MainWindow main = StartOn("run");
                Assert.Equal(new[] { "default", "run" }, main.cmbprofile.Items.Cast<string>());
                Assert.Equal("./profile/run", main.currenty_displayed_data_parentpass);
                // There are five split rows (the reset row plus the four given), and the loading
                // grid holds 30 rows.
                Assert.Equal(5, main.DGtable.Rows.Count);
                Assert.Equal(30, main.DG_loading.Rows.Count);
                // Segments 0 to 3 start at rows 0, 1, 2 and 4 and hold 1, 1, 2 and 1 rows. The
                // reset row is segment 0, and syncs 1, 2, 2, 3 put a1 and a2 together in segment
                // 2.
                Assert.Equal(new[] { 0, 1, 2, 4 }, main.Sync_initialnumber.Take(4));
                Assert.Equal(new[] { 1, 1, 2, 1 }, main.Sync_eachcount.Take(4));
                Assert.Contains("note reset", main.rtxt_description.Text);
            });
        }

        [Fact]
        public void EditsAreSavedOnSwitchAndOnClose()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "_start_" }, new[] { 1 });
                MainWindow main = StartOn("run");
                // Switching to default must write run's table.csv with the edited threshold quoted
                // like the other fields.
                main.DGtable[main.Tnormal_thr.Index, 1].Value = "87.5";
                main.cmbprofile.SelectedItem = "default";
                Assert.Contains("\"87.5\"", File.ReadAllText("profile/run/table.csv"));
                // These edits are made on the default profile. Closing saves them, and the next
                // start reopens the last selected profile with them.
                main.DG_loading[main.Tloading_comment.Index, 3].Value = "door";
                main.ASHData_Stopwatch_FontSize = 31;
                main.Close();

                main = Ui.Start();
                Assert.Equal("default", main.cmbprofile.SelectedItem);
                Assert.Equal("door", main.DG_loading[main.Tloading_comment.Index, 3].Value);
                Assert.Equal(31, main.ASHData_Stopwatch_FontSize);
            });
        }

        [Fact]
        public void TableButtonsSwitchGridsAndCellClickShowsRowNotes()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "_start_", "a1" }, new[] { 1, 2 });
                MainWindow main = StartOn("run");
                // Choosing the loading table in settings also checks the matching preview button.
                // It brings DG_loading in front of DGtable, because a lower child index is nearer
                // the front.
                main.rdosetting_table_loading.Checked = true;
                Assert.True(main.rdopreview_table_loading.Checked);
                Assert.True(main.Controls.GetChildIndex(main.DG_loading) < main.Controls.GetChildIndex(main.DGtable));
                // txtrowscount shows the row count of the grid in view: 30 loading rows, then 3
                // split rows (reset, _start_, a1).
                Assert.Equal("30", main.txtrowscount.Text);
                main.rdopreview_table_split.Checked = true;
                Assert.True(main.rdosetting_table_split.Checked);
                Assert.Equal("3", main.txtrowscount.Text);
                // DGtable_CellClick is private, so a click on row 2 (a1, whose note is 2.rtf) is
                // sent through reflection.
                typeof(MainWindow).GetMethod("DGtable_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(main, new object[] { main.DGtable, new DataGridViewCellEventArgs(0, 2) });
                Assert.Contains("note 2", main.rtxt_description.Text);
            });
        }

        [Fact]
        public void MissingNotesAreCreatedAndMissingPicturesFailTheCheck()
        {
            Ui.Run(() =>
            {
                string dir = Profiles.Make("run", new[] { "_start_", "a1" }, new[] { 1, 2 });
                File.Delete(dir + "/text/2.rtf");
                MainWindow main = StartOn("run");
                // Opening recreates the deleted note and also creates the loading notes up to
                // text_loading_out/30.rtf. LoadFile with RichText throws if the recreated file is
                // not valid RTF.
                Assert.True(File.Exists(dir + "/text/2.rtf"));
                Assert.True(File.Exists(dir + "/text_loading_out/30.rtf"));
                new RichTextBox().LoadFile(dir + "/text/2.rtf", RichTextBoxStreamType.RichText);
                // The template check passes with all pictures present and fails once 2.png is
                // removed.
                Assert.True(main.Check_Template_Table());
                File.Delete(dir + "/picture/2.png");
                Assert.False(main.Check_Template_Table());
            });
        }

        [Fact]
        public void AdvancedColumnsAreShownOnlyWhenChecked()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                // The px column's visibility follows the advanced checkbox both ways, and
                // unchecking it clears the stored flag too.
                main.chksetting_table_advanced.Checked = true;
                Assert.True(main.Tnormal_px.Visible);
                main.chksetting_table_advanced.Checked = false;
                Assert.False(main.Tnormal_px.Visible);
                Assert.False(main.ASHBaseData_Table_IsAdvanced);
            });
        }

        [Fact]
        public void HelpShowsItsCaptionAndTheTemplateTextInTheChosenLanguage()
        {
            Ui.Run(() =>
            {
                foreach (string language in new[] { "en", "ja-JP" })
                {
                    // The language is read from Base.ini at start, so it is written before each
                    // new main window.
                    new IniReadWrite("savedata/Base.ini").WriteProfileString("BASE", "Language", language);
                    MainWindow main = Ui.Start();
                    main.mnuhelp_help.PerformClick();
                    HelpForm help = main.OwnedForms.OfType<HelpForm>().Single();
                    Assert.Equal(language == "en" ? "Help" : "ヘルプ", help.Text);
                    ((Button)typeof(HelpForm).GetField("btnview_gettpl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(help)).PerformClick();
                    // The expected text is the embedded resource with an en or jp suffix. Line
                    // endings are normalised and both ends trimmed before comparing.
                    string expected = new StreamReader(typeof(MainWindow).Assembly.GetManifestResourceStream(
                        "FenmeDex.Resources.Description.Help_01_Gettemplate_" + (language == "en" ? "en" : "jp") + ".txt"), Encoding.UTF8).ReadToEnd();
                    Assert.Equal(expected.Replace("\r\n", "\n").Trim(), help.rtxt_description.Text.Replace("\r\n", "\n").Trim());
                    main.Close();
                }
            });
        }

        [Fact]
        public void TemplateViewListsPicturesWithTheirComments()
        {
            Ui.Run(() =>
            {
                string dir = Profiles.Make("run", new[] { "_start_", "a1" }, new[] { 1, 2 });
                // Adds loading1.png, named after the first loading row, and extra.png, which no
                // row uses.
                File.Copy(dir + "/picture/1.png", dir + "/picture/loading1.png");
                File.Copy(dir + "/picture/1.png", dir + "/picture/extra.png");
                MainWindow main = StartOn("run");
                main.DG_loading[main.Tloading_comment.Index, 0].Value = "door";
                main.mnuview_template.PerformClick();
                DataGridView pictures = main.OwnedForms.OfType<TableViewForm>().Single().dgpic;
                // Rows are sorted by file name. The second column shows the comment of the row
                // using each picture: split rows by number, "door" for loading1, the reset row's
                // comment, and "-" for a picture no row uses.
                Assert.Equal(new[] { "1", "2", "extra", "loading1", "reset" }, pictures.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new[] { "_start_", "a1", "-", "door", "reset" }, pictures.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            });
        }

        [Fact]
        public void TableSnapshotShowsBothTables()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "_start_" }, new[] { 1 });
                MainWindow main = StartOn("run");
                // The reset row's first comment is cleared, so the snapshot shows an empty string
                // in its cell.
                main.DGtable[main.Tnormal_comment1.Index, 0].Value = null;
                main.mnuview_table.PerformClick();
                MonitorViewTableForm snapshot = main.OwnedForms.OfType<MonitorViewTableForm>().Single();
                Assert.Equal(2, snapshot.DGView_split.Rows.Count);
                Assert.Equal("", snapshot.DGView_split[0, 0].Value);
                Assert.Equal("_start_", snapshot.DGView_split[0, 1].Value);
                Assert.Equal(30, snapshot.DGView_loading.Rows.Count);
                snapshot.Close();
                // With every split row removed, the snapshot still opens and shows an empty split
                // table.
                main.DGtable.Rows.Clear();
                main.mnuview_table.PerformClick();
                Assert.Equal(0, main.OwnedForms.OfType<MonitorViewTableForm>().Single().DGView_split.Rows.Count);
            });
        }

        [Fact]
        public void CommentColumnsAreJoinedWithTheDefaultDelimiterAfterARestart()
        {
            Ui.Run(() =>
            {
                Profiles.Make("run", new[] { "_start_" }, new[] { 1 });
                MainWindow main = StartOn("run");
                // With two comment columns, row 0's comment1 "reset" and comment2 "x0" are
                // expected to appear after a restart as "reset x0".
                main.ASHData_Other_Table_Columnnumber = 2;
                main.DGtable[main.Tnormal_comment2.Index, 0].Value = "x0";
                main.Close();
                main = StartOn("run");
                main.mnuview_table.PerformClick();
                Assert.Equal("reset x0", main.OwnedForms.OfType<MonitorViewTableForm>().Single().DGView_split[0, 0].Value);
            });
        }

        [Fact]
        public void ErrorLogIsTimeStampedAndShownByInformation()
        {
            Ui.Run(() =>
            {
                MainWindow main = Ui.Start();
                main.WriteErrorLog("capture failed");
                // Each entry starts with a yyyy/MM/dd HH:mm:ss.fff timestamp, a space and the
                // message. The information form's first control shows the log text.
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d\.\d{3} capture failed", File.ReadAllText("savedata/ErrorLog.txt"));
                main.mnuhelp_information.PerformClick();
                Assert.Contains("capture failed", main.OwnedForms.Last().Controls[0].Text);
            });
        }
    }
}
