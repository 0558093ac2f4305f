/*
 * Builds a new profile by merging several existing profiles that share the base profile's
 * resolution. The owner `MainWindow` supplies the profile list and the resolution tables. Starting
 * the combine copies each chosen profile's picture and text folders into a fresh temp folder,
 * renumbers them into one running sequence, and appends them to `dg1`. It also appends their CSV
 * rows to `DGsortread`, so that row N of both grids describes the same picture. Each add click
 * copies one of those rows into `DGSort` and into four parallel selection lists. OK writes the
 * selections out as a profile whose first pick becomes the reset entry, takes the remaining
 * settings files from the base profile, and asks the owner to switch to it.
 */
using Microsoft.VisualBasic.FileIO;
using FenmeDex.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Message = FenmeDex.Resources.Message;

namespace FenmeDex.WindowForm
{
	public class CombineProfileForm: Form
	{
		/// <summary>
		/// Set false when a combine starts and true just before the form closes after a successful
		/// save.
		/// </summary>
		private bool Trigger_Act;

		/// <summary>
		/// The four path fields are set per profile by `btntocombineform_Click` before each
		/// `load_profile` call. `load_profile` and `txtpass_csv_read` read these fields instead of
		/// taking parameters, so they must be set first.
		/// </summary>
		private string Path_Profile;

		private string Path_PictureFolder;

		private string Path_CsvFile;

		private string Path_TextFolder;

		/// <summary>
		/// Number of digit-named PNGs in the profile being loaded; it is reset to 0 at the start of
		/// each `load_profile`.
		/// </summary>
		private int FileCount_Each;

		/// <summary>
		/// Running sum of the `FileCount_Each` values over all profiles loaded so far in this
		/// combine.
		/// </summary>
		private int FileCount_Total;

		private string temp_date;

		/// <summary>
		/// Number of profiles processed before the current one. Each earlier profile took one extra
		/// slot for its reset file, so this value is added to every renumbered index.
		/// </summary>
		private int ProfileCombineCount;

		/// <summary>
		/// Maps each profile name to the resolution string it runs at; filled once in Load.
		/// </summary>
		private Dictionary<string, string> Dic_Profile_OutputRes=new Dictionary<string, string>();

		/// <summary>
		/// Scratch lists holding this profile's sorted temp file paths and bare names. They are
		/// rebuilt on every `load_profile` call and indexed in step with each other.
		/// </summary>
		private List<string> List_Fullpath_picture=new List<string>();

		private List<string> List_Name_picture=new List<string>();

		/// <summary>
		/// Parallel lists of the rows the user picked, in click order. Index 0 becomes the reset
		/// file on save, and later indices become 1, 2, …
		/// </summary>
		private List<string> List_Select_Path_picture=new List<string>();

		private List<string> List_Select_picture=new List<string>();

		private List<string> List_Fullpath_text=new List<string>();

		private List<string> List_Name_text=new List<string>();

		private List<string> List_Select_Path_text=new List<string>();

		private List<string> List_Select_text=new List<string>();

		private IContainer components;

		private TabControl tabControl1;

		private TabPage tabSetting;

		private TabPage tabCombine;

		private Panel pnl_setting;

		private Button btntocombineform;

		private ComboBox cmbbaseprofile;

		internal ListBox listprofiletouse;

		private Button btnunuse;

		private Button btnuse;

		internal ListBox listavailable_profile;

		internal TextBox txtnewprofilename;

		private Panel pnl_combine;

		internal Label lblcur_focus_before;

		private Button btnok;

		/// <summary>
		/// Accumulates the data rows of every loaded profile's `table.csv`, kept row-aligned with
		/// `dg1`.
		/// </summary>
		internal DataGridView DGsortread;

		private DataGridView dg1;

		internal DataGridViewTextBoxColumn filename;

		internal DataGridViewTextBoxColumn nameonly;

		internal DataGridViewTextBoxColumn csvname;

		internal DataGridViewButtonColumn dgadd;

		internal DataGridViewImageColumn dgpicture;

		internal DataGridViewTextBoxColumn dg_textfullpass;

		internal DataGridViewTextBoxColumn dg_textnumber;

		private Button btnexpandwindow;

		private Button btn1clear;

		internal ListBox listcsvname;

		private Button btnclear;

		/// <summary>
		/// Read-only box that doubles as the selection count; handlers parse it as an int and use
		/// it as the index of the next `DGSort` row.
		/// </summary>
		internal TextBox txtaddcount;

		/// <summary>
		/// Chosen rows in click order, written out as the new `table.csv`.
		/// </summary>
		internal DataGridView DGSort;

		private Button btnback;

		private DataGridViewTextBoxColumn Tsortread_comment1;

		private DataGridViewTextBoxColumn Tsortread_comment2;

		private DataGridViewTextBoxColumn Tsortread_comment3;

		private DataGridViewTextBoxColumn Tsortread_sync;

		private DataGridViewTextBoxColumn Tsortread_loop;

		private DataGridViewTextBoxColumn Tsortread_andor;

		private DataGridViewTextBoxColumn Tsortread_key;

		private DataGridViewTextBoxColumn Tsortread_adj_table;

		private DataGridViewTextBoxColumn Tsortread_adj_timer;

		private DataGridViewTextBoxColumn Tsortread_seek;

		private DataGridViewTextBoxColumn Tsortread_mask;

		private DataGridViewTextBoxColumn Tsortread_audio;

		private DataGridViewTextBoxColumn Tsortread_method;

		private DataGridViewTextBoxColumn Tsortread_thr;

		private DataGridViewTextBoxColumn Tsortread_pn;

		private DataGridViewTextBoxColumn Tsortread_sleep;

		private DataGridViewTextBoxColumn Tsortread_timing;

		private DataGridViewTextBoxColumn Tsortread_delay;

		private DataGridViewTextBoxColumn Tsortread_thr_negative;

		private DataGridViewTextBoxColumn Tsortread_r;

		private DataGridViewTextBoxColumn Tsortread_g;

		private DataGridViewTextBoxColumn Tsortread_b;

		private DataGridViewTextBoxColumn Tsortread_cal;

		private DataGridViewTextBoxColumn Tsortread_filter;

		private DataGridViewTextBoxColumn Tsortread_akaze;

		private DataGridViewTextBoxColumn Tsortread_px;

		private DataGridViewTextBoxColumn Tsortread_py;

		private DataGridViewTextBoxColumn Tsortread_sx;

		private DataGridViewTextBoxColumn Tsortread_sy;

		private DataGridViewTextBoxColumn Tsortread_pxs;

		private DataGridViewTextBoxColumn pys;

		private DataGridViewTextBoxColumn sxs;

		private DataGridViewTextBoxColumn Tsortread_sys;

		private DataGridViewTextBoxColumn Tsortread_ltx;

		private DataGridViewTextBoxColumn Tsortread_lty;

		private DataGridViewTextBoxColumn Tsortread_rbx;

		private DataGridViewTextBoxColumn Tsortread_rby;

		private DataGridViewTextBoxColumn Tsort_comment1;

		private DataGridViewTextBoxColumn Tsort_comment2;

		private DataGridViewTextBoxColumn Tsort_comment3;

		private DataGridViewTextBoxColumn Tsort_sync;

		private DataGridViewTextBoxColumn Tsort_loop;

		private DataGridViewTextBoxColumn Tsort_andor;

		private DataGridViewTextBoxColumn Tsort_key;

		private DataGridViewTextBoxColumn Tsort_adj_table;

		private DataGridViewTextBoxColumn Tsort_adj_timer;

		private DataGridViewTextBoxColumn Tsort_seek;

		private DataGridViewTextBoxColumn Tsort_mask;

		private DataGridViewTextBoxColumn Tsort_audio;

		private DataGridViewTextBoxColumn Tsort_method;

		private DataGridViewTextBoxColumn Tsort_thr;

		private DataGridViewTextBoxColumn Tsort_pn;

		private DataGridViewTextBoxColumn Tsort_sleep;

		private DataGridViewTextBoxColumn Tsort_timimg;

		private DataGridViewTextBoxColumn Tsort_delay;

		private DataGridViewTextBoxColumn Tsort_thr_negative;

		private DataGridViewTextBoxColumn Tsort_r;

		private DataGridViewTextBoxColumn Tsort_g;

		private DataGridViewTextBoxColumn Tsort_b;

		private DataGridViewTextBoxColumn Tsort_cal;

		private DataGridViewTextBoxColumn Tsort_filter;

		private DataGridViewTextBoxColumn Tsort_akaze;

		private DataGridViewTextBoxColumn Tsort_px;

		private DataGridViewTextBoxColumn Tsort_py;

		private DataGridViewTextBoxColumn Tsort_sx;

		private DataGridViewTextBoxColumn Tsort_sy;

		private DataGridViewTextBoxColumn Tsort_pxs;

		private DataGridViewTextBoxColumn Tsort_pys;

		private DataGridViewTextBoxColumn Tsort_sxs;

		private DataGridViewTextBoxColumn Tsort_sys;

		private DataGridViewTextBoxColumn Tsort_ltx;

		private DataGridViewTextBoxColumn Tsort_lty;

		private DataGridViewTextBoxColumn Tsort_rbx;

		private DataGridViewTextBoxColumn Tsort_rby;

		public CombineProfileForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Requires `Owner` to be a `MainWindow`, because nearly every step casts it.
		/// </summary>
		private void CombineProfileForm_Load(object sender, EventArgs e)
		{
			this.Location = new Point(this.Owner.Location.X + 20, this.Owner.Location.Y + 20);
			// Base sizes are scaled by `ASHglo.DPIRate`; for example, 760 at a rate of 1.25 gives
			// a width of 950.
			base.Size = new Size(Convert.ToInt32(760.0 * ASHglo.DPIRate), Convert.ToInt32(667.0 * ASHglo.DPIRate));
			// The panels are lifted out of the tab pages onto the form and the tab control is
			// hidden, so the two screens switch with `BringToFront` instead of tabs.
			this.pnl_setting.Parent = this;
			this.pnl_combine.Parent = this;
			this.tabControl1.Visible = false;
			this.dg1.AllowUserToResizeRows = false;
			this.dg1.EnableHeadersVisualStyles = false;
			this.dg1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dg1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.dg1.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.dg1.DefaultCellStyle.Font = new Font("Meiryo UI", 10f);
			this.dg1.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
			this.dg1.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);
			this.dg1.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.dg1.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
			this.dg1.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.dg1.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
			this.dg1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.dg1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dg1.RowHeadersWidth = Convert.ToInt32(Math.Round(30.0 * ASHglo.DPIRate));
			// Columns 0, 5 and 6 hold file paths and text names, and are squeezed to 2 scaled
			// units wide; handlers still read them by column index.
			this.dg1.Columns[0].Width = Convert.ToInt32(Math.Round(2.0 * ASHglo.DPIRate));
			this.dg1.Columns[1].Width = Convert.ToInt32(Math.Round(40.0 * ASHglo.DPIRate));
			this.dg1.Columns[2].Width = Convert.ToInt32(Math.Round(100.0 * ASHglo.DPIRate));
			this.dg1.Columns[3].Width = Convert.ToInt32(Math.Round(70.0 * ASHglo.DPIRate));
			this.dg1.Columns[4].Width = Convert.ToInt32(Math.Round(200.0 * ASHglo.DPIRate));
			this.dg1.Columns[5].Width = Convert.ToInt32(Math.Round(2.0 * ASHglo.DPIRate));
			this.dg1.Columns[6].Width = Convert.ToInt32(Math.Round(2.0 * ASHglo.DPIRate));
			this.dg1.AllowUserToAddRows = false;
			// Sorting is disabled because row positions are used as indices into `DGsortread` and
			// the selection lists.
			foreach (object column in this.dg1.Columns)
			{
				((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.DGSort.AllowUserToResizeRows = false;
			this.DGSort.EnableHeadersVisualStyles = false;
			this.DGSort.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.DGSort.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.DGSort.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.DGSort.DefaultCellStyle.Font = new Font("Meiryo UI", 10f);
			this.DGSort.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
			this.DGSort.ColumnHeadersDefaultCellStyle.Font = new Font("Meiryo UI", 9f);
			this.DGSort.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.DGSort.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
			this.DGSort.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
			this.DGSort.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
			this.DGSort.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.DGSort.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.DGSort.RowHeadersWidth = 30;
			this.DGSort.AllowUserToAddRows = false;
			foreach (object column in this.DGSort.Columns)
			{
				((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.cmbbaseprofile.Items.Clear();
			this.cmbbaseprofile.Items.AddRange(((MainWindow)this.Owner).cmbprofile.Items.Cast<object>().ToArray());
			this.Dic_Profile_OutputRes.Clear();
			List<string> viewResolutions = new List<string>();
			List<string> outputResolutions = new List<string>();
			viewResolutions.AddRange(((MainWindow)this.Owner).cmbscreencap_viewresolution.Items.Cast<string>().ToArray());
			outputResolutions.AddRange(((MainWindow)this.Owner).cmbvirtual_resolution_output.Items.Cast<string>().ToArray());
			int profileIndex = 0;
			IniReadWrite iniReadWrite;
			bool useScreencapture;
			int outputResolutionId;
			int captureResolutionId;
			string resolution;
			while (profileIndex < this.cmbbaseprofile.Items.Count)
			{
				// Each profile's `data.ini` decides which resolution table applies. The
				// missing-key defaults are screen capture on and id 0.
				iniReadWrite = new IniReadWrite(".\\profile\\" + this.cmbbaseprofile.Items[profileIndex].ToString() + "\\data.ini");
				useScreencapture = ((MainWindow)this.Owner).ConvertBoolean_VB2CSharp(iniReadWrite.GetProfileString("PARAMETER_SCREENCAPTURE", "Trigger_UseScreencapture", "True"));
				outputResolutionId = int.Parse(iniReadWrite.GetProfileString("PARAMETER_VIRTUAL", "Resplution_OutputId", "0"));
				captureResolutionId = int.Parse(iniReadWrite.GetProfileString("PARAMETER_SCREENCAPTURE", "Trigger_ResolutionId", "0"));
				// The stored id indexes the owner's combo item list directly, so an id past the
				// end of that list throws here.
				if (useScreencapture)
				{
					resolution = viewResolutions[captureResolutionId];
				}
				else
				{
					resolution = outputResolutions[outputResolutionId];
				}
				// `Dictionary.Add` throws on a repeated profile name.
				this.Dic_Profile_OutputRes.Add(this.cmbbaseprofile.Items[profileIndex].ToString(), resolution);
				profileIndex++;
			}
		}

		/// <summary>
		/// Rebuilds both lists from scratch: every profile whose resolution string equals the
		/// base's goes into the available list, including the base itself.
		/// </summary>
		private void cmbbaseprofile_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.listavailable_profile.Items.Clear();
			this.listprofiletouse.Items.Clear();
			foreach (KeyValuePair<string, string> item in this.Dic_Profile_OutputRes)
			{
				if (this.Dic_Profile_OutputRes[this.cmbbaseprofile.SelectedItem.ToString()] == this.Dic_Profile_OutputRes[item.Key])
				{
					this.listavailable_profile.Items.Add(item.Key);
				}
			}
			// Selecting the base and clicking "use" in code moves the base into the to-use list
			// first, so it always heads the merge order.
			this.listavailable_profile.SelectedItem = this.cmbbaseprofile.SelectedItem;
			this.btnuse.PerformClick();
		}

		private void btnuse_Click(object sender, EventArgs e)
		{
			if (this.listavailable_profile.SelectedIndex != -1)
			{
				this.listprofiletouse.Items.Add(this.listavailable_profile.SelectedItem.ToString());
				this.listavailable_profile.Items.RemoveAt(this.listavailable_profile.SelectedIndex);
			}
		}

		/// <summary>
		/// Moves a to-use profile back to the available list, but refuses the base profile with
		/// `msg269`.
		/// </summary>
		private void btnunuse_Click(object sender, EventArgs e)
		{
			if (this.listprofiletouse.SelectedIndex != -1)
			{
				if (this.listprofiletouse.SelectedItem == this.cmbbaseprofile.SelectedItem)
				{
					MessageBox.Show(Message.msg269, ASHglo.AppTitle);
				}
				else
				{
					this.listavailable_profile.Items.Add(this.listprofiletouse.SelectedItem.ToString());
					this.listprofiletouse.Items.RemoveAt(this.listprofiletouse.SelectedIndex);
				}
			}
		}

		/// <summary>
		/// Validates the new profile name, then loads every to-use profile in list order and shows
		/// the combine panel.
		/// </summary>
		private void btntocombineform_Click(object sender, EventArgs e)
		{
			if (this.cmbbaseprofile.SelectedIndex <= -1)
			{
				MessageBox.Show(Message.msg270, ASHglo.AppTitle);
			}
			else
			{
				char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
				if (this.txtnewprofilename.Text.Length <= 0)
				{
					MessageBox.Show(Message.msg271, ASHglo.AppTitle);
				}
				else if (this.txtnewprofilename.Text.IndexOfAny(invalidFileNameChars) >= 0)
				{
					// `Path.GetInvalidFileNameChars` rejects any name that would be an invalid
					// folder name.
					MessageBox.Show(Message.msg106 + "\r\n\\ /  * ? \" <> |, platform-dependent characters etc...", ASHglo.AppTitle);
				}
				else if (File.Exists("./profile/" + this.txtnewprofilename.Text + "/data.ini"))
				{
					MessageBox.Show(this.txtnewprofilename.Text + Message.msg013, ASHglo.AppTitle);
				}
				else
				{
					this.ProfileCombineCount = 0;
					this.txtaddcount.Text = this.listcsvname.Items.Count.ToString();
					try
					{
						// Removes output from any earlier combine attempt so files from that
						// attempt cannot leak into this one; a failed delete is ignored.
						if (Directory.Exists("./variousdata/tempfile/temp_sort/temp_output"))
						{
							Directory.Delete("./variousdata/tempfile/temp_sort/temp_output", recursive: true);
						}
					}
					catch
					{
					}
					// All lists, grids and counters are reset because the renumbering in
					// `load_profile` depends on `FileCount_Total` and `ProfileCombineCount`
					// starting from 0.
					this.List_Fullpath_picture.Clear();
					this.List_Name_picture.Clear();
					this.List_Select_Path_picture.Clear();
					this.List_Select_picture.Clear();
					this.List_Fullpath_text.Clear();
					this.List_Name_text.Clear();
					this.List_Select_Path_text.Clear();
					this.List_Select_text.Clear();
					this.listcsvname.Items.Clear();
					this.dg1.Rows.Clear();
					this.DGSort.Rows.Clear();
					this.DGsortread.Rows.Clear();
					this.Trigger_Act = false;
					this.FileCount_Each = 0;
					this.FileCount_Total = 0;
					this.txtaddcount.Text = "0";
					for (int i = 0; i < this.listprofiletouse.Items.Count; i++)
					{
						this.Path_PictureFolder = ".\\profile\\" + this.listprofiletouse.Items[i].ToString() + "\\picture";
						this.Path_CsvFile = ".\\profile\\" + this.listprofiletouse.Items[i].ToString() + "\\table.csv";
						this.Path_TextFolder = ".\\profile\\" + this.listprofiletouse.Items[i].ToString() + "\\text";
						this.Path_Profile = ".\\profile\\" + this.listprofiletouse.Items[i].ToString();
						this.load_profile(this.listprofiletouse.Items[i].ToString());
						// Incremented even when `load_profile` stops early on a missing file, so
						// the next profile's numbering still shifts by one slot.
						this.ProfileCombineCount++;
					}
					this.pnl_combine.BringToFront();
				}
			}
		}

		/// <summary>
		/// Copies one profile into a temp folder, renumbers its files into the shared sequence,
		/// appends its rows to `dg1`, and then reads its CSV. `targetprofile` is not used; the path
		/// fields select the profile.
		/// </summary>
		private void load_profile(string targetprofile)
		{
			if (!File.Exists("./variousdata/tempfile/temp_sort"))
			{
				Directory.CreateDirectory("./variousdata/tempfile/temp_sort");
			}
			// A missing CSV, picture folder or text folder shows a message and skips the profile.
			if (!File.Exists(this.Path_CsvFile))
			{
				MessageBox.Show("Not found: " + this.Path_CsvFile, ASHglo.AppTitle);
			}
			else if (!Directory.Exists(this.Path_PictureFolder + "/"))
			{
				MessageBox.Show("Not found: " + this.Path_PictureFolder, ASHglo.AppTitle);
			}
			else if (!Directory.Exists(this.Path_TextFolder + "/"))
			{
				MessageBox.Show("Not found: " + this.Path_TextFolder, ASHglo.AppTitle);
			}
			else
			{
				// The temp folder is named after the time of day with colons replaced, e.g.
				// `13-45-12.1234567`.
				temp_date = DateTime.Now.TimeOfDay.ToString().Replace(":", "-");
				string tempFolder = "./variousdata/tempfile/temp_sort/" + temp_date;
				string tempPictureFolder = "./variousdata/tempfile/temp_sort/" + temp_date + "/picture";
				string tempTextFolder = "./variousdata/tempfile/temp_sort/" + temp_date + "/text";
				Directory.CreateDirectory(tempFolder);
				Directory.CreateDirectory(tempPictureFolder);
				Directory.CreateDirectory(tempTextFolder);
				Directory.CreateDirectory("./variousdata/tempfile/temp_sort/temp_output");
				Directory.CreateDirectory("./variousdata/tempfile/temp_sort/temp_output/picture");
				Directory.CreateDirectory("./variousdata/tempfile/temp_sort/temp_output/text");
				FileSystem.CopyDirectory(this.Path_PictureFolder, tempPictureFolder, overwrite: true);
				FileSystem.CopyDirectory(this.Path_TextFolder, tempTextFolder, overwrite: true);
				this.FileCount_Each = 0;
				DirectoryInfo directoryInfo = new DirectoryInfo(this.Path_PictureFolder);
				// Counting reads the original picture folder, but renaming works on the temp
				// copies, so the originals are never changed.
				FileInfo[] files = directoryInfo.GetFiles("*.png", System.IO.SearchOption.TopDirectoryOnly);
				foreach (FileInfo fileInfo in files)
				{
					// Counts names that begin with at least one digit, e.g. `12` or `3a`; names
					// like `reset` or `loading1` are not counted.
					if (Regex.IsMatch(Path.GetFileNameWithoutExtension(fileInfo.FullName), "^\\d{1,}"))
					{
						Console.WriteLine("条件ファイル名：" + Path.GetFileNameWithoutExtension(fileInfo.FullName));
						this.FileCount_Each++;
						this.FileCount_Total++;
					}
				}
				// The renaming expects `1.png`…`N.png` and `reset.png` to exist; a missing one
				// makes `File.Move` throw. Example: the first profile has 3 pictures (Total 3,
				// Count 0), giving `000reset`, `001`, `002`, `003`. The second has 2 pictures
				// (Total 5, Count 1), giving `004reset`, `005`, `006`.
				int newNumber;
				for (int j = 1; j <= this.FileCount_Each; j++)
				{
					newNumber = this.FileCount_Total - this.FileCount_Each + j + this.ProfileCombineCount;
					File.Move(tempPictureFolder + "\\" + j.ToString() + ".png", tempPictureFolder + "\\" + newNumber.ToString().PadLeft(3, '0') + ".png");
				}
				// The reset file takes the slot just before this profile's first numbered file.
				newNumber = this.FileCount_Total - this.FileCount_Each + this.ProfileCombineCount;
				File.Move(tempPictureFolder + "\\reset.png", tempPictureFolder + "\\" + newNumber.ToString().PadLeft(3, '0') + "reset.png");
				// The text files are renamed with the same formula, so each `.rtf` keeps the same
				// number as its picture.
				for (int j = 1; j <= this.FileCount_Each; j++)
				{
					newNumber = this.FileCount_Total - this.FileCount_Each + j + this.ProfileCombineCount;
					File.Move(tempTextFolder + "\\" + j.ToString() + ".rtf", tempTextFolder + "\\" + newNumber.ToString().PadLeft(3, '0') + ".rtf");
				}
				newNumber = this.FileCount_Total - this.FileCount_Each + this.ProfileCombineCount;
				File.Move(tempTextFolder + "\\reset.rtf", tempTextFolder + "\\" + newNumber.ToString().PadLeft(3, '0') + "reset.rtf");
				// An ordinal sort puts `000reset` before `001`, and digit-led names before
				// letter-led ones such as `loading1`. Index 0 is therefore the reset file,
				// followed by the numbered files in order.
				FileInfo[] pictureFiles = new DirectoryInfo(tempPictureFolder).GetFiles("*.png", System.IO.SearchOption.TopDirectoryOnly);
				Array.Sort(pictureFiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));
				List_Fullpath_picture.Clear();
				List_Name_picture.Clear();
				foreach (FileInfo fileInfo in pictureFiles)
				{
					List_Fullpath_picture.Add(fileInfo.FullName);
					List_Name_picture.Add(Path.GetFileNameWithoutExtension(fileInfo.FullName));
				}
				FileInfo[] textFiles = new DirectoryInfo(tempTextFolder).GetFiles("*.rtf", System.IO.SearchOption.TopDirectoryOnly);
				Array.Sort(textFiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));
				List_Fullpath_text.Clear();
				List_Name_text.Clear();
				foreach (FileInfo fileInfo in textFiles)
				{
					List_Fullpath_text.Add(fileInfo.FullName);
					List_Name_text.Add(Path.GetFileNameWithoutExtension(fileInfo.FullName));
				}
				int i = 0;
				// Runs inclusively from 0 to `FileCount_Each`, so N numbered files plus one reset
				// file give N+1 rows.
				while (i <= this.FileCount_Each)
				{
					using FileStream fileStream = new FileStream(this.List_Fullpath_picture[i], FileMode.Open, FileAccess.Read);
					using Image image = Image.FromStream(fileStream);
					int height = image.Height;
					string fullpath_text = List_Fullpath_text[i];
					string name_text = List_Name_text[i];
					string fullpath_picture = List_Fullpath_picture[i];
					string name_picture = List_Name_picture[i];
					Console.WriteLine("FileCount_Total:" + FileCount_Total.ToString());
					// A `Bitmap` copy goes into the cell so that the file stream can be closed
					// afterwards.
					dg1.Rows.Add(fullpath_picture, name_picture, "", "", new Bitmap(image), fullpath_text, name_text);
					// This equals the position of the row just added. With the example above, the
					// second profile's rows land at 4, 5 and 6.
					int index = FileCount_Total - FileCount_Each + i + ProfileCombineCount;
					// Row height is the image height plus 6, clamped to 20–80; a 100-pixel image
					// gives 80 and a 10-pixel image gives 20.
					dg1.Rows[index].Height = height + 6;
					if (dg1.Rows[index].Height <= 20)
					{
						dg1.Rows[index].Height = 20;
					}
					else if (dg1.Rows[index].Height >= 80)
					{
						dg1.Rows[index].Height = 80;
					}
					fileStream.Close();
					i++;
				}
				txtpass_csv_read();
			}
		}

		/// <summary>
		/// Appends the current profile's CSV rows to `DGsortread`, then fills `dg1`'s `csvname`
		/// cells for that profile's rows.
		/// </summary>
		public void txtpass_csv_read()
		{
			using TextFieldParser textFieldParser = new TextFieldParser(Path_CsvFile, Encoding.UTF8);
			textFieldParser.TextFieldType = FieldType.Delimited;
			textFieldParser.SetDelimiters(",");
			// Discards the first record, which is treated as the header.
			textFieldParser.ReadFields();
			while (!textFieldParser.EndOfData)
			{
				string[] values = textFieldParser.ReadFields();
				DGsortread.Rows.Add(values);
			}
			foreach (object column in DGsortread.Columns)
			{
				((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			textFieldParser.Close();
			// This uses the same global row index as `load_profile`, which assumes each CSV holds
			// exactly `FileCount_Each`+1 data rows in file order.
			for (int i = 0; i <= FileCount_Each; i++)
			{
				dg1[csvname.Index, FileCount_Total - FileCount_Each + i + ProfileCombineCount].Value = JoiningComment(FileCount_Total - FileCount_Each + i + ProfileCombineCount);
			}
		}

		/// <summary>
		/// Only clicks in the `dgadd` column do anything. Every exception, including one from a
		/// header click with row index -1, is swallowed.
		/// </summary>
		private void dg1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Holds the selection count before this click, which is also the index the new
				// `DGSort` row will get.
				int addedCount = Convert.ToInt32(txtaddcount.Text);
				if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dgadd")
				{
					List_Select_Path_picture.Add(Convert.ToString(dg1[filename.Index, e.RowIndex].Value));
					List_Select_picture.Add(Convert.ToString(dg1[nameonly.Index, e.RowIndex].Value));
					List_Select_Path_text.Add(Convert.ToString(dg1[dg_textfullpass.Index, e.RowIndex].Value));
					List_Select_text.Add(Convert.ToString(dg1[dg_textnumber.Index, e.RowIndex].Value));
					listcsvname.Items.Add(dg1[csvname.Index, e.RowIndex].Value);
					// `AllowUserToAddRows` is false, so the new row is appended at the index
					// `addedCount`.
					DGSort.Rows.Add(1);
					// The copy goes column by column by position, so it relies on `DGSort` and
					// `DGsortread` having the same columns in the same order.
					for (int i = 0; i <= DGSort.Columns.Count - 1; i++)
					{
						DGSort[i, addedCount].Value = DGsortread[i, e.RowIndex].Value;
					}
					DGSort.FirstDisplayedScrollingRowIndex = Convert.ToInt32(txtaddcount.Text);
					// Selecting and scrolling are cosmetic, so a failure there must not stop the
					// count update below.
					try
					{
						DGSort.ClearSelection();
						DGSort.Rows[Convert.ToInt32(txtaddcount.Text)].Selected = true;
						DGSort.FirstDisplayedScrollingRowIndex = Convert.ToInt32(txtaddcount.Text);
					}
					catch
					{
					}
					listcsvname.SelectedIndex = Convert.ToInt32(txtaddcount.Text);
					// The count is refreshed only after the selection index above has used the old
					// value.
					txtaddcount.Text = listcsvname.Items.Count.ToString();
					btn1clear.Enabled = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes `DGSort` as CSV with every header and cell double-quoted and inner quotes
		/// doubled; for example, `a"b` becomes `"a""b"`. The `passes` guard makes the loop body run
		/// exactly once.
		/// </summary>
		private void CsvFileSave(string filename)
		{
			int passes = 0;
			while (true)
			{
				if (passes > 0)
				{
					return;
				}
				// `File.Create` is opened and closed at once; it only ensures the file exists and
				// is empty before the writer opens it.
				using (FileStream fileStream = File.Create(filename))
				{
				}
				using (StreamWriter streamWriter = new StreamWriter(filename, false, Encoding.UTF8))
				{
					string quote = Convert.ToString('"');
					string quoteComma = '"' + ",";
					string cell = "";
					string line = "";
					// Turning off the placeholder new row keeps it out of `RowCount`; otherwise
					// its null cells would make `ToString` throw.
					DGSort.AllowUserToAddRows = false;
					for (int i = 0; i < DGSort.Columns.Count; i++)
					{
						cell = DGSort.Columns[i].HeaderText;
						if (cell.IndexOf('"') > -1)
						{
							cell = cell.Replace("\"", "\"\"");
						}
						line = ((i != DGSort.Columns.Count - 1) ? (line + quote + cell + quoteComma) : (line + quote + cell + quote));
					}
					streamWriter.WriteLine(line);
					for (int i = 0; i <= DGSort.RowCount - 1; i++)
					{
						line = "";
						for (int j = 0; j <= DGSort.Columns.Count - 1; j++)
						{
							// Every cell must hold a value, because a null `Value` throws here.
							cell = DGSort[j, i].Value.ToString();
							if (cell.IndexOf('"') > -1)
							{
								cell = cell.Replace("\"", "\"\"");
							}
							line = ((j != DGSort.Columns.Count - 1) ? (line + quote + cell + quoteComma) : (line + quote + cell + quote));
						}
						streamWriter.WriteLine(line);
					}
				}
				DGSort.AllowUserToAddRows = true;
				passes = 1;
			}
		}

		/// <summary>
		/// Removes only the most recent selection, at index count−1, from the grid, the list and
		/// all four parallel lists, and disables itself when the count reaches 0.
		/// </summary>
		private void btn1clear_Click(object sender, EventArgs e)
		{
			int addedCount = Convert.ToInt32(txtaddcount.Text);
			DGSort.Rows.RemoveAt(addedCount - 1);
			listcsvname.Items.RemoveAt(addedCount - 1);
			List_Select_picture.RemoveAt(addedCount - 1);
			List_Select_Path_picture.RemoveAt(addedCount - 1);
			List_Select_text.RemoveAt(addedCount - 1);
			List_Select_Path_text.RemoveAt(addedCount - 1);
			txtaddcount.Text = listcsvname.Items.Count.ToString();
			if (Convert.ToDouble(txtaddcount.Text) == 0.0)
			{
				btn1clear.Enabled = false;
			}
		}

		/// <summary>
		/// Clears every selection; the placeholder new row is skipped because it cannot be removed.
		/// </summary>
		private void btnclear_Click(object sender, EventArgs e)
		{
			listcsvname.Items.Clear();
			List_Select_picture.Clear();
			List_Select_Path_picture.Clear();
			List_Select_text.Clear();
			List_Select_Path_text.Clear();
			DGSort.SelectAll();
			foreach (DataGridViewRow selectedRow in DGSort.SelectedRows)
			{
				if (!selectedRow.IsNewRow)
				{
					DGSort.Rows.Remove(selectedRow);
				}
			}
			txtaddcount.Text = listcsvname.Items.Count.ToString();
			btn1clear.Enabled = false;
		}

		/// <summary>
		/// Deletes only the top-level files in the folder; subfolders and the folder itself remain.
		/// On any error it shows a message and returns false.
		/// </summary>
		public bool DeleteFolder(string astrDesFolderName)
		{
			try
			{
				string[] files = Directory.GetFiles(astrDesFolderName);
				foreach (string path in files)
				{
					File.Delete(path);
				}
				return true;
			}
			catch (Exception)
			{
				MessageBox.Show("フォルダの削除に失敗しました。", ASHglo.AppTitle);
				return false;
			}
		}

		/// <summary>
		/// Needs at least two selections; otherwise it shows `msg131`. Any failure is logged
		/// through the owner together with the stack trace.
		/// </summary>
		private void btnok_Click(object sender, EventArgs e)
		{
			try
			{
				if (List_Select_Path_picture.Count <= 1)
				{
					MessageBox.Show(Message.msg131, ASHglo.AppTitle);
					return;
				}
				if (List_Select_Path_picture.Count >= 2)
				{
					// The name is added to the owner's combo box only if it is not already there.
					if (((MainWindow)Owner).cmbprofile.Items.IndexOf(txtnewprofilename.Text) == -1)
					{
						((MainWindow)Owner).cmbprofile.Items.Add(txtnewprofilename.Text);
					}
					Directory.CreateDirectory("./profile/" + txtnewprofilename.Text);
					Directory.CreateDirectory("./profile/" + txtnewprofilename.Text + "/picture/");
					Directory.CreateDirectory("./profile/" + txtnewprofilename.Text + "/text/");
					Directory.CreateDirectory("./profile/" + txtnewprofilename.Text + "/text_loading_in/");
					Directory.CreateDirectory("./profile/" + txtnewprofilename.Text + "/text_loading_out/");
					// Selections 1 to Count−1 are saved as `1.png`, `2.png`, … and selection 0 as
					// `reset.png`. Picks A, B, C therefore give `reset.png` = A, `1.png` = B and
					// `2.png` = C.
					for (int i = 1; i <= List_Select_Path_picture.Count - 1; i++)
					{
						using Bitmap bitmap = (Bitmap)Bitmap.FromFile(List_Select_Path_picture[i]);
						bitmap.Save("./variousdata/tempfile/temp_sort/temp_output/picture/" + i.ToString() + ".png", System.Drawing.Imaging.ImageFormat.Png);
					}
					using (Bitmap bitmap = (Bitmap)Bitmap.FromFile(List_Select_Path_picture[0]))
					{
						bitmap.Save("./variousdata/tempfile/temp_sort/temp_output/picture/reset.png", System.Drawing.Imaging.ImageFormat.Png);
					}
					for (int i = 1; i <= List_Select_Path_text.Count - 1; i++)
					{
						FileSystem.CopyFile(List_Select_Path_text[i], "./variousdata/tempfile/temp_sort/temp_output/text/" + i.ToString() + ".rtf", overwrite: true);
					}
					FileSystem.CopyFile(List_Select_Path_text[0], "./variousdata/tempfile/temp_sort/temp_output/text/reset.rtf", overwrite: true);
					// Renumbers the `Tsort_sync` column of `DGSort` as 0, 1, 2, … down the rows
					// before the table is saved.
					int lastRow = DGSort.Rows.Count - 1;
					for (int i = 0; i <= lastRow; i++)
					{
						DGSort[Tsort_sync.Index, i].Value = i;
					}
					CsvFileSave("./variousdata/tempfile/temp_sort/temp_output/table.csv");
					FileSystem.CopyDirectory("./variousdata/tempfile/temp_sort/temp_output/picture", "./profile/" + txtnewprofilename.Text + "/picture/", overwrite: true);
					FileSystem.CopyDirectory("./variousdata/tempfile/temp_sort/temp_output/text", "./profile/" + txtnewprofilename.Text + "/text/", overwrite: true);
					FileSystem.CopyFile("./variousdata/tempfile/temp_sort/temp_output/table.csv", "./profile/" + txtnewprofilename.Text + "/table.csv", overwrite: true);
					// The loading text folders, `loadingN` pictures, `loading.csv`, `data.ini` and
					// `stopwatch.csv` all come from the base profile only, so the new profile
					// inherits the base's settings.
					FileSystem.CopyDirectory("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/text_loading_in/", "./profile/" + txtnewprofilename.Text + "/text_loading_in/", overwrite: true);
					FileSystem.CopyDirectory("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/text_loading_out/", "./profile/" + txtnewprofilename.Text + "/text_loading_out/", overwrite: true);
					Console.WriteLine("ファイル/フォルダをtemp_outputからプロファイルへコピー終了");
					DirectoryInfo directoryInfo = new DirectoryInfo(".\\profile\\" + cmbbaseprofile.SelectedItem.ToString() + "\\picture");
					FileInfo[] files = directoryInfo.GetFiles("*.png", System.IO.SearchOption.TopDirectoryOnly);
					foreach (FileInfo fileInfo in files)
					{
						// Picks names like `loading3`, i.e. `loading` followed by at least one
						// digit.
						if (Regex.IsMatch(Path.GetFileNameWithoutExtension(fileInfo.FullName), "^loading\\d+"))
						{
							FileSystem.CopyFile(fileInfo.FullName, "./profile/" + txtnewprofilename.Text + "/picture/" + Path.GetFileName(fileInfo.FullName), overwrite: true);
						}
					}
					FileSystem.CopyFile("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/loading.csv", "./profile/" + txtnewprofilename.Text + "/loading.csv", overwrite: true);
					FileSystem.CopyFile("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/data.ini", "./profile/" + txtnewprofilename.Text + "/data.ini", overwrite: true);
					FileSystem.CopyFile("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/loading.csv", "./profile/" + txtnewprofilename.Text + "/loading.csv", overwrite: true);
					FileSystem.CopyFile("./profile/" + cmbbaseprofile.SelectedItem.ToString() + "/stopwatch.csv", "./profile/" + txtnewprofilename.Text + "/stopwatch.csv", overwrite: true);
					((MainWindow)Owner).cmbprofile.SelectedItem = txtnewprofilename.Text;
					((MainWindow)Owner).Cmbprofile_Changing(ui_data_changed: false);
					// `Trigger_Act` is set only after the owner has switched to the new profile;
					// closing then ends the form.
					MessageBox.Show(Message.msg069, ASHglo.AppTitle);
					Trigger_Act = true;
					Close();
				}
			}
			catch (Exception ex)
			{
				((MainWindow)Owner).WriteErrorLog(Message.msg026 + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
				MessageBox.Show(Message.msg026, ASHglo.AppTitle);
			}
		}

		/// <summary>
		/// The window state is stored in the button caption, so both captions must match exactly or
		/// neither branch runs.
		/// </summary>
		private void btnexpandwindow_Click(object sender, EventArgs e)
		{
			if (btnexpandwindow.Text == "Change comment >>")
			{
				btnexpandwindow.Text = "<< Close";
				this.Size = new Size((int)Math.Round(1130.0 * ASHglo.DPIRate), (int)Math.Round(667.0 * ASHglo.DPIRate));
			}
			else if (btnexpandwindow.Text == "<< Close")
			{
				btnexpandwindow.Text = "Change comment >>";
				this.Size = new Size((int)Math.Round(770.0 * ASHglo.DPIRate), (int)Math.Round(667.0 * ASHglo.DPIRate));
			}
		}

		/// <summary>
		/// Returns to the settings screen at its original size; selections and loaded rows are kept
		/// until the next combine starts.
		/// </summary>
		private void btnback_Click(object sender, EventArgs e)
		{
			base.Size = new Size(Convert.ToInt32(760.0 * ASHglo.DPIRate), Convert.ToInt32(667.0 * ASHglo.DPIRate));
			this.pnl_setting.BringToFront();
		}

		/// <summary>
		/// Joins up to three comment cells of a `DGsortread` row using the owner's column count and
		/// delimiter. For example, with a count of 2, delimiter ` / ` and comments `Boss` and `P2`,
		/// it returns `Boss / P2`. Any other count returns `error`, and an empty cell throws.
		/// </summary>
		private string JoiningComment(int row_index)
		{
			if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 1)
			{
				return DGsortread[Tsortread_comment1.Index, row_index].Value.ToString();
			}
			if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 2)
			{
				return DGsortread[Tsortread_comment1.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment2.Index, row_index].Value.ToString();
			}
			if (((MainWindow)Owner).ASHData_Other_Table_Columnnumber == 3)
			{
				return DGsortread[Tsortread_comment1.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment2.Index, row_index].Value.ToString() + ((MainWindow)Owner).ASHData_Other_Table_Delimiter + DGsortread[Tsortread_comment3.Index, row_index].Value.ToString();
			}
			return "error";
		}

		/// <summary>
		/// Disposes the designer component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires the handlers, including Load. `DGSort` and `DGsortread`
		/// receive the same 37 columns in the same order, which the position-based copy in
		/// `dg1_CellContentClick` depends on. `dg1`'s seven columns must stay in the order used by
		/// `Rows.Add` in `load_profile` and by the width settings in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabSetting = new System.Windows.Forms.TabPage();
			this.pnl_setting = new System.Windows.Forms.Panel();
			this.txtnewprofilename = new System.Windows.Forms.TextBox();
			this.listprofiletouse = new System.Windows.Forms.ListBox();
			this.btnunuse = new System.Windows.Forms.Button();
			this.btnuse = new System.Windows.Forms.Button();
			this.listavailable_profile = new System.Windows.Forms.ListBox();
			this.cmbbaseprofile = new System.Windows.Forms.ComboBox();
			this.btntocombineform = new System.Windows.Forms.Button();
			this.tabCombine = new System.Windows.Forms.TabPage();
			this.pnl_combine = new System.Windows.Forms.Panel();
			this.btnback = new System.Windows.Forms.Button();
			this.DGsortread = new System.Windows.Forms.DataGridView();
			this.lblcur_focus_before = new System.Windows.Forms.Label();
			this.dg1 = new System.Windows.Forms.DataGridView();
			this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameonly = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.csvname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgadd = new System.Windows.Forms.DataGridViewButtonColumn();
			this.dgpicture = new System.Windows.Forms.DataGridViewImageColumn();
			this.dg_textfullpass = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dg_textnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnok = new System.Windows.Forms.Button();
			this.DGSort = new System.Windows.Forms.DataGridView();
			this.txtaddcount = new System.Windows.Forms.TextBox();
			this.btnclear = new System.Windows.Forms.Button();
			this.btnexpandwindow = new System.Windows.Forms.Button();
			this.listcsvname = new System.Windows.Forms.ListBox();
			this.btn1clear = new System.Windows.Forms.Button();
			this.Tsort_comment1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_comment2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_comment3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_loop = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_andor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_adj_table = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_adj_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_seek = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sleep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_timimg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_cal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_px = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_py = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_pxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_pys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_sys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsort_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_comment1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_comment2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_comment3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_sync = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_loop = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_andor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_key = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_adj_table = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_adj_timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_seek = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_method = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_thr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_pn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_sleep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_timing = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_thr_negative = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_cal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_akaze = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_px = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_py = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_sx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_sy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_pxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sxs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_sys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_ltx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_lty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_rbx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tsortread_rby = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.Label label_moji012 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label_moji013 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabSetting.SuspendLayout();
			this.pnl_setting.SuspendLayout();
			this.tabCombine.SuspendLayout();
			this.pnl_combine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGsortread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DGSort)).BeginInit();
			base.SuspendLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenmeDex.WindowForm.CombineProfileForm));
			resources.ApplyResources(label_moji012, "_moji012");
			label_moji012.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			label_moji012.ForeColor = System.Drawing.SystemColors.Control;
			label_moji012.Name = "_moji012";
			resources.ApplyResources(label_moji013, "_moji013");
			label_moji013.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			label_moji013.ForeColor = System.Drawing.SystemColors.Control;
			label_moji013.Name = "_moji013";
			resources.ApplyResources(label1, "label1");
			label1.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			label1.ForeColor = System.Drawing.SystemColors.Control;
			label1.Name = "label1";
			resources.ApplyResources(label2, "label1");
			label2.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			label2.ForeColor = System.Drawing.SystemColors.Control;
			label2.Name = "label1";
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabSetting);
			this.tabControl1.Controls.Add(this.tabCombine);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabSetting.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.tabSetting.Controls.Add(this.pnl_setting);
			resources.ApplyResources(this.tabSetting, "tabSetting");
			this.tabSetting.Name = "tabSetting";
			resources.ApplyResources(this.pnl_setting, "pnl_setting");
			this.pnl_setting.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			this.pnl_setting.Controls.Add(label2);
			this.pnl_setting.Controls.Add(this.txtnewprofilename);
			this.pnl_setting.Controls.Add(label1);
			this.pnl_setting.Controls.Add(this.listprofiletouse);
			this.pnl_setting.Controls.Add(this.btnunuse);
			this.pnl_setting.Controls.Add(this.btnuse);
			this.pnl_setting.Controls.Add(this.listavailable_profile);
			this.pnl_setting.Controls.Add(this.cmbbaseprofile);
			this.pnl_setting.Controls.Add(label_moji012);
			this.pnl_setting.Controls.Add(this.btntocombineform);
			this.pnl_setting.Controls.Add(label_moji013);
			this.pnl_setting.Name = "pnl_setting";
			this.txtnewprofilename.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.txtnewprofilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtnewprofilename, "txtnewprofilename");
			this.txtnewprofilename.ForeColor = System.Drawing.SystemColors.Control;
			this.txtnewprofilename.Name = "txtnewprofilename";
			this.listprofiletouse.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			resources.ApplyResources(this.listprofiletouse, "listprofiletouse");
			this.listprofiletouse.ForeColor = System.Drawing.SystemColors.Control;
			this.listprofiletouse.FormattingEnabled = true;
			this.listprofiletouse.Name = "listprofiletouse";
			resources.ApplyResources(this.btnunuse, "btnunuse");
			this.btnunuse.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			this.btnunuse.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnunuse.Name = "btnunuse";
			this.btnunuse.UseVisualStyleBackColor = false;
			this.btnunuse.Click += new System.EventHandler(btnunuse_Click);
			resources.ApplyResources(this.btnuse, "btnuse");
			this.btnuse.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			this.btnuse.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnuse.Name = "btnuse";
			this.btnuse.UseVisualStyleBackColor = false;
			this.btnuse.Click += new System.EventHandler(btnuse_Click);
			this.listavailable_profile.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			resources.ApplyResources(this.listavailable_profile, "listavailable_profile");
			this.listavailable_profile.ForeColor = System.Drawing.SystemColors.Control;
			this.listavailable_profile.FormattingEnabled = true;
			this.listavailable_profile.Name = "listavailable_profile";
			this.cmbbaseprofile.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			this.cmbbaseprofile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbbaseprofile.DropDownWidth = 300;
			resources.ApplyResources(this.cmbbaseprofile, "cmbbaseprofile");
			this.cmbbaseprofile.ForeColor = System.Drawing.SystemColors.Control;
			this.cmbbaseprofile.FormattingEnabled = true;
			this.cmbbaseprofile.Name = "cmbbaseprofile";
			this.cmbbaseprofile.SelectedIndexChanged += new System.EventHandler(cmbbaseprofile_SelectedIndexChanged);
			resources.ApplyResources(this.btntocombineform, "btntocombineform");
			this.btntocombineform.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			this.btntocombineform.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btntocombineform.Name = "btntocombineform";
			this.btntocombineform.UseVisualStyleBackColor = false;
			this.btntocombineform.Click += new System.EventHandler(btntocombineform_Click);
			this.tabCombine.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			this.tabCombine.Controls.Add(this.pnl_combine);
			resources.ApplyResources(this.tabCombine, "tabCombine");
			this.tabCombine.Name = "tabCombine";
			resources.ApplyResources(this.pnl_combine, "pnl_combine");
			this.pnl_combine.BackColor = System.Drawing.Color.FromArgb(58, 57, 58);
			this.pnl_combine.Controls.Add(this.btnback);
			this.pnl_combine.Controls.Add(this.DGsortread);
			this.pnl_combine.Controls.Add(this.lblcur_focus_before);
			this.pnl_combine.Controls.Add(this.dg1);
			this.pnl_combine.Controls.Add(this.btnok);
			this.pnl_combine.Controls.Add(this.DGSort);
			this.pnl_combine.Controls.Add(this.txtaddcount);
			this.pnl_combine.Controls.Add(this.btnclear);
			this.pnl_combine.Controls.Add(this.btnexpandwindow);
			this.pnl_combine.Controls.Add(this.listcsvname);
			this.pnl_combine.Controls.Add(this.btn1clear);
			this.pnl_combine.Name = "pnl_combine";
			resources.ApplyResources(this.btnback, "btnback");
			this.btnback.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			this.btnback.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnback.Name = "btnback";
			this.btnback.UseVisualStyleBackColor = false;
			this.btnback.Click += new System.EventHandler(btnback_Click);
			this.DGsortread.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGsortread.Columns.AddRange(this.Tsortread_comment1, this.Tsortread_comment2, this.Tsortread_comment3, this.Tsortread_sync, this.Tsortread_loop, this.Tsortread_andor, this.Tsortread_key, this.Tsortread_adj_table, this.Tsortread_adj_timer, this.Tsortread_seek, this.Tsortread_mask, this.Tsortread_audio, this.Tsortread_method, this.Tsortread_thr, this.Tsortread_pn, this.Tsortread_sleep, this.Tsortread_timing, this.Tsortread_delay, this.Tsortread_thr_negative, this.Tsortread_r, this.Tsortread_g, this.Tsortread_b, this.Tsortread_cal, this.Tsortread_filter, this.Tsortread_akaze, this.Tsortread_px, this.Tsortread_py, this.Tsortread_sx, this.Tsortread_sy, this.Tsortread_pxs, this.pys, this.sxs, this.Tsortread_sys, this.Tsortread_ltx, this.Tsortread_lty, this.Tsortread_rbx, this.Tsortread_rby);
			resources.ApplyResources(this.DGsortread, "DGsortread");
			this.DGsortread.Name = "DGsortread";
			this.DGsortread.RowTemplate.Height = 21;
			resources.ApplyResources(this.lblcur_focus_before, "lblcur_focus_before");
			this.lblcur_focus_before.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.lblcur_focus_before.ForeColor = System.Drawing.Color.LightCoral;
			this.lblcur_focus_before.Name = "lblcur_focus_before";
			this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dg1.Columns.AddRange(this.filename, this.nameonly, this.csvname, this.dgadd, this.dgpicture, this.dg_textfullpass, this.dg_textnumber);
			resources.ApplyResources(this.dg1, "dg1");
			this.dg1.Name = "dg1";
			this.dg1.RowTemplate.Height = 21;
			this.dg1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dg1_CellContentClick);
			resources.ApplyResources(this.filename, "filename");
			this.filename.Name = "filename";
			resources.ApplyResources(this.nameonly, "nameonly");
			this.nameonly.Name = "nameonly";
			resources.ApplyResources(this.csvname, "csvname");
			this.csvname.Name = "csvname";
			this.dgadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			resources.ApplyResources(this.dgadd, "dgadd");
			this.dgadd.Name = "dgadd";
			resources.ApplyResources(this.dgpicture, "dgpicture");
			this.dgpicture.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dgpicture.Name = "dgpicture";
			resources.ApplyResources(this.dg_textfullpass, "dg_textfullpass");
			this.dg_textfullpass.Name = "dg_textfullpass";
			resources.ApplyResources(this.dg_textnumber, "dg_textnumber");
			this.dg_textnumber.Name = "dg_textnumber";
			this.btnok.BackColor = System.Drawing.Color.FromArgb(70, 50, 50);
			resources.ApplyResources(this.btnok, "btnok");
			this.btnok.ForeColor = System.Drawing.SystemColors.Control;
			this.btnok.Name = "btnok";
			this.btnok.UseVisualStyleBackColor = false;
			this.btnok.Click += new System.EventHandler(btnok_Click);
			this.DGSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGSort.Columns.AddRange(this.Tsort_comment1, this.Tsort_comment2, this.Tsort_comment3, this.Tsort_sync, this.Tsort_loop, this.Tsort_andor, this.Tsort_key, this.Tsort_adj_table, this.Tsort_adj_timer, this.Tsort_seek, this.Tsort_mask, this.Tsort_audio, this.Tsort_method, this.Tsort_thr, this.Tsort_pn, this.Tsort_sleep, this.Tsort_timimg, this.Tsort_delay, this.Tsort_thr_negative, this.Tsort_r, this.Tsort_g, this.Tsort_b, this.Tsort_cal, this.Tsort_filter, this.Tsort_akaze, this.Tsort_px, this.Tsort_py, this.Tsort_sx, this.Tsort_sy, this.Tsort_pxs, this.Tsort_pys, this.Tsort_sxs, this.Tsort_sys, this.Tsort_ltx, this.Tsort_lty, this.Tsort_rbx, this.Tsort_rby);
			resources.ApplyResources(this.DGSort, "DGSort");
			this.DGSort.Name = "DGSort";
			this.DGSort.RowTemplate.Height = 21;
			this.txtaddcount.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			resources.ApplyResources(this.txtaddcount, "txtaddcount");
			this.txtaddcount.ForeColor = System.Drawing.SystemColors.Control;
			this.txtaddcount.Name = "txtaddcount";
			this.txtaddcount.ReadOnly = true;
			this.btnclear.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			resources.ApplyResources(this.btnclear, "btnclear");
			this.btnclear.ForeColor = System.Drawing.SystemColors.Control;
			this.btnclear.Name = "btnclear";
			this.btnclear.UseVisualStyleBackColor = false;
			this.btnclear.Click += new System.EventHandler(btnclear_Click);
			this.btnexpandwindow.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			resources.ApplyResources(this.btnexpandwindow, "btnexpandwindow");
			this.btnexpandwindow.ForeColor = System.Drawing.SystemColors.Control;
			this.btnexpandwindow.Name = "btnexpandwindow";
			this.btnexpandwindow.UseVisualStyleBackColor = false;
			this.btnexpandwindow.Click += new System.EventHandler(btnexpandwindow_Click);
			this.listcsvname.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
			resources.ApplyResources(this.listcsvname, "listcsvname");
			this.listcsvname.ForeColor = System.Drawing.SystemColors.Control;
			this.listcsvname.FormattingEnabled = true;
			this.listcsvname.Name = "listcsvname";
			this.btn1clear.BackColor = System.Drawing.Color.FromArgb(50, 52, 54);
			resources.ApplyResources(this.btn1clear, "btn1clear");
			this.btn1clear.ForeColor = System.Drawing.SystemColors.Control;
			this.btn1clear.Name = "btn1clear";
			this.btn1clear.UseVisualStyleBackColor = false;
			this.btn1clear.Click += new System.EventHandler(btn1clear_Click);
			resources.ApplyResources(this.Tsort_comment1, "Tsort_comment1");
			this.Tsort_comment1.Name = "Tsort_comment1";
			resources.ApplyResources(this.Tsort_comment2, "Tsort_comment2");
			this.Tsort_comment2.Name = "Tsort_comment2";
			resources.ApplyResources(this.Tsort_comment3, "Tsort_comment3");
			this.Tsort_comment3.Name = "Tsort_comment3";
			resources.ApplyResources(this.Tsort_sync, "Tsort_sync");
			this.Tsort_sync.Name = "Tsort_sync";
			resources.ApplyResources(this.Tsort_loop, "Tsort_loop");
			this.Tsort_loop.Name = "Tsort_loop";
			resources.ApplyResources(this.Tsort_andor, "Tsort_andor");
			this.Tsort_andor.Name = "Tsort_andor";
			resources.ApplyResources(this.Tsort_key, "Tsort_key");
			this.Tsort_key.Name = "Tsort_key";
			resources.ApplyResources(this.Tsort_adj_table, "Tsort_adj_table");
			this.Tsort_adj_table.Name = "Tsort_adj_table";
			resources.ApplyResources(this.Tsort_adj_timer, "Tsort_adj_timer");
			this.Tsort_adj_timer.Name = "Tsort_adj_timer";
			resources.ApplyResources(this.Tsort_seek, "Tsort_seek");
			this.Tsort_seek.Name = "Tsort_seek";
			resources.ApplyResources(this.Tsort_mask, "Tsort_mask");
			this.Tsort_mask.Name = "Tsort_mask";
			resources.ApplyResources(this.Tsort_audio, "Tsort_audio");
			this.Tsort_audio.Name = "Tsort_audio";
			resources.ApplyResources(this.Tsort_method, "Tsort_method");
			this.Tsort_method.Name = "Tsort_method";
			resources.ApplyResources(this.Tsort_thr, "Tsort_thr");
			this.Tsort_thr.Name = "Tsort_thr";
			resources.ApplyResources(this.Tsort_pn, "Tsort_pn");
			this.Tsort_pn.Name = "Tsort_pn";
			resources.ApplyResources(this.Tsort_sleep, "Tsort_sleep");
			this.Tsort_sleep.Name = "Tsort_sleep";
			resources.ApplyResources(this.Tsort_timimg, "Tsort_timimg");
			this.Tsort_timimg.Name = "Tsort_timimg";
			resources.ApplyResources(this.Tsort_delay, "Tsort_delay");
			this.Tsort_delay.Name = "Tsort_delay";
			resources.ApplyResources(this.Tsort_thr_negative, "Tsort_thr_negative");
			this.Tsort_thr_negative.Name = "Tsort_thr_negative";
			resources.ApplyResources(this.Tsort_r, "Tsort_r");
			this.Tsort_r.Name = "Tsort_r";
			resources.ApplyResources(this.Tsort_g, "Tsort_g");
			this.Tsort_g.Name = "Tsort_g";
			resources.ApplyResources(this.Tsort_b, "Tsort_b");
			this.Tsort_b.Name = "Tsort_b";
			resources.ApplyResources(this.Tsort_cal, "Tsort_cal");
			this.Tsort_cal.Name = "Tsort_cal";
			resources.ApplyResources(this.Tsort_filter, "Tsort_filter");
			this.Tsort_filter.Name = "Tsort_filter";
			resources.ApplyResources(this.Tsort_akaze, "Tsort_akaze");
			this.Tsort_akaze.Name = "Tsort_akaze";
			resources.ApplyResources(this.Tsort_px, "Tsort_px");
			this.Tsort_px.Name = "Tsort_px";
			resources.ApplyResources(this.Tsort_py, "Tsort_py");
			this.Tsort_py.Name = "Tsort_py";
			resources.ApplyResources(this.Tsort_sx, "Tsort_sx");
			this.Tsort_sx.Name = "Tsort_sx";
			resources.ApplyResources(this.Tsort_sy, "Tsort_sy");
			this.Tsort_sy.Name = "Tsort_sy";
			resources.ApplyResources(this.Tsort_pxs, "Tsort_pxs");
			this.Tsort_pxs.Name = "Tsort_pxs";
			resources.ApplyResources(this.Tsort_pys, "Tsort_pys");
			this.Tsort_pys.Name = "Tsort_pys";
			resources.ApplyResources(this.Tsort_sxs, "Tsort_sxs");
			this.Tsort_sxs.Name = "Tsort_sxs";
			resources.ApplyResources(this.Tsort_sys, "Tsort_sys");
			this.Tsort_sys.Name = "Tsort_sys";
			resources.ApplyResources(this.Tsort_ltx, "Tsort_ltx");
			this.Tsort_ltx.Name = "Tsort_ltx";
			resources.ApplyResources(this.Tsort_lty, "Tsort_lty");
			this.Tsort_lty.Name = "Tsort_lty";
			resources.ApplyResources(this.Tsort_rbx, "Tsort_rbx");
			this.Tsort_rbx.Name = "Tsort_rbx";
			resources.ApplyResources(this.Tsort_rby, "Tsort_rby");
			this.Tsort_rby.Name = "Tsort_rby";
			resources.ApplyResources(this.Tsortread_comment1, "Tsortread_comment1");
			this.Tsortread_comment1.Name = "Tsortread_comment1";
			resources.ApplyResources(this.Tsortread_comment2, "Tsortread_comment2");
			this.Tsortread_comment2.Name = "Tsortread_comment2";
			resources.ApplyResources(this.Tsortread_comment3, "Tsortread_comment3");
			this.Tsortread_comment3.Name = "Tsortread_comment3";
			resources.ApplyResources(this.Tsortread_sync, "Tsortread_sync");
			this.Tsortread_sync.Name = "Tsortread_sync";
			resources.ApplyResources(this.Tsortread_loop, "Tsortread_loop");
			this.Tsortread_loop.Name = "Tsortread_loop";
			resources.ApplyResources(this.Tsortread_andor, "Tsortread_andor");
			this.Tsortread_andor.Name = "Tsortread_andor";
			resources.ApplyResources(this.Tsortread_key, "Tsortread_key");
			this.Tsortread_key.Name = "Tsortread_key";
			resources.ApplyResources(this.Tsortread_adj_table, "Tsortread_adj_table");
			this.Tsortread_adj_table.Name = "Tsortread_adj_table";
			resources.ApplyResources(this.Tsortread_adj_timer, "Tsortread_adj_timer");
			this.Tsortread_adj_timer.Name = "Tsortread_adj_timer";
			resources.ApplyResources(this.Tsortread_seek, "Tsortread_seek");
			this.Tsortread_seek.Name = "Tsortread_seek";
			resources.ApplyResources(this.Tsortread_mask, "Tsortread_mask");
			this.Tsortread_mask.Name = "Tsortread_mask";
			resources.ApplyResources(this.Tsortread_audio, "Tsortread_audio");
			this.Tsortread_audio.Name = "Tsortread_audio";
			resources.ApplyResources(this.Tsortread_method, "Tsortread_method");
			this.Tsortread_method.Name = "Tsortread_method";
			resources.ApplyResources(this.Tsortread_thr, "Tsortread_thr");
			this.Tsortread_thr.Name = "Tsortread_thr";
			resources.ApplyResources(this.Tsortread_pn, "Tsortread_pn");
			this.Tsortread_pn.Name = "Tsortread_pn";
			resources.ApplyResources(this.Tsortread_sleep, "Tsortread_sleep");
			this.Tsortread_sleep.Name = "Tsortread_sleep";
			resources.ApplyResources(this.Tsortread_timing, "Tsortread_timing");
			this.Tsortread_timing.Name = "Tsortread_timing";
			resources.ApplyResources(this.Tsortread_delay, "Tsortread_delay");
			this.Tsortread_delay.Name = "Tsortread_delay";
			resources.ApplyResources(this.Tsortread_thr_negative, "Tsortread_thr_negative");
			this.Tsortread_thr_negative.Name = "Tsortread_thr_negative";
			resources.ApplyResources(this.Tsortread_r, "Tsortread_r");
			this.Tsortread_r.Name = "Tsortread_r";
			resources.ApplyResources(this.Tsortread_g, "Tsortread_g");
			this.Tsortread_g.Name = "Tsortread_g";
			resources.ApplyResources(this.Tsortread_b, "Tsortread_b");
			this.Tsortread_b.Name = "Tsortread_b";
			resources.ApplyResources(this.Tsortread_cal, "Tsortread_cal");
			this.Tsortread_cal.Name = "Tsortread_cal";
			resources.ApplyResources(this.Tsortread_filter, "Tsortread_filter");
			this.Tsortread_filter.Name = "Tsortread_filter";
			resources.ApplyResources(this.Tsortread_akaze, "Tsortread_akaze");
			this.Tsortread_akaze.Name = "Tsortread_akaze";
			resources.ApplyResources(this.Tsortread_px, "Tsortread_px");
			this.Tsortread_px.Name = "Tsortread_px";
			resources.ApplyResources(this.Tsortread_py, "Tsortread_py");
			this.Tsortread_py.Name = "Tsortread_py";
			resources.ApplyResources(this.Tsortread_sx, "Tsortread_sx");
			this.Tsortread_sx.Name = "Tsortread_sx";
			resources.ApplyResources(this.Tsortread_sy, "Tsortread_sy");
			this.Tsortread_sy.Name = "Tsortread_sy";
			resources.ApplyResources(this.Tsortread_pxs, "Tsortread_pxs");
			this.Tsortread_pxs.Name = "Tsortread_pxs";
			resources.ApplyResources(this.pys, "pys");
			this.pys.Name = "pys";
			resources.ApplyResources(this.sxs, "sxs");
			this.sxs.Name = "sxs";
			resources.ApplyResources(this.Tsortread_sys, "Tsortread_sys");
			this.Tsortread_sys.Name = "Tsortread_sys";
			resources.ApplyResources(this.Tsortread_ltx, "Tsortread_ltx");
			this.Tsortread_ltx.Name = "Tsortread_ltx";
			resources.ApplyResources(this.Tsortread_lty, "Tsortread_lty");
			this.Tsortread_lty.Name = "Tsortread_lty";
			resources.ApplyResources(this.Tsortread_rbx, "Tsortread_rbx");
			this.Tsortread_rbx.Name = "Tsortread_rbx";
			resources.ApplyResources(this.Tsortread_rby, "Tsortread_rby");
			this.Tsortread_rby.Name = "Tsortread_rby";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(53, 52, 53);
			base.Controls.Add(this.tabControl1);
			base.MaximizeBox = false;
			base.Name = "CombineProfileForm";
			base.Load += new System.EventHandler(CombineProfileForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabSetting.ResumeLayout(false);
			this.tabSetting.PerformLayout();
			this.pnl_setting.ResumeLayout(false);
			this.pnl_setting.PerformLayout();
			this.tabCombine.ResumeLayout(false);
			this.tabCombine.PerformLayout();
			this.pnl_combine.ResumeLayout(false);
			this.pnl_combine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGsortread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DGSort)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
