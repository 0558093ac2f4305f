/*
 * Lets the user pick a folder of profile subfolders, screens each subfolder for required files and
 * a usable data.ini version, and imports the ones that pass into the owning MainWindow.
 * btnimport_profile_Click fills the list box and calls CheckProfileIntegrity for each folder. That
 * method may drop the entry again and stores the folder's version in the shared profileVersion
 * field. btnimport_actimport_Click can first import Base.ini from the chosen folder's parent. It
 * then takes each listed profile not already under ./profile, rewrites the CSVs of versions up to
 * 1.85 in a temp copy so they start with header rows taken from MainWindow's grids, and passes the
 * result to import_ok. Every handler casts Owner to MainWindow, so the form must be shown with one
 * as its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

using System.IO;
using System.Text;

using System.Threading;
using FenmeDex.Resources;

namespace FenmeDex.WindowForm
{
    /// <summary>
    /// A fixed-size dialog with no minimize or maximize box. Its list box is the working set of
    /// profile folder names for one import run.
    /// </summary>
    public class BlukImportForm : Form
    {
        /// <summary>
        /// Reads the language code from Base.ini, defaulting to ja-JP, and makes it the thread's UI
        /// culture before InitializeComponent runs. ApplyResources inside InitializeComponent picks
        /// texts and layout for the current UI culture, so swapping these steps would load
        /// resources for whatever culture the thread had before. The ini path is relative and
        /// resolves against the process working directory.
        /// </summary>
        public BlukImportForm()
        {
            IniReadWrite Ini = new IniReadWrite(@".\savedata\Base.ini");
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(Ini.GetProfileString("BASE", "Language", "ja-JP"));
            Thread.CurrentThread.CurrentUICulture = ci;
            InitializeComponent();
        }
        
        /// <summary>
        /// プロファイルのバージョン。
        /// </summary>
        string profileVersion = "x";


        /// <summary>
        /// Places the dialog 150 px right of and 115 px below the owner's top-left corner. The cast
        /// throws if Owner is null or not a MainWindow.
        /// </summary>
        private void BlukImport_Load(object sender, EventArgs e)
        {
            this.Location = new Point(((MainWindow)this.Owner).Location.X + 150, ((MainWindow)this.Owner).Location.Y + 115);
        }

        /// <summary>
        /// Importボタンを押下時メインフォームへプロファイルを一括で渡す
        /// </summary>
        private void btnimport_actimport_Click(object sender, EventArgs e)
        {
            // The Base.ini import runs before the profile loop and uses the profileVersion already
            // stored, not any version read in the loop below.
            if(chkbluk_importbaseini.Checked == true)
            {
                Console.WriteLine("[Blukimport]Base.iniのインポート処理を行います。");
                // Keeps the text up to and including the last slash or backslash, which is the
                // parent of the chosen folder: C:\app\profile becomes C:\app\. With no separator,
                // LastIndexOfAny gives -1, the length becomes 0 and the result is empty, so the
                // paths below turn relative to the working directory.
                string importpathconv = txtimport_parentpass.Text.Substring(0, txtimport_parentpass.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                Console.WriteLine(importpathconv + @"savedata\Base.ini");
                // profileVersion stays "x" until some folder's data.ini has been read, by a scan
                // or an earlier import run. Until then Base.ini can't be imported. Afterwards the
                // field holds the version of whichever data.ini was read last. The single &
                // evaluates all three operands, so every File.Exists call runs.
                if (profileVersion != "x" & File.Exists(importpathconv + @"savedata\Base.ini") & File.Exists(importpathconv + @"savedata\position.csv"))
                {
                    // waiting.png is accepted under either savedata or variousdata. If it is in
                    // neither place, the same msg198 is shown as for a missing Base.ini or
                    // position.csv.
                    if (File.Exists(importpathconv + @"savedata\waiting.png") | File.Exists( importpathconv + @"variousdata\waiting.png"))
                    {
                        ((MainWindow) this.Owner).import_baseFile(importpathconv, Convert.ToDouble(this.profileVersion));
                    }
                    else
                    {
                        MessageBox.Show(FenmeDex.Resources.Message.msg198, ASHglo.AppTitle);
                    }
                }
                else 
                {
                    MessageBox.Show(FenmeDex.Resources.Message.msg198, ASHglo.AppTitle);
                }
            }


            Console.WriteLine("[Blukimport]プロファイルの一括インポート処理を行います。");
            // Walks the list box entries, which are bare subfolder names. Each source path is
            // built by joining one with txtimport_parentpass.Text.
            for (int i = 0; i <= listprofilelist.Items.Count - 1; i++)
            {
                // A profile whose table.csv already exists under the local ./profile folder is
                // only logged with msg013 and skipped, so this loop never overwrites an existing
                // local profile.
                if (File.Exists("./profile/" + listprofilelist.Items[i] + "/table.csv"))
                {
                    txtlog.AppendText(listprofilelist.Items[i] + FenmeDex.Resources.Message.msg013 + "\r\n");
                }
                else
                {
                    // Re-reads the version from the source data.ini, defaulting to 1.00 when the
                    // key is missing, formats it to two decimals and stores it back into the
                    // shared field. For example, a file value of 1.8 becomes "1.80". Because of
                    // this formatting, the range checks below only ever see two-decimal values, so
                    // the 1.77/1.78 and 1.84/1.85 boundaries leave no gaps.
                    profileVersion = Convert.ToDouble(new IniReadWrite(txtimport_parentpass.Text + "/" + listprofilelist.Items[i] + "/data.ini").GetProfileString("VERSION", "Version", "1.00")).ToString("0.00");
                    Double profileverconv = Convert.ToDouble(profileVersion);
                    string profilename = listprofilelist.Items[i].ToString();

                    //わざわざ.csvを編集してインポートするためだけのコードです!許してください
                    //一度ファイルをコピーしてプロファイルを開き,設定の誤りがないかチェックを行わせる

                    //**********************************************************************if(profileverconv <= 1.85) do過去バージョン用**********************************************************************
                    string tempprofilepass = txtimport_parentpass.Text + "/" + listprofilelist.Items[i];


                    // Profiles up to 1.85 are converted inside a scratch copy, and the source
                    // folder's CSVs are not rewritten. Newer profiles skip this block and go to
                    // import_ok straight from the source path.
                    if (profileverconv <= 1.85)
                    {
                        // The temp folder is created if absent and then emptied, so files left
                        // from the previously converted profile cannot mix into this one.
                        if (!Directory.Exists($"./variousdata/temp_import")) { Directory.CreateDirectory($"./variousdata/temp_import"); }
                        IndependentClass.DeleteAllSubFolder_File("./variousdata/temp_import");

                        // AllDialogs shows the shell's progress and conflict dialogs. With
                        // DoNothing, a user cancel does not throw and the copy simply stops. From
                        // here on, tempprofilepass points at the copy, and that is the path
                        // import_ok receives.
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(tempprofilepass, "./variousdata/temp_import", UIOption.AllDialogs, UICancelOption.DoNothing);
                        tempprofilepass = "./variousdata/temp_import";

                        // Header names are read from MainWindow's table grid by column index, so
                        // the rewritten header carries whatever header text those grid columns
                        // have at the time of the import.
                        string tableHeader_comm1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_comment1.Index].HeaderText;
                        string tableHeader_x1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sync.Index].HeaderText;
                        string tableHeader_2loop1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_loop.Index].HeaderText;
                        string tableHeader_3orWand = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_andor.Index].HeaderText;
                        string tableHeader_4method = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_method.Index].HeaderText;
                        string tableHeader_5warikomi1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_key.Index].HeaderText;
                        string tableHeader_ap = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_adj_table.Index].HeaderText;
                        string tableHeader_at = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_adj_timer.Index].HeaderText;
                        string tableHeader_8mask1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_mask.Index].HeaderText;
                        string tableHeader_9su = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_audio.Index].HeaderText;
                        string tableHeader_10tya1 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_thr.Index].HeaderText;
                        string tableHeader_ta = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_pn.Index].HeaderText;
                        string tableHeader_b = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sleep.Index].HeaderText;
                        string tableHeader_f = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_timing.Index].HeaderText;
                        string tableHeader_e = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_delay.Index].HeaderText;
                        string tableHeader_filenum = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_thr_negative.Index].HeaderText;
                        string tableHeader_tya2 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_cal.Index].HeaderText;
                        string tableHeader_akaze = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_seek.Index].HeaderText;
                        string tableHeader_hikaku = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_filter.Index].HeaderText;
                        string tableHeader_r0 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_r.Index].HeaderText;
                        string tableHeader_g = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_g.Index].HeaderText;
                        string tableHeader_b0 = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_b.Index].HeaderText;
                        string tableHeader_akattki = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_akaze.Index].HeaderText;
                        //6,7,11が無し(v1.82まで)
                        //1.83~で追加、1.82以前は無い
                        string tableHeader_key = "delete";   //6
                        // The literal "delete" serves as the header text for three columns, and
                        // only the 1.63–1.77 layout includes these entries.
                        string tableHeader_mask = "delete";  //7
                        string tableHeader_su = "delete";    //11

                        string tableHeader_px = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_px.Index].HeaderText;
                        string tableHeader_py = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_py.Index].HeaderText;
                        string tableHeader_sx = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sx.Index].HeaderText;
                        string tableHeader_sy = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sy.Index].HeaderText;
                        string tableHeader_px_scene = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_px_scene.Index].HeaderText;
                        string tableHeader_py_scene = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_py_scene.Index].HeaderText;
                        string tableHeader_sx_scene = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sx_scene.Index].HeaderText;
                        string tableHeader_sy_scene = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_sy_scene.Index].HeaderText;
                        string tableHeader_ltx = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_ltx.Index].HeaderText;
                        string tableHeader_lty = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_lty.Index].HeaderText;
                        string tableHeader_rbx = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_rbx.Index].HeaderText;
                        string tableHeader_rby = ((MainWindow)this.Owner).DGtable.Columns[((MainWindow)this.Owner).Tnormal_rby.Index].HeaderText;

                        // Three layouts follow. table_resultV1631 has 33 names, with the three
                        // "delete" entries placed after tableHeader_akattki. table_resultV173260
                        // has 31: it adds tableHeader_2loop1 after tableHeader_x1 and has no
                        // "delete" entries. Array order sets the header's column order, and the
                        // data rows are not reordered to match it.
                        string[] table_resultV1631 = new string[] { tableHeader_comm1, tableHeader_x1, tableHeader_3orWand, tableHeader_4method, tableHeader_5warikomi1, tableHeader_8mask1, tableHeader_9su, tableHeader_10tya1
                        , tableHeader_ta, tableHeader_b, tableHeader_f, tableHeader_e, tableHeader_tya2, tableHeader_akaze, tableHeader_r0, tableHeader_g, tableHeader_b0, tableHeader_akattki
                        , tableHeader_key, tableHeader_mask, tableHeader_su, tableHeader_px, tableHeader_py, tableHeader_sx, tableHeader_sy, tableHeader_px_scene, tableHeader_py_scene, tableHeader_sx_scene,tableHeader_sy_scene, tableHeader_ltx, tableHeader_lty, tableHeader_rbx, tableHeader_rby };
                        string[] table_resultV173260 = new string[] { tableHeader_comm1, tableHeader_x1, tableHeader_2loop1, tableHeader_3orWand, tableHeader_4method, tableHeader_5warikomi1, tableHeader_8mask1, tableHeader_9su, tableHeader_10tya1
                        , tableHeader_ta, tableHeader_b, tableHeader_f, tableHeader_e, tableHeader_tya2, tableHeader_akaze, tableHeader_r0, tableHeader_g, tableHeader_b0, tableHeader_akattki
                        , tableHeader_px, tableHeader_py, tableHeader_sx, tableHeader_sy, tableHeader_px_scene, tableHeader_py_scene, tableHeader_sx_scene, tableHeader_sy_scene, tableHeader_ltx, tableHeader_lty, tableHeader_rbx, tableHeader_rby };//31
                        // The 1.85 layout is the 31-name layout plus tableHeader_ap and
                        // tableHeader_at after tableHeader_5warikomi1, giving 33 names.
                        string[] table_resultV183416 = new string[] { tableHeader_comm1, tableHeader_x1, tableHeader_2loop1, tableHeader_3orWand, tableHeader_4method, tableHeader_5warikomi1, tableHeader_ap, tableHeader_at, tableHeader_8mask1, tableHeader_9su, tableHeader_10tya1
                        , tableHeader_ta, tableHeader_b, tableHeader_f, tableHeader_e, tableHeader_tya2, tableHeader_akaze, tableHeader_r0, tableHeader_g, tableHeader_b0, tableHeader_akattki
                        , tableHeader_px, tableHeader_py, tableHeader_sx, tableHeader_sy, tableHeader_px_scene, tableHeader_py_scene, tableHeader_sx_scene, tableHeader_sy_scene, tableHeader_ltx, tableHeader_lty, tableHeader_rbx, tableHeader_rby };
                        // The whole file is read into memory first, because the writer below opens
                        // the same path with append set to false, which truncates it.
                        List<string[]> tableallData = new List<string[]>();
                        using Microsoft.VisualBasic.FileIO.TextFieldParser tableCsvParser = new TextFieldParser("./variousdata/temp_import/table.csv", Encoding.UTF8);
                        // With delimited mode and a comma delimiter, ReadFields strips the
                        // surrounding quotes and keeps commas inside quoted fields, so each row
                        // comes back as raw field values.
                        tableCsvParser.TextFieldType = FieldType.Delimited;
                        tableCsvParser.SetDelimiters(",");
                        while (!tableCsvParser.EndOfData)
                        {
                            string[] row = tableCsvParser.ReadFields();
                            tableallData.Add(row);
                        }
                        // Closed explicitly because the using declaration would only dispose the
                        // parser at the end of the enclosing block, and the StreamWriter opening
                        // the same path below needs the file released.
                        tableCsvParser.Close();

                        string[][] tableresultallData = tableallData.ToArray();

                        using (StreamWriter relw = new System.IO.StreamWriter("./variousdata/temp_import/table.csv", false, Encoding.UTF8))
                        {
                            // For this jagged array, GetLength(0) is just the number of rows read.
                            int dataSortNum = tableresultallData.GetLength(0);
                            // At most one header row is prepended, chosen by version: 1.63–1.77,
                            // 1.78–1.84, or exactly 1.85. A version below 1.63 matches none of
                            // these, and the rows are rewritten without a new header.
                            if (profileverconv >= 1.63 && profileverconv <= 1.77)
                            {
                                string[] slectfile = Array.ConvertAll(table_resultV1631, item => "\"" + item + "\"");  //ダブルクォーテーションで全体を囲う
                                string stravedata = string.Join(",", slectfile);
                                relw.WriteLine(stravedata);
                            }
                            else if (profileverconv >= 1.78 && profileverconv <= 1.84)
                            {
                                string[] slectfile = Array.ConvertAll(table_resultV173260, item => "\"" + item + "\"");  //ダブルクォーテーションで全体を囲う
                                string stravedata = string.Join(",", slectfile);
                                relw.WriteLine(stravedata);
                            }
                            else if (profileverconv >= 1.85 && profileverconv <= 1.85)
                            {
                                string[] slectfile = Array.ConvertAll(table_resultV183416, item => "\"" + item + "\"");  //ダブルクォーテーションで全体を囲う
                                string stravedata = string.Join(",", slectfile);
                                relw.WriteLine(stravedata);
                            }

                            // A different counter name is needed because C# does not allow the
                            // outer loop's i to be redeclared inside its body.
                            for (int i3 = 0; i3 < dataSortNum; i3++)
                            {
                                // Each field has its quotes doubled and is then wrapped in quotes,
                                // so a field a"b is written as "a""b" and embedded commas survive.
                                // Every original row, including any first row the file already
                                // had, follows the new header.
                                string[] slectfile = Array.ConvertAll(tableallData[i3], item => "\"" + item.Replace("\"", "\"\"") + "\"");  //ダブルクォーテーションで全体を囲う
                                string strsdatases = string.Join(",", slectfile);
                                relw.WriteLine(strsdatases);
                            }
                        }


                        //----------------------------------------
                        string stopwatchHeader_no = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_no.Index].HeaderText;
                        // The loading.csv header is built the same way, from MainWindow's
                        // DG_loading column headers read by index.
                        string stopwatchHeader_enable = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_enable.Index].HeaderText;
                        string stopwatchHeader_comm = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_comment.Index].HeaderText;
                        string stopwatchHeader_in_flagnum = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_no.Index].HeaderText;
                        string stopwatchHeader_in_flagonoff = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_status.Index].HeaderText;
                        string stopwatchHeader_in_key_num = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_key_no.Index].HeaderText;
                        string stopwatchHeader_in_key_on_off = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_key_status.Index].HeaderText;
                        string stopwatchHeader_In_key = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inkey.Index].HeaderText;
                        string stopwatchHeader_in_ls_flagnum = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_ls_no.Index].HeaderText;
                        string stopwatchHeader_in_ls_flagonoff = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inflag_ls_status.Index].HeaderText;
                        string stopwatchHeader_in_ls_num = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inls_no.Index].HeaderText;
                        string stopwatchHeader_in_lstime = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_inls_time.Index].HeaderText;
                        string stopwatchHeader_out_flagnum = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag.Index].HeaderText;
                        string stopwatchHeader_out_iftime = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_tpl.Index].HeaderText;
                        string stopwatchHeader_out_flagnum1 = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_no.Index].HeaderText;
                        string stopwatchHeader_out_flagonoff = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_status.Index].HeaderText;
                        string stopwatchHeader_out_key_num = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_key_no.Index].HeaderText;
                        string stopwatchHeader_out_key_on_off = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_key_status.Index].HeaderText;
                        string stopwatchHeader_out_key = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outkey.Index].HeaderText;
                        string stopwatchHeader_out_ls_num = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_ls_no.Index].HeaderText;
                        string stopwatchHeader_out_ls_i = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outflag_ls_status.Index].HeaderText;
                        string stopwatchHeader_out_flag_ls = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outls_no.Index].HeaderText;
                        string stopwatchHeader_out_flag_lstime = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_outls_time.Index].HeaderText;
                        string stopwatchHeader_delay = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_delay.Index].HeaderText;
                        string stopwatchHeader_init = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_init.Index].HeaderText;
                        string stopwatchHeader_method = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_method.Index].HeaderText;
                        string stopwatchHeader_mask = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_mask.Index].HeaderText;
                        string stopwatchHeader_thrd = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_thr.Index].HeaderText;
                            string stopwatchHeader_thrd_negative = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_thr_negative.Index].HeaderText;
                            string stopwatchHeader_LSfilenumver = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_pn.Index].HeaderText;
                        string stopwatchHeader_cuelled = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_coloral.Index].HeaderText;
                        string stopwatchHeader_RGBr = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_r.Index].HeaderText;
                        string stopwatchHeader_RGBg = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_g.Index].HeaderText;
                        string stopwatchHeader_RGBb = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_b.Index].HeaderText;
                            string stopwatchHeader_filter = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_filter.Index].HeaderText;
                        string stopwatchHeader_akazetracking = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_akaze.Index].HeaderText;
                        string stopwatchHeader_px = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_posx.Index].HeaderText;
                        string stopwatchHeader_py = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_posy.Index].HeaderText;
                        string stopwatchHeader_sx = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_sizex.Index].HeaderText;
                        string stopwatchHeader_sy = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_sizey.Index].HeaderText;
                        string stopwatchHeader_px_scene = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_posx_dark.Index].HeaderText;
                        string stopwatchHeader_py_scene = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_posy_dark.Index].HeaderText;
                        string stopwatchHeader_sx_scene = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_sizex_dark.Index].HeaderText;
                        string stopwatchHeader_sy_scene = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_sizey_dark.Index].HeaderText;
                        string stopwatchHeader_ltx = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_limit_ltx.Index].HeaderText;
                        string stopwatchHeader_lty = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_limit_lty.Index].HeaderText;
                        string stopwatchHeader_rbx = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_limit_rbx.Index].HeaderText;
                        string stopwatchHeader_rby = ((MainWindow)this.Owner).DG_loading.Columns[((MainWindow)this.Owner).Tloading_limit_rby.Index].HeaderText;


                        // This array order becomes the column order of the new loading.csv header.
                        // As with the table, the data rows are written back in their original
                        // field order.
                        string[] stopwatch_result = new string[] { stopwatchHeader_no, stopwatchHeader_enable, stopwatchHeader_comm, stopwatchHeader_in_flagnum, stopwatchHeader_in_flagonoff, 
                            stopwatchHeader_in_key_num, stopwatchHeader_in_key_on_off, stopwatchHeader_In_key, stopwatchHeader_in_ls_flagnum, stopwatchHeader_in_ls_flagonoff, stopwatchHeader_in_ls_num
                            , stopwatchHeader_in_lstime, stopwatchHeader_out_flagnum, stopwatchHeader_out_iftime, stopwatchHeader_out_flagnum1, stopwatchHeader_out_flagonoff
                            , stopwatchHeader_out_key_num, stopwatchHeader_out_key_on_off, stopwatchHeader_out_key, stopwatchHeader_out_ls_num, stopwatchHeader_out_ls_i, stopwatchHeader_out_flag_ls
                                , stopwatchHeader_out_flag_lstime, stopwatchHeader_delay, stopwatchHeader_init, stopwatchHeader_method, stopwatchHeader_mask, stopwatchHeader_thrd,
                            stopwatchHeader_cuelled, stopwatchHeader_RGBr, stopwatchHeader_RGBg, stopwatchHeader_RGBb, stopwatchHeader_akazetracking, stopwatchHeader_px, stopwatchHeader_py, stopwatchHeader_sx,
                            stopwatchHeader_sy, stopwatchHeader_px_scene, stopwatchHeader_py_scene, stopwatchHeader_sx_scene, stopwatchHeader_sy_scene, stopwatchHeader_ltx
                            , stopwatchHeader_lty, stopwatchHeader_rbx, stopwatchHeader_rby};//45
                        // The read expects ./variousdata/temp_import/loading.csv to exist.
                        // CheckProfileIntegrity copies init.csv into the source folder when that
                        // file is missing, and the directory copy then carries it here. If it were
                        // still missing, TextFieldParser would throw.
                        List<string[]> stopwatchallData = new List<string[]>();
                        using TextFieldParser stopwatchCsvParser = new TextFieldParser("./variousdata/temp_import/loading.csv", Encoding.UTF8);
                        stopwatchCsvParser.TextFieldType = FieldType.Delimited;
                        stopwatchCsvParser.SetDelimiters(",");
                        while (!stopwatchCsvParser.EndOfData)
                        {
                            string[] stopwatchRow = stopwatchCsvParser.ReadFields();
                            stopwatchallData.Add(stopwatchRow);
                        }
                        // Released before the StreamWriter below truncates and rewrites the same
                        // file.
                        stopwatchCsvParser.Close();

                        string[][] resultstopwatchallData = stopwatchallData.ToArray();

                        using (StreamWriter stopwatchrelw = new System.IO.StreamWriter("./variousdata/temp_import/loading.csv", false, Encoding.UTF8))
                        {
                            int stdwsortnum = resultstopwatchallData.GetLength(0);

                            // Every version from 1.63 to 1.85 gets the same loading header. Below
                            // 1.63, no header is written.
                            if (profileverconv >= 1.63 && profileverconv <= 1.85)
                            {
                                string[] slectfile = Array.ConvertAll(stopwatch_result, item => "\"" + item + "\"");  //ダブルクォーテーションで全体を囲う
                                string strstopwatchdata = string.Join(",", slectfile);
                                stopwatchrelw.WriteLine(strstopwatchdata);
                            }

                            for (int i1 = 0; i1 < stdwsortnum; i1++)
                            {
                                // Uses the same quoting as the table rows: embedded quotes are
                                // doubled and each field is wrapped in quotes.
                                string[] slectfile = Array.ConvertAll(stopwatchallData[i1], item => "\"" + item.Replace("\"", "\"\"") + "\"");  //ダブルクォーテーションで全体を囲う
                                string strsdatases = string.Join(",", slectfile);
                                stopwatchrelw.WriteLine(strsdatases);
                            }
                        }
                    }//**********************************************************************if(profileverconv <= 1.85) do過去バージョン用**********************************************************************
                    ((MainWindow)this.Owner).import_ok(Convert.ToDouble(profileVersion), listprofilelist.Items[i].ToString(), tempprofilepass);
                    // import_ok, called just above, received the formatted version, the folder
                    // name, and either the temp copy or the source folder. This line only logs the
                    // name once it has returned.
                    txtlog.AppendText("Imported. - " + profilename + "\r\n");
                }// if (File.Exists("./profile/" + listprofilelist.Items[i] + "/table.csv")) else
            }//for (int i = 0;i <= listprofilelist.Items.Count - 1;i++)
            ((MainWindow)this.Owner).LoadASHData("./profile/" + ((MainWindow)this.Owner).cmbprofile.SelectedItem + "/data.ini");
            // The LoadASHData call just above reloads the profile currently selected in
            // MainWindow's combo box, so the main view reflects that profile after the batch.
            Console.WriteLine("[Blukimport]プロファイルの一括インポート処理が終了しました。");
            // Shown after every run, including one where every profile was skipped or the list was
            // empty.
            MessageBox.Show("Finish.", ASHglo.AppTitle);
        }

        /// <summary>
        /// 選択アイテムの削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnimport_deleteprofile_Click(object sender, EventArgs e)
        {
            // Removal happens only when exactly one item is selected. It only drops the name from
            // this run's import list and leaves files on disk untouched.
            if (listprofilelist.SelectedItems.Count == 1)
            {
                listprofilelist.Items.RemoveAt(listprofilelist.SelectedIndex);
            }
        }

        /// <summary>
        /// フォルダ選択ボタン押下時親フォルダと配下のディレクトリを列挙する.
        /// </summary>
        private void btnimport_profile_Click(object sender, EventArgs e)
        {
            // Starts the dialog with an empty path, so no initial folder is preset.
            FolderSelectDialog fsd = new FolderSelectDialog();
            fsd.Path = "";

            // Choosing a folder replaces the whole list and the path. Cancelling keeps the
            // previous list and path.
            if (fsd.ShowDialog() == DialogResult.OK)
            {
                listprofilelist.Items.Clear();
                Console.WriteLine(fsd.Path);

                txtimport_parentpass.Text = fsd.Path;

                string temp_foldername;
                // Only immediate subfolders are listed, and a subfolder named exactly "default" is
                // left out.
                foreach (string folderPath in Directory.GetDirectories(fsd.Path, "*", System.IO.SearchOption.TopDirectoryOnly))
                {
                    temp_foldername = Path.GetFileName(folderPath);
                    if (temp_foldername != "default")
                    {
                        // The name is added before CheckProfileIntegrity runs, because that method
                        // removes a rejected entry by looking up its name in this list.
                        listprofilelist.Items.Add(temp_foldername);
                        Console.WriteLine("[BlukImport][list]" + temp_foldername);
                        CheckProfileIntegrity(folderPath, temp_foldername);//プロファイルの整合性を確認
                    }
                }
            }
        }//End of private

        /// <summary>
        /// プロファイルのファイルが足りないなどのエラーを調べる
        /// </summary>
        /// <param name="profilePath"></param>
        /// <param name="profileName"></param>
        private void CheckProfileIntegrity(string profilePath, string profileName)
        {
            //フォルダの中身がデフォルトプロファイルと互換性があるかを確認。
            //テーブルデータ(csvのパス),ローディングデータ(csvのパス),テキストファイルの有無(フォルダパス),ピクチャファイルの有無(フォルダパス)
            string csvflag;
            string stopwatchflag;
            string stopwatchflag2;
            string pictureflag;
            string textflag;
            string inistatusflag;

            // Each flag is a short tag: o means present, x means missing, and copied means a file
            // supplied from init.csv. The tags drive the rejection check below and appear verbatim
            // in the log line.
            if (File.Exists(profilePath + "/table.csv")) { csvflag = "csv:o"; }
            else { csvflag = "csv:x"; }

            if (File.Exists(profilePath + "/loading.csv")) { stopwatchflag = "loading:o"; }
            else {
                Console.WriteLine("init.csvファイルをvariousdataからコピーします");
                // A missing loading.csv is filled by copying ./variousdata/init.csv into the
                // source profile folder. Scanning therefore writes into the chosen folder, and
                // this flag can never end in :x.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile("./variousdata/init.csv", profilePath + "/loading.csv", true);
                stopwatchflag = "loading:copied";
            }

            if (File.Exists(profilePath + "/stopwatch.csv")) { stopwatchflag2 = "sw:o"; }
            else
            {
                Console.WriteLine("init.csvファイルをvariousdataからコピーします");
                // stopwatch.csv is handled the same way as loading.csv, copied from init.csv into
                // the source folder when absent.
                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile("./variousdata/init.csv", profilePath + "/stopwatch.csv", true);
                stopwatchflag2 = "sw:copied";
            }

            if (Directory.Exists(profilePath + "/text")) { textflag = "text:o"; }
            else { textflag = "text:x"; }

            if (Directory.Exists(profilePath + "/picture")) { pictureflag = "picture:o"; }
            else { pictureflag = "picture:x"; }

            if (File.Exists(profilePath + "/data.ini"))
            {
                inistatusflag = "data:o";
                string iniinfoverURI = profilePath + @"/data.ini";
                IniReadWrite objiniinfover = new IniReadWrite(iniinfoverURI);
                // Parses the version, defaulting to 1.00, and re-formats it to two decimals, for
                // example 1.8 becomes "1.80". The value is stored in the shared field, where a
                // later Base.ini import reads it.
                string vFix = Convert.ToDouble(objiniinfover.GetProfileString("VERSION", "Version", "1.00")).ToString("0.00");
                profileVersion = vFix;
                Console.WriteLine("[Import]インポートしようとしている設定ファイルのバージョン:{0}", vFix);

                //プロファイルの読み込みエラー削減のためのImport制限
                if (Convert.ToDouble(vFix) < 1.63)
                {
                    // Versions below 1.63 get msg124 and are removed. The caller added the name
                    // just before this call, so IndexOf finds it.
                    MessageBox.Show(FenmeDex.Resources.Message.msg124, ASHglo.AppTitle);
                    listprofilelist.Items.RemoveAt(listprofilelist.Items.IndexOf(profileName));
                }
            }
            else {inistatusflag = "data:x";   listprofilelist.Items.RemoveAt(listprofilelist.Items.IndexOf(profileName)); } //ini無い場合はインポートしない

            // The non-short-circuit | evaluates every flag, and any tag ending in :x rejects the
            // profile. stopwatchflag2 is not part of this test.
            if(csvflag.Contains(":x") | pictureflag.Contains(":x") | textflag.Contains(":x") | inistatusflag.Contains(":x") | stopwatchflag.Contains(":x"))
            {//CSVかテキストかピクチャーがなかった場合は除外する。
                MessageBox.Show(FenmeDex.Resources.Message.msg125, ASHglo.AppTitle);
                // IndexOf returns -1 when the entry was already removed above, for a missing
                // data.ini or a version under 1.63. The guard keeps RemoveAt from throwing in that
                // case.
                int removeIndex = listprofilelist.Items.IndexOf(profileName);
                if (removeIndex >= 0) { listprofilelist.Items.RemoveAt(removeIndex); }
            }

            // Logged for every scanned folder, accepted or not. For example: ">name" followed by
            // "csv:o loading:copied sw:o picture:o text:o data:o V1.85".
            txtlog.AppendText(">"+ profileName  + "\r\n" + "    "+csvflag + " " + stopwatchflag + " " + stopwatchflag2 + " " + pictureflag + " " + textflag + " " + inistatusflag + " V" + profileVersion + "\r\n");
        }

        // フォーム終了時にフォーム内で使用しているリソースの後始末をする
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if it was assigned. InitializeComponent here never
            // assigns it, so in that case only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the nine controls, applies each one's resources, sets colors in code, and wires
        /// the three button Click handlers and the Load handler. The ComponentResourceManager reads
        /// the UI culture the constructor set. The check box gets no handler, because its state is
        /// only read when Import is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlukImportForm));
            this.lblexist_picture = new System.Windows.Forms.Label();
            this.txtimport_parentpass = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.btnimport_actimport = new System.Windows.Forms.Button();
            this.btnimport_deleteprofile = new System.Windows.Forms.Button();
            this.txtlog = new System.Windows.Forms.TextBox();
            this.listprofilelist = new System.Windows.Forms.ListBox();
            this.btnimport_profile = new System.Windows.Forms.Button();
            this.chkbluk_importbaseini = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblexist_picture
            // 
            resources.ApplyResources(this.lblexist_picture, "lblexist_picture");
            this.lblexist_picture.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
            this.lblexist_picture.ForeColor = System.Drawing.SystemColors.Control;
            this.lblexist_picture.Name = "lblexist_picture";
            // 
            // txtimport_parentpass
            // 
            this.txtimport_parentpass.BackColor = System.Drawing.Color.FromArgb(20, 25, 30);
            this.txtimport_parentpass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtimport_parentpass.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtimport_parentpass, "txtimport_parentpass");
            this.txtimport_parentpass.Name = "txtimport_parentpass";
            this.txtimport_parentpass.ReadOnly = true;
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
            this.Label6.ForeColor = System.Drawing.SystemColors.Control;
            this.Label6.Name = "Label6";
            // 
            // btnimport_actimport
            // 
            this.btnimport_actimport.BackColor = System.Drawing.Color.FromArgb(250, 227, 148);
            resources.ApplyResources(this.btnimport_actimport, "btnimport_actimport");
            this.btnimport_actimport.Name = "btnimport_actimport";
            this.btnimport_actimport.UseVisualStyleBackColor = false;
            this.btnimport_actimport.Click += new System.EventHandler(this.btnimport_actimport_Click);
            // 
            // btnimport_deleteprofile
            // 
            this.btnimport_deleteprofile.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnimport_deleteprofile, "btnimport_deleteprofile");
            this.btnimport_deleteprofile.Name = "btnimport_deleteprofile";
            this.btnimport_deleteprofile.UseVisualStyleBackColor = false;
            this.btnimport_deleteprofile.Click += new System.EventHandler(this.btnimport_deleteprofile_Click);
            // 
            // txtlog
            // 
            this.txtlog.BackColor = System.Drawing.Color.FromArgb(20, 25, 30);
            this.txtlog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtlog, "txtlog");
            this.txtlog.ForeColor = System.Drawing.SystemColors.Control;
            this.txtlog.Name = "txtlog";
            this.txtlog.ReadOnly = true;
            // 
            // listprofilelist
            // 
            this.listprofilelist.BackColor = System.Drawing.Color.FromArgb(38, 40, 42);
            this.listprofilelist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listprofilelist, "listprofilelist");
            this.listprofilelist.ForeColor = System.Drawing.SystemColors.Control;
            this.listprofilelist.FormattingEnabled = true;
            this.listprofilelist.Name = "listprofilelist";
            // 
            // btnimport_profile
            // 
            this.btnimport_profile.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnimport_profile, "btnimport_profile");
            this.btnimport_profile.Name = "btnimport_profile";
            this.btnimport_profile.UseVisualStyleBackColor = false;
            this.btnimport_profile.Click += new System.EventHandler(this.btnimport_profile_Click);
            // 
            // chkbluk_importbaseini
            // 
            resources.ApplyResources(this.chkbluk_importbaseini, "chkbluk_importbaseini");
            this.chkbluk_importbaseini.BackColor = System.Drawing.Color.FromArgb(70, 20, 22);
            this.chkbluk_importbaseini.ForeColor = System.Drawing.SystemColors.Control;
            this.chkbluk_importbaseini.Name = "chkbluk_importbaseini";
            this.chkbluk_importbaseini.UseVisualStyleBackColor = false;
            // 
            // BlukImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(54, 64, 74);
            this.Controls.Add(this.chkbluk_importbaseini);
            this.Controls.Add(this.lblexist_picture);
            this.Controls.Add(this.txtimport_parentpass);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.btnimport_actimport);
            this.Controls.Add(this.btnimport_deleteprofile);
            this.Controls.Add(this.txtlog);
            this.Controls.Add(this.listprofilelist);
            this.Controls.Add(this.btnimport_profile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlukImport";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.BlukImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Label lblexist_picture;
        /// <summary>
        /// Holds the folder chosen in the dialog. It is read-only to the user, so only
        /// btnimport_profile_Click sets it. Both the Base.ini parent path and every profile's
        /// source path are derived from this text.
        /// </summary>
        internal System.Windows.Forms.TextBox txtimport_parentpass;
        internal System.Windows.Forms.Label Label6;
        private System.Windows.Forms.Button btnimport_actimport;
        private System.Windows.Forms.Button btnimport_deleteprofile;
        /// <summary>
        /// Append-only log of scan results, skipped profiles and imported profiles.
        /// </summary>
        internal System.Windows.Forms.TextBox txtlog;
        /// <summary>
        /// Holds bare subfolder names, each unique because they come from a single directory
        /// listing. Validation removes entries by name, and the delete button removes by position.
        /// </summary>
        internal System.Windows.Forms.ListBox listprofilelist;
        private System.Windows.Forms.Button btnimport_profile;
        /// <summary>
        /// Read only when Import is clicked, to decide whether Base.ini is imported before the
        /// profiles.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkbluk_importbaseini;
    }//End of class
}
