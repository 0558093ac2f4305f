/*
 * Drives a dialog that imports a profile folder chosen by the user into the owning MainWindow. The
 * constructor sets the UI language; Load places and sizes the dialog; the folder button checks
 * which profile parts exist and fills the text boxes and the "○"/"×"/"Copied" status labels. The
 * OK button reads those labels back as its gate, so the folder button must run first. For profiles
 * whose version is 1.85 or lower, the table.csv and loading.csv header rows are rebuilt from the
 * owner's current grid column headers in a temporary copy before the owner's import_ok and
 * LoadASHData are called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Message = FenmeDex.Resources.Message;
using SearchOption = Microsoft.VisualBasic.FileIO.SearchOption;

namespace FenmeDex.WindowForm
{

	public partial class ProfileImportForm : Form
	{
		/// <summary>
		/// The UI culture comes from the Language key of the BASE section in ./savedata/Base.ini,
		/// falling back to "ja-JP". It is set on the current thread before InitializeComponent,
		/// because the designer code's ApplyResources calls pick localized text and layout by that
		/// culture; setting it afterwards would leave this dialog in the previous language.
		/// </summary>
		public ProfileImportForm()
		{
			var ini = new IniReadWrite("./savedata/Base.ini");
			var myLang = System.Globalization.CultureInfo.GetCultureInfo(ini.GetProfileString("BASE", "Language", "ja-JP"));
			System.Threading.Thread.CurrentThread.CurrentUICulture = myLang;
			InitializeComponent();
		}

		/// <summary>
		/// Owner is cast to MainWindow here and in the OK handler, so the dialog has to be shown
		/// with a MainWindow as its owner. The position is offset 150 and 115 pixels from the
		/// owner's top-left corner. The size is 380 by 530 scaled by ASHglo.DPIRate and rounded, so
		/// a rate of 1.5 gives 570 by 795.
		/// </summary>
		private void ProfileImportForm_Load(object sender, EventArgs e)
		{
			Location = new System.Drawing.Point(((MainWindow)Owner).Location.X + 150, ((MainWindow)Owner).Location.Y + 115);
			Size = new System.Drawing.Size((int)Math.Round(380.0 * ASHglo.DPIRate), (int)Math.Round(530.0 * ASHglo.DPIRate));
			// "--" marks a part that has not been checked yet. It differs from "×", so the OK
			// handler's missing-part check does not reject it.
			lblexist_csv.Text = "--";
			lblexist_data.Text = "--";
			lblexist_picture.Text = "--";
			lblexist_text.Text = "--";
			lblexist_loading.Text = "--";
			lblexist_stopwatch.Text = "--";
		}

		/// <summary>
		/// Inspects the folder picked in FolderSelectDialog and records, for each expected profile
		/// part, its full path in a read-only text box and a status in the matching label. Nothing
		/// happens if the dialog is not confirmed with OK.
		/// </summary>
		private void btnimport_profile_Click(object sender, EventArgs e)
		{
			var dialog = new FolderSelectDialog();
			dialog.Path = "";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Five labels start at "×" and are raised to "○" only when their part is found.
				// The stopwatch label is left out because both of its branches below always
				// overwrite it. Text boxes are not cleared, so a path from an earlier selection
				// can remain; the label, not the text box, decides whether OK proceeds.
				lblexist_csv.Text = "×";
				lblexist_data.Text = "×";
				lblexist_picture.Text = "×";
				lblexist_text.Text = "×";
				lblexist_loading.Text = "×";
				txtpass_profile.Text = dialog.Path;
				Console.WriteLine("[Import]選択されたプロファイルのパス:{0}", dialog.Path);
				// The proposed new profile name is the last segment of the chosen path; for a
				// folder ending in "MyRun" it becomes "MyRun". The user can still edit it before
				// pressing OK.
				txtnewprofilename.Text = Path.GetFileName(dialog.Path);
				if (File.Exists(txtpass_profile.Text + "/table.csv"))
				{
					txtpass_import_csv.Text = txtpass_profile.Text + "/table.csv";
					lblexist_csv.Text = "○";
				}
				// A missing loading.csv is not an error: ./variousdata/init.csv is copied into the
				// selected source folder itself, overwriting any file of that name, and the label
				// shows "Copied". Because of that copy, the temporary copy made by the OK handler
				// is sure to contain a loading.csv for it to rewrite.
				if (File.Exists(txtpass_profile.Text + "/loading.csv"))
				{
					txtpass_import_loading.Text = txtpass_profile.Text + "/loading.csv";
					lblexist_loading.Text = "○";
				}
				else
				{
					FileSystem.CopyFile("./variousdata/init.csv",txtpass_profile.Text + "/loading.csv", true);
					txtpass_import_loading.Text = txtpass_profile.Text + "/loading.csv";
					lblexist_loading.Text = "Copied";
				}
				// stopwatch.csv is handled exactly like loading.csv, including writing into the
				// source folder. Its label is never checked by the OK handler.
				if (File.Exists(txtpass_profile.Text + "/stopwatch.csv"))
				{
					txtpass_import_stopwatch.Text = txtpass_profile.Text + "/stopwatch.csv";
					lblexist_stopwatch.Text = "○";
				}
				else
				{
					FileSystem.CopyFile("./variousdata/init.csv", txtpass_profile.Text + "/stopwatch.csv", true);
					txtpass_import_stopwatch.Text = txtpass_profile.Text + "/stopwatch.csv";
					lblexist_stopwatch.Text = "Copied";
				}
				if (Directory.Exists(txtpass_profile.Text + "/text"))
				{
					txtpass_import_rtf.Text = txtpass_profile.Text + "/text";
					lblexist_text.Text = "○";
				}
				if (Directory.Exists(txtpass_profile.Text + "/picture"))
				{
					txtpass_import_picturefolder.Text = txtpass_profile.Text + "/picture";
					lblexist_picture.Text = "○";
				}
				// A missing data.ini leaves lblexist_data at "×", which blocks the import, since
				// txtversion is what the OK handler parses.
				if (File.Exists(txtpass_profile.Text + "/data.ini"))
				{
					txtpass_import_data.Text = txtpass_profile.Text + "/data.ini";
					lblexist_data.Text = "○";
					string file = txtpass_import_data.Text;
					var ini_read = new IniReadWrite(file);
					string importdataversion = Convert.ToDouble(ini_read.GetProfileString("VERSION", "Version", "1.00"))
						.ToString("0.00");
					txtversion.Text = importdataversion;
					Console.WriteLine("[Import]インポートしようとしている設定ファイルのバージョン:{0}", importdataversion);
					// Versions below 1.63 are refused by setting the data label back to "×" after
					// the message. For example, "1.50" shows msg124 and OK later stops with
					// msg107.
					if (Convert.ToDouble(importdataversion) < 1.63)
					{
						MessageBox.Show(Message.msg124, ASHglo.AppTitle);
						lblexist_data.Text = "×";
					}
				}
				// info.txt is read as UTF-8 line by line and shown in txtinfo with each line
				// ending in CRLF, which a multi-line TextBox needs to break lines. It is optional
				// and has no status label.
				if (File.Exists(txtpass_profile.Text + "/info.txt"))
				{
					string file = txtpass_profile.Text + "/info.txt";
					txtinfo.Clear();
					StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8);
					while (sr.Peek() != -1)
					{
						txtinfo.AppendText(sr.ReadLine() + "\r\n");
					}
					sr.Close();
				}
			}
		}

		/// <summary>
		/// Checks run in a fixed order. First, an existing ./profile/&lt;name&gt;/table.csv means
		/// the name is taken, and the user sees the name followed by msg013. Then any "×" label
		/// stops the import with msg107.
		/// </summary>
		private void btnimport_ok_Click(object sender, EventArgs e)
		{
			if (File.Exists("./profile/" + txtnewprofilename.Text + "/table.csv"))
			{
				MessageBox.Show(txtnewprofilename.Text + Message.msg013, ASHglo.AppTitle);
				return;
			}
			// The non-short-circuit | evaluates all five comparisons, but the result is the same
			// as ||: any single "×" rejects.
			if (lblexist_csv.Text == "×" | lblexist_picture.Text == "×" | lblexist_text.Text == "×" | lblexist_loading.Text == "×" | lblexist_data.Text == "×")
			{
				MessageBox.Show(Message.msg107, ASHglo.AppTitle);
				return;
			}

			// The version is the two-decimal string written by the folder button, such as "1.78".
			// importpass starts as the user's folder and is switched to the temporary copy when
			// the headers are rewritten.
			double importversion = Convert.ToDouble(txtversion.Text);
			string importpj = txtnewprofilename.Text;
			string importpass = txtpass_profile.Text;

			// Only profiles from 1.63 up to 1.85 reach this block, because lower versions were
			// blocked by the data label. Newer profiles skip it and are handed to import_ok from
			// their original folder, unchanged.
			if (importversion <= 1.85)
			{
				//古いバージョンのプロファイルは一時フォルダにコピーし、ヘッダーを現在の列名に置き換えてから取り込む
				if (!Directory.Exists("./variousdata/temp_import"))
				{
					Directory.CreateDirectory("./variousdata/temp_import");
				}
				IndependentClass.DeleteAllSubFolder_File("./variousdata/temp_import");

				// The whole source folder is copied so the rewrite below never touches the user's
				// files. UIOption.AllDialogs shows the shell's progress and error dialogs, and
				// UICancelOption.DoNothing makes a cancel return without throwing.
				FileSystem.CopyDirectory(importpass, "./variousdata/temp_import", UIOption.AllDialogs, UICancelOption.DoNothing);
				importpass = "./variousdata/temp_import";
				// Header names are taken from the owner's table grid at run time, so the rewritten
				// header matches the current column names in the active language rather than fixed
				// strings.
				string ch_txt_comment1 = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_comment1.Index].HeaderText;
				string ch_txt_sync = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sync.Index].HeaderText;
				string ch_txt_loop = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_loop.Index].HeaderText;
				string ch_txt_andor = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_andor.Index].HeaderText;
				string ch_txt_method = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_method.Index].HeaderText;
				string ch_txt_key = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_key.Index].HeaderText;
				string ch_txt_skip = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_adj_table.Index].HeaderText;
				string ch_txt_nsk = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_adj_timer.Index].HeaderText;
				string ch_txt_mask = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_mask.Index].HeaderText;
				string ch_txt_audio = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_audio.Index].HeaderText;
				string ch_txt_thr = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_thr.Index].HeaderText;
				string ch_txt_pn = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_pn.Index].HeaderText;
				string ch_txt_sleep = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sleep.Index].HeaderText;
				string ch_txt_timing = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_timing.Index].HeaderText;
				string ch_txt_delay = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_delay.Index].HeaderText;
				_ = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_thr_negative.Index].HeaderText;
				string ch_txt_cal = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_cal.Index].HeaderText;
				string ch_txt_changerate = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_seek.Index].HeaderText;
				_ = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_filter.Index].HeaderText;
				string ch_txt_r = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_r.Index].HeaderText;
				string ch_txt_g = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_g.Index].HeaderText;
				string ch_txt_b = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_b.Index].HeaderText;
				string ch_txt_akaze = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_akaze.Index].HeaderText;
				// "delete" fills the three column positions that exist only in the 1.63 layout, so
				// those columns get that literal header.
				string ch_txt_filter = "delete";
				string ch_txt_canny = "delete";
				string ch_txt_blur = "delete";
				string ch_txt_px = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_px.Index].HeaderText;
				string ch_txt_py = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_py.Index].HeaderText;
				string ch_txt_sx = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sx.Index].HeaderText;
				string ch_txt_sy = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sy.Index].HeaderText;
				string ch_txt_pxs = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_px_scene.Index].HeaderText;
				string ch_txt_pys = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_py_scene.Index].HeaderText;
				string ch_txt_sxs = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sx_scene.Index].HeaderText;
				string ch_txt_sys = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_sy_scene.Index].HeaderText;
				string ch_txt_ltx = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_ltx.Index].HeaderText;
				string ch_txt_lty = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_lty.Index].HeaderText;
				string ch_txt_rbx = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_rbx.Index].HeaderText;
				string ch_txt_rby = ((MainWindow)Owner).DGtable.Columns[((MainWindow)Owner).Tnormal_rby.Index].HeaderText;
				// The 1.63 layout has 33 names: no loop column, no skip/timer adjustment columns,
				// and the three "delete" slots after the akaze column.
				string[] NEW_ASH_header_ver163 =
				{
					ch_txt_comment1,
					ch_txt_sync,
					ch_txt_andor,
					ch_txt_method,
					ch_txt_key,
					ch_txt_mask,
					ch_txt_audio,
					ch_txt_thr,
					ch_txt_pn,
					ch_txt_sleep,
					ch_txt_timing,
					ch_txt_delay,
					ch_txt_cal,
					ch_txt_changerate,
					ch_txt_r,
					ch_txt_g,
					ch_txt_b,
					ch_txt_akaze,
					ch_txt_filter,
					ch_txt_canny,
					ch_txt_blur,
					ch_txt_px,
					ch_txt_py,
					ch_txt_sx,
					ch_txt_sy,
					ch_txt_pxs,
					ch_txt_pys,
					ch_txt_sxs,
					ch_txt_sys,
					ch_txt_ltx,
					ch_txt_lty,
					ch_txt_rbx,
					ch_txt_rby
				};
				// The 1.70 layout has 31 names: it adds the loop column after sync and drops the
				// three "delete" slots.
				string[] NEW_ASH_header_ver170 =
				{
					ch_txt_comment1,
					ch_txt_sync,
					ch_txt_loop,
					ch_txt_andor,
					ch_txt_method,
					ch_txt_key,
					ch_txt_mask,
					ch_txt_audio,
					ch_txt_thr,
					ch_txt_pn,
					ch_txt_sleep,
					ch_txt_timing,
					ch_txt_delay,
					ch_txt_cal,
					ch_txt_changerate,
					ch_txt_r,
					ch_txt_g,
					ch_txt_b,
					ch_txt_akaze,
					ch_txt_px,
					ch_txt_py,
					ch_txt_sx,
					ch_txt_sy,
					ch_txt_pxs,
					ch_txt_pys,
					ch_txt_sxs,
					ch_txt_sys,
					ch_txt_ltx,
					ch_txt_lty,
					ch_txt_rbx,
					ch_txt_rby
				};
				// The 1.85 layout has 33 names: the 1.70 layout plus the table and timer
				// adjustment columns inserted after key.
				string[] NEW_ASH_header_ver185 =
				{
					ch_txt_comment1,
					ch_txt_sync,
					ch_txt_loop,
					ch_txt_andor,
					ch_txt_method,
					ch_txt_key,
					ch_txt_skip,
					ch_txt_nsk,
					ch_txt_mask,
					ch_txt_audio,
					ch_txt_thr,
					ch_txt_pn,
					ch_txt_sleep,
					ch_txt_timing,
					ch_txt_delay,
					ch_txt_cal,
					ch_txt_changerate,
					ch_txt_r,
					ch_txt_g,
					ch_txt_b,
					ch_txt_akaze,
					ch_txt_px,
					ch_txt_py,
					ch_txt_sx,
					ch_txt_sy,
					ch_txt_pxs,
					ch_txt_pys,
					ch_txt_sxs,
					ch_txt_sys,
					ch_txt_ltx,
					ch_txt_lty,
					ch_txt_rbx,
					ch_txt_rby
				};

				// The whole copied table.csv is parsed into memory first, because the writer below
				// reopens and truncates the same file.
				System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();

				using TextFieldParser fp = new TextFieldParser("./variousdata/temp_import/table.csv", System.Text.Encoding.UTF8);
				// TextFieldParser handles quoted fields, so a field such as "a,b" in quotes stays
				// one field instead of splitting on its comma.
				fp.TextFieldType = FieldType.Delimited;
				fp.SetDelimiters(",");
				while (fp.EndOfData == false)
				{
					string[] tmp = fp.ReadFields();
					list.Add(tmp);
				}
				// Closing the parser releases the file handle before the StreamWriter opens the
				// same path with append set to false; without this the open would fail on a file
				// still in use.
				fp.Close();
				string[][] tableContents = list.ToArray();
				using (var streamWriter = new StreamWriter($"./variousdata/temp_import/table.csv", false, System.Text.Encoding.UTF8))
				{
					// For a jagged array GetLength(0) is the number of parsed rows, the old first
					// row included.
					int maxY = tableContents.GetLength(0);
					// The header layout is chosen by version range: 1.63 to 1.77 uses ver163, 1.78
					// to 1.84 uses ver170, and exactly 1.85 uses ver185. For example 1.80 falls in
					// the middle range. Because versions have two decimals, every value from 1.63
					// to 1.85 matches one branch.
					if (importversion >= 1.63 && importversion <= 1.77)
					{
						string[] headerContents = Array.ConvertAll(NEW_ASH_header_ver163, (item) => $"\"{item}\"");
						string headerline = string.Join(",", headerContents);
						streamWriter.WriteLine(headerline);
					}
					else if (importversion >= 1.78 && importversion <= 1.84)
					{
						string[] headerContents = Array.ConvertAll(NEW_ASH_header_ver170, (item) => $"\"{item}\"");
						string headerline = string.Join(",", headerContents);
						streamWriter.WriteLine(headerline);
					}
					else if (importversion >= 1.85 && importversion <= 1.85)
					{
						string[] headerContents = Array.ConvertAll(NEW_ASH_header_ver185, (item) => $"\"{item}\"");
						string headerline = string.Join(",", headerContents);
						streamWriter.WriteLine(headerline);
					}
					// After the new header line, every parsed row is written back in its original
					// order, the old first row included. Header names are only wrapped in quotes,
					// while each data field is quoted with embedded quotes doubled, so a"b is
					// written as "a""b".
					for (int y = 0; y < maxY; y++)
					{
						string[] lineContents = Array.ConvertAll(tableContents[y], (item) => $"\"{item.Replace("\"", "\"\"")}\"");
						string line = string.Join(",", lineContents);
						streamWriter.WriteLine(line);
					}
				}

				//----loading.csv
				string ch_numr = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_no.Index].HeaderText;
				string ch_enable = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_enable.Index].HeaderText;
				string ch_loading_comment = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_comment.Index].HeaderText;
				string ch_inflag_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_no.Index].HeaderText;
				string ch_inflag_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_status.Index].HeaderText;
				string ch_inflag_key_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_key_no.Index].HeaderText;
				string ch_inflag_key_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_key_status.Index].HeaderText;
				string ch_inkey = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inkey.Index].HeaderText;
				string ch_inflag_ls_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_ls_no.Index].HeaderText;
				string ch_inflag_ls_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inflag_ls_status.Index].HeaderText;
				string ch_inls_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inls_no.Index].HeaderText;
				string ch_inls_time = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_inls_time.Index].HeaderText;
				string ch_outflag = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag.Index].HeaderText;
				string ch_outflag_tpl = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_tpl.Index].HeaderText;
				string ch_outflag_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_no.Index].HeaderText;
				string ch_outflag_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_status.Index].HeaderText;
				string ch_outflag_key_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_key_no.Index].HeaderText;
				string ch_outflag_key_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_key_status.Index].HeaderText;
				string ch_outkey = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outkey.Index].HeaderText;
				string ch_outflag_ls_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_ls_no.Index].HeaderText;
				string ch_outflag_ls_status = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outflag_ls_status.Index].HeaderText;
				string ch_outls_no = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outls_no.Index].HeaderText;
				string ch_outls_time = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_outls_time.Index].HeaderText;
				string ch_loading_delay = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_delay.Index].HeaderText;
				string ch_loading_init = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_init.Index].HeaderText;
				string ch_loading_method = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_method.Index].HeaderText;
				string ch_loading_mask = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_mask.Index].HeaderText;
				string ch_loading_thr = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_thr.Index].HeaderText;
				_ = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_thr_negative.Index].HeaderText;
				_ = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_pn.Index].HeaderText;
				string ch_loading_coloral = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_coloral.Index].HeaderText;
				string ch_loading_r = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_r.Index].HeaderText;
				string ch_loading_g = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_g.Index].HeaderText;
				string ch_loading_b = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_b.Index].HeaderText;
				_ = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_filter.Index].HeaderText;
				string ch_loading_akaze = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_akaze.Index].HeaderText;
				string ch_loading_px = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_posx.Index].HeaderText;
				string ch_loading_py = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_posy.Index].HeaderText;
				string ch_loading_sx = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_sizex.Index].HeaderText;
				string ch_loading_sy = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_sizey.Index].HeaderText;
				string ch_loading_pxs = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_posx_dark.Index].HeaderText;
				string ch_loading_pys = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_posy_dark.Index].HeaderText;
				string ch_loading_sxs = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_sizex_dark.Index].HeaderText;
				string ch_loading_sys = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_sizey_dark.Index].HeaderText;
				string ch_loading_ltx = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_limit_ltx.Index].HeaderText;
				string ch_loading_lty = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_limit_lty.Index].HeaderText;
				string ch_loading_rbx = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_limit_rbx.Index].HeaderText;
				string ch_loading_rby = ((MainWindow)Owner).DG_loading.Columns[((MainWindow)Owner).Tloading_limit_rby.Index].HeaderText;
				// The loading layout has 45 names and is used for every version from 1.63 to 1.85.
				string[] NEW_ASH_loading_ver163 =
				{
					ch_numr,
					ch_enable,
					ch_loading_comment,
					ch_inflag_no,
					ch_inflag_status,
					ch_inflag_key_no,
					ch_inflag_key_status,
					ch_inkey,
					ch_inflag_ls_no,
					ch_inflag_ls_status,
					ch_inls_no,
					ch_inls_time,
					ch_outflag,
					ch_outflag_tpl,
					ch_outflag_no,
					ch_outflag_status,
					ch_outflag_key_no,
					ch_outflag_key_status,
					ch_outkey,
					ch_outflag_ls_no,
					ch_outflag_ls_status,
					ch_outls_no,
					ch_outls_time,
					ch_loading_delay,
					ch_loading_init,
					ch_loading_method,
					ch_loading_mask,
					ch_loading_thr,
					ch_loading_coloral,
					ch_loading_r,
					ch_loading_g,
					ch_loading_b,
					ch_loading_akaze,
					ch_loading_px,
					ch_loading_py,
					ch_loading_sx,
					ch_loading_sy,
					ch_loading_pxs,
					ch_loading_pys,
					ch_loading_sxs,
					ch_loading_sys,
					ch_loading_ltx,
					ch_loading_lty,
					ch_loading_rbx,
					ch_loading_rby
				};
				System.Collections.Generic.List<string[]> listloading = new System.Collections.Generic.List<string[]>();

				using TextFieldParser fploading = new TextFieldParser("./variousdata/temp_import/loading.csv", System.Text.Encoding.UTF8);
				fploading.TextFieldType = FieldType.Delimited;
				fploading.SetDelimiters(",");
				while (fploading.EndOfData == false)
				{
					string[] tmp = fploading.ReadFields();
					listloading.Add(tmp);
				}
				fploading.Close();
				string[][] loadingContents = listloading.ToArray();
				using (var streamWriter = new StreamWriter($"./variousdata/temp_import/loading.csv", false, System.Text.Encoding.UTF8))
				{
					int maxY = loadingContents.GetLength(0);
					// Every version that reaches this block is in this range, so the header is
					// always written here.
					if (importversion >= 1.63 && importversion <= 1.85)
					{
						string[] headerContents = Array.ConvertAll(NEW_ASH_loading_ver163, (item) => $"\"{item}\"");
						string headerline = string.Join(",", headerContents);
						streamWriter.WriteLine(headerline);
					}
					// The data rows, the original first row included, are written in order with
					// the same quoting and quote doubling as table.csv.
					for (int y = 0; y < maxY; y++)
					{
						string[] lineContents = Array.ConvertAll(loadingContents[y], (item) => $"\"{item.Replace("\"", "\"\"")}\"");
						string line = string.Join(",", lineContents);
						streamWriter.WriteLine(line);
					}
				}


			}
			((MainWindow)Owner).import_ok(importversion, importpj, importpass);
			((MainWindow)Owner).LoadASHData("./profile/" + ((MainWindow)Owner).cmbprofile.SelectedItem.ToString() + "/data.ini");
			// The two owner calls run in order: first the import with the version, new profile
			// name and source path (the temporary copy for versions up to 1.85), then a reload of
			// data.ini for whichever profile the owner's profile combo box has selected at that
			// moment.
			MessageBox.Show("Finish.", ASHglo.AppTitle);
		}
	}
}
