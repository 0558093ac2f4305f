/*
 * Keeps the settings of one profile folder under ./profile in memory and on screen, and writes
 * them back. At startup it reads ./savedata/Base.ini (language, table mode, resolution lists) and
 * Profilelist.txt, selects the last used profile and opens it. Opening a profile fills the
 * ASHData_ fields and some capture controls from data.ini and the two grids from table.csv and
 * loading.csv. Reload_Sync then derives the segment arrays, and IsRtfFileExist creates any missing
 * note files. Switching profile first saves the open one through SaveProfile while
 * currenty_displayed_data_parentpass still names it, then repoints that path and loads the new
 * one; closing saves the profile and then Base.ini. The resolution combos and crop sizes are
 * turned into capture sizes and one resize method that both capture paths share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using OpenCvSharp;
using FenmeDex.WindowForm;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace FenmeDex
{
    public partial class MainWindow : Form
    {
        /// <summary>現在のプロファイル形式のバージョン (data.ini [VERSION] Version)</summary>
        internal const double ASHData_CurrentVersion = 1.90;

        //----Base.ini
        internal string ASHBaseData_Language = "ja-JP";
        /// <summary>
        /// Read from Base.ini by LoadBaseData, copied into chksetting_table_advanced on Load and
        /// written back by SaveBaseData; any stored text other than "True" in some letter case
        /// reads as false.
        /// </summary>
        internal bool ASHBaseData_Table_IsAdvanced;

        //----data.ini
        internal int ASHData_Stopwatch_PosX;
        internal int ASHData_Stopwatch_PosY;
        internal string ASHData_Stopwatch_FontName;
        /// <summary>
        /// Font sizes are doubles that go through ReadDouble and ToString(InvariantCulture), so
        /// 24.5 is stored as "24.5" under any UI culture and parses back to the same value.
        /// </summary>
        internal double ASHData_Stopwatch_FontSize;
        internal int ASHData_Stopwatch_FormatIndex;
        internal double ASHData_Stopwatch_StartAt;

        /// <summary>
        /// Each ASHData_ field from the stopwatch block down to ASHData_Virtual_Fps is read in
        /// LoadASHData and written in SaveASHData under the same section and key; a field added to
        /// only one of the two methods is either never restored or never saved.
        /// </summary>
        internal int ASHData_Table_PosX;
        internal int ASHData_Table_PosY;
        internal int ASHData_Table_Width;
        internal int ASHData_Table_Height;
        /// <summary>
        /// Column widths in pixels; with no stored value LoadASHData uses 140 for the comment
        /// column, 90 for the time columns and 80 for the delta and VS columns.
        /// </summary>
        internal int ASHData_Table_Width_Comment;
        internal int ASHData_Table_Width_SegmentTime;
        internal int ASHData_Table_Width_SegmentTime_Best;
        internal int ASHData_Table_Width_SegmentTime_PB;
        internal int ASHData_Table_Width_SplitTime;
        internal int ASHData_Table_Width_SplitTime_Best;
        internal int ASHData_Table_Width_SplitTime_PB;
        internal int ASHData_Table_Width_BestSplitTime;
        internal int ASHData_Table_Width_Delta_Best;
        internal int ASHData_Table_Width_VS_Best;
        internal int ASHData_Table_Width_Delta_PB;
        internal int ASHData_Table_Width_VS_PB;
        /// <summary>
        /// Column visibility flags; with no stored values only Comment, SplitTime, SplitTime_PB and
        /// Delta_PB start visible.
        /// </summary>
        internal bool ASHData_Table_IsVisible_Comment;
        internal bool ASHData_Table_IsVisible_SegmentTime;
        internal bool ASHData_Table_IsVisible_SegmentTime_Best;
        internal bool ASHData_Table_IsVisible_SegmentTime_PB;
        internal bool ASHData_Table_IsVisible_SplitTime;
        internal bool ASHData_Table_IsVisible_SplitTime_Best;
        internal bool ASHData_Table_IsVisible_SplitTime_PB;
        internal bool ASHData_Table_IsVisible_BestSplitTime;
        internal bool ASHData_Table_IsVisible_Delta_Best;
        internal bool ASHData_Table_IsVisible_VS_Best;
        internal bool ASHData_Table_IsVisible_Delta_PB;
        internal bool ASHData_Table_IsVisible_VS_PB;

        internal int ASHData_Text_PosX;
        internal int ASHData_Text_PosY;
        internal int ASHData_Text_SizeX;
        internal int ASHData_Text_SizeY;
        /// <summary>
        /// Colour channels are kept as separate ints and pass through ReadInt without range checks;
        /// the defaults give a background of (40, 40, 50) and text of (245, 245, 245).
        /// </summary>
        internal int ASHData_Text_BackColor_R;
        internal int ASHData_Text_BackColor_G;
        internal int ASHData_Text_BackColor_B;
        internal string ASHData_Text_FontName;
        internal double ASHData_Text_FontSize;
        internal int ASHData_Text_ForeColor_R;
        internal int ASHData_Text_ForeColor_G;
        internal int ASHData_Text_ForeColor_B;

        internal int ASHData_Video_PosX_Normal;
        internal int ASHData_Video_PosY_Normal;
        internal int ASHData_Video_PosX_Seek;
        internal int ASHData_Video_PosY_Seek;
        internal int ASHData_Video_VideoSizeX;
        internal int ASHData_Video_VideoSizeY;
        internal string ASHData_Video_Pass_Normal;
        internal string ASHData_Video_Pass_Seek;

        internal int ASHData_Other_Table_Columnnumber;
        /// <summary>
        /// Defaults to a single space when data.ini has no Table_Delimiter key.
        /// </summary>
        internal string ASHData_Other_Table_Delimiter;
        internal bool ASHData_General_IsHighAccuracy;
        internal bool ASHData_ClearChecker_IsUse;
        internal string ASHData_ClearChecker_Path;
        internal int ASHData_Other_Preview_Replaysize;
        internal int ASHData_General_Fps_WGC;
        /// <summary>
        /// Scene-change colour stored as three ints, each defaulting to 0.
        /// </summary>
        internal int ASHData_General_Scenechange_R;
        internal int ASHData_General_Scenechange_G;
        internal int ASHData_General_Scenechange_B;
        /// <summary>前面に出すアプリのプロセス名 ("|"区切り、先頭が選択中)</summary>
        internal string ASHData_Focus_App_Before;
        internal string ASHData_Focus_App_After;

        /// <summary>
        /// Decides which capture path owns Main_resize_method: when true
        /// Main_ScreenCap_viewresolution_changing sets it, otherwise
        /// Main_Virtual_resolution_view_changing does. Screen capture is the default for a data.ini
        /// without this key.
        /// </summary>
        internal bool ASHData_Screen_IsUseScreen;
        internal bool ASHData_Screen_IsWGC;
        internal bool ASHData_Screen_BitBlt_IsCaptureHA;
        /// <summary>
        /// Screen crop rectangle; its size is the source size for the screen-output resize and
        /// becomes the output size when "Cropped" is chosen.
        /// </summary>
        internal int ASHData_Screen_Crop_PosX;
        internal int ASHData_Screen_Crop_PosY;
        internal int ASHData_Screen_Crop_SizeX;
        internal int ASHData_Screen_Crop_SizeY;
        internal bool ASHData_Screen_IsWindow;
        internal bool ASHData_Screen_IsFollow;
        internal int ASHData_Screen_Follow_PosX;
        internal int ASHData_Screen_Follow_PosY;
        internal string ASHData_Screen_Window_Title;

        /// <summary>
        /// Stored as the device name and device path joined by " _______ "; LoadASHData builds that
        /// same string for each enumerated video input device to find ASHSubData_Virtual_DeviceNum.
        /// </summary>
        internal string ASHData_Virtual_DeviceName;
        /// <summary>
        /// When true the virtual crop size, not the input resolution, is the source size in
        /// Main_Virtual_resolution_view_changing.
        /// </summary>
        internal bool ASHData_Virtual_IsCrop;
        internal int ASHData_Virtual_Crop_PosX;
        internal int ASHData_Virtual_Crop_PosY;
        internal int ASHData_Virtual_Crop_SizeX;
        internal int ASHData_Virtual_Crop_SizeY;
        internal int ASHData_Virtual_Fps;

        //----data.iniから求める値
        internal int ASHSubData_Virtual_DeviceNum;
        /// <summary>
        /// Starts as Area; after that only the resolution method whose capture mode matches
        /// ASHData_Screen_IsUseScreen overwrites it.
        /// </summary>
        internal InterpolationFlags Main_resize_method = InterpolationFlags.Area;
        /// <summary>
        /// Virtual input size parsed from cmbvirtual_resolution_input; an entry that is not "WxH"
        /// gives 0 x 0 because OutputSize is called with zero crop sizes for it.
        /// </summary>
        internal int Main_Vin_SizeX;
        internal int Main_Vin_SizeY;
        /// <summary>
        /// Virtual output size; "Cropped" or no selection yields the source size, which is the crop
        /// size when cropping and the input size otherwise.
        /// </summary>
        internal int Main_Vout_SizeX;
        internal int Main_Vout_SizeY;
        /// <summary>
        /// Screen output size; "Cropped" or no selection yields ASHData_Screen_Crop_SizeX and
        /// ASHData_Screen_Crop_SizeY.
        /// </summary>
        internal int Main_Sout_SizeX;
        internal int Main_Sout_SizeY;

        //----プロファイル
        internal string currenty_displayed_data_parentpass = "";
        internal string Modified_profilename = "";
        internal int Trigger_profile_duplicate_new;
        internal int DGStopwatch_changeTF;
        /// <summary>セグメントkの先頭行 (table.csvの行番号。0はリセット行)</summary>
        internal int[] Sync_initialnumber = new int[1];
        /// <summary>セグメントkの行数</summary>
        internal int[] Sync_eachcount = new int[1];

        /// <summary>プロファイル読込中はcmbprofileの変更を無視する</summary>
        private bool Trigger_profile_loading;

        /// <summary>
        /// Minimal RTF document: one font-table entry, \fs18 (half points, so 9 pt) and one empty
        /// paragraph; IsRtfFileExist writes it as ASCII for every missing note file.
        /// </summary>
        private const string EmptyRtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Meiryo UI;}}\\f0\\fs18\\par}";

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Double buffering and the dark grid style are applied before any rows are loaded;
            // Adjust_Table also makes every column non-sortable.
            IndependentClass.EnableDoubleBuffering(DGtable);
            IndependentClass.EnableDoubleBuffering(DG_loading);
            Adjust_Table(DGtable);
            Adjust_Table(DG_loading);

            // Base.ini has to be read before a profile opens: it sets the UI culture and fills the
            // resolution combos whose indexes LoadASHData clamps against Items.Count.
            LoadBaseData();

            //プロファイル一覧
            Trigger_profile_loading = true;
            // While Trigger_profile_loading is set, the SelectedIndexChanged raised by clearing
            // and refilling the list does not open anything; the profile is opened once,
            // explicitly, further down.
            cmbprofile.Items.Clear();
            if (File.Exists("./savedata/Profilelist.txt"))
            {
                foreach (string name in File.ReadAllLines("./savedata/Profilelist.txt", Encoding.UTF8))
                {
                    // Blank lines and names with no folder under ./profile are dropped; duplicates
                    // are kept, and IndexOf below then finds the first of them.
                    if (name.Trim().Length > 0 && Directory.Exists("./profile/" + name.Trim()))
                    {
                        cmbprofile.Items.Add(name.Trim());
                    }
                }
            }
            IniReadWrite baseIni = new IniReadWrite("./savedata/Base.ini");
            // Looks up the profile stored as [BASE] Profile; an empty or unknown name gives -1,
            // which falls back to the first item, or to no selection when the list is empty.
            int last = cmbprofile.Items.IndexOf(baseIni.GetProfileString("BASE", "Profile", ""));
            cmbprofile.SelectedIndex = last >= 0 ? last : (cmbprofile.Items.Count > 0 ? 0 : -1);
            Trigger_profile_loading = false;

            // The advanced-columns state is applied before the profile is opened.
            chksetting_table_advanced.Checked = ASHBaseData_Table_IsAdvanced;
            Table_Advanced_Changing();
            // With no profile selected nothing is loaded and the grids stay empty. Passing false
            // makes Cmbprofile_Changing call SaveProfile first, which returns at once because the
            // path is still empty at startup.
            if (cmbprofile.SelectedIndex >= 0)
            {
                Cmbprofile_Changing(false);
            }
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Profile first, then Base.ini; SaveBaseData records cmbprofile's current item so the
            // next start reopens the same profile.
            SaveProfile();
            SaveBaseData();
        }

        /// <summary>
        /// Base.ini (言語、テーブル表示、解像度一覧) を読み込む
        /// </summary>
        internal void LoadBaseData()
        {
            IniReadWrite ini = new IniReadWrite("./savedata/Base.ini");
            ASHBaseData_Language = ini.GetProfileString("BASE", "Language", "ja-JP");
            // Sets the UI culture of the calling thread from the stored name, defaulting to
            // "ja-JP"; a name .NET does not know makes GetCultureInfo throw
            // CultureNotFoundException.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(ASHBaseData_Language);
            ASHBaseData_Table_IsAdvanced = ConvertBoolean_VB2CSharp(ini.GetProfileString("BASE", "Table_IsAdvanced", "False"));
            // Each list is one comma-separated string such as "1920x1080,1280x720,640x480";
            // OutputSize later parses the selected entry, and an entry that does not split on 'x'
            // into exactly two parts, like "Cropped", means the cropped size.
            LoadResolutionList(cmbvirtual_resolution_input, ini.GetProfileString("RESOLUTION", "Virtual_Input", "1920x1080,1280x720,640x480"));
            LoadResolutionList(cmbvirtual_resolution_output, ini.GetProfileString("RESOLUTION", "Virtual_Output", "640x360,480x270,320x180,Cropped"));
            LoadResolutionList(cmbscreencap_viewresolution, ini.GetProfileString("RESOLUTION", "Screen_Output", "640x360,480x270,320x180,Cropped"));
        }

        private static void LoadResolutionList(ComboBox cmb, string list)
        {
            int selected = cmb.SelectedIndex;
            cmb.Items.Clear();
            // Empty entries, for example from "a,,b" or a trailing comma, are skipped.
            cmb.Items.AddRange(list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            // Keeps the previous position clamped into the new list: selection 3 with a new
            // two-item list gives 1, no selection (-1) gives 0, and an empty list gives Count - 1
            // = -1, which leaves nothing selected.
            cmb.SelectedIndex = Math.Min(Math.Max(selected, 0), cmb.Items.Count - 1);
        }

        /// <summary>
        /// Base.ini と Profilelist.txt を保存する
        /// </summary>
        internal void SaveBaseData()
        {
            // All six entries go through one WriteProfileStrings call. With no profile selected
            // Convert.ToString(null) stores an empty name, which MainWindow_Load cannot find and
            // so selects the first profile.
            new IniReadWrite("./savedata/Base.ini").WriteProfileStrings(new[]
            {
                new[] { "BASE", "Language", ASHBaseData_Language },
                new[] { "BASE", "Table_IsAdvanced", ASHBaseData_Table_IsAdvanced.ToString() },
                new[] { "BASE", "Profile", Convert.ToString(cmbprofile.SelectedItem) },
                new[] { "RESOLUTION", "Virtual_Input", string.Join(",", cmbvirtual_resolution_input.Items.Cast<string>()) },
                new[] { "RESOLUTION", "Virtual_Output", string.Join(",", cmbvirtual_resolution_output.Items.Cast<string>()) },
                new[] { "RESOLUTION", "Screen_Output", string.Join(",", cmbscreencap_viewresolution.Items.Cast<string>()) },
            });
            // Profilelist.txt is rewritten from the combo's items in their current order;
            // MainWindow_Load reads it back line by line.
            File.WriteAllLines("./savedata/Profilelist.txt", cmbprofile.Items.Cast<string>(), Encoding.UTF8);
        }

        private void cmbprofile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while MainWindow_Load fills the list; otherwise each selection change saves
            // the open profile and opens the chosen one.
            if (!Trigger_profile_loading)
            {
                Cmbprofile_Changing(false);
            }
        }

        /// <summary>
        /// cmbprofileで選ばれたプロファイルを開く
        /// </summary>
        /// <param name="ui_data_changed">False: 表示中のプロファイルの内容を先に保存する。True: ほかのウィンドウがプロファイルのファイルを書き換えたので、保存せずに読み直す</param>
        internal void Cmbprofile_Changing(bool ui_data_changed)
        {
            // The save runs before currenty_displayed_data_parentpass is repointed, so the
            // outgoing profile is written to its own folder. With true it is skipped, so files
            // another window has rewritten are not overwritten by the older in-memory values.
            if (!ui_data_changed)
            {
                SaveProfile();
            }
            // With no selection the method stops after saving, and the path keeps naming the old
            // profile.
            if (cmbprofile.SelectedItem == null)
            {
                return;
            }
            currenty_displayed_data_parentpass = "./profile/" + cmbprofile.SelectedItem.ToString();
            // Order matters: data.ini first, then both grids, and only then Reload_Sync, which
            // reads DGtable's segment column, and IsRtfFileExist, which counts the rows of both
            // grids.
            LoadASHData(currenty_displayed_data_parentpass + "/data.ini");
            CsvFileRead(DGtable, currenty_displayed_data_parentpass + "/table.csv");
            CsvFileRead(DG_loading, currenty_displayed_data_parentpass + "/loading.csv");
            Reload_Sync();
            IsRtfFileExist();
            lbltitlebar.Text = cmbprofile.SelectedItem.ToString();
            //表示中のテーブルの先頭行を選び、そのテキストを表示する
            rdopreview_table_split_CheckedChanged(rdopreview_table_split, EventArgs.Empty);
            WriteNormalLog("[Profile]プロファイルを開きました。- " + cmbprofile.SelectedItem);
        }

        /// <summary>
        /// 表示中のプロファイル (data.ini, table.csv, loading.csv) を保存する
        /// </summary>
        internal void SaveProfile()
        {
            // Nothing is written while no profile is open (empty path) or when the profile folder
            // no longer exists.
            if (currenty_displayed_data_parentpass.Length == 0 || !Directory.Exists(currenty_displayed_data_parentpass))
            {
                return;
            }
            // Commits any cell still being edited, so the value typed into it is in Cell.Value
            // before the CSV files are written.
            DGtable.EndEdit();
            DG_loading.EndEdit();
            SaveASHData(currenty_displayed_data_parentpass + "/data.ini");
            CsvFileSave(DGtable, currenty_displayed_data_parentpass + "/table.csv");
            CsvFileSave(DG_loading, currenty_displayed_data_parentpass + "/loading.csv");
        }

        /// <summary>
        /// Sync_initialnumber と Sync_eachcount をDGtableのsync列から求める
        /// </summary>
        internal void Reload_Sync()
        {
            // Highest segment number in the sync column, row 0 included; a null cell counts as 0,
            // while text that is not an integer, "" included, makes Convert.ToInt32 throw
            // FormatException.
            int max = 0;
            for (int i = 0; i < DGtable.Rows.Count; i++)
            {
                max = Math.Max(max, Convert.ToInt32(DGtable[Tnormal_sync.Index, i].Value));
            }
            // Length max + 2 leaves one slot past the highest segment, which stays 0; with no rows
            // both arrays have length 2 and hold only zeros.
            Sync_initialnumber = new int[max + 2];
            Sync_eachcount = new int[max + 2];
            // Walking from the last row upward makes the final write to Sync_initialnumber[k] come
            // from the lowest row of segment k. Example: rows 0 to 3 with sync values 0, 1, 1, 2
            // give initialnumber {0, 1, 3, 0} and eachcount {1, 2, 1, 0}. Rows of one segment need
            // not be adjacent; the count still covers all of them.
            for (int i = DGtable.Rows.Count - 1; i >= 0; i--)
            {
                // Row 0 is the reset row and always counts as segment 0, whatever its sync cell
                // says.
                int k = i == 0 ? 0 : Convert.ToInt32(DGtable[Tnormal_sync.Index, i].Value);
                Sync_initialnumber[k] = i;
                Sync_eachcount[k]++;
            }
        }

        /// <summary>
        /// data.ini を読み込み、ASHData_ と ASHSubData_ とメイン画面の表示に反映する
        /// </summary>
        internal void LoadASHData(string dataIniPath)
        {
            IniReadWrite ini = new IniReadWrite(dataIniPath);

            // The last argument of each ReadInt, ReadDouble and ReadBool call is the default used
            // for a missing key. Stored numbers must be in invariant format; otherwise
            // double.Parse throws FormatException and the fields after that key keep their old
            // values.
            ASHData_Stopwatch_PosX = ReadInt(ini, "PARAMETER_STOPWATCH", "PosX", 100);
            ASHData_Stopwatch_PosY = ReadInt(ini, "PARAMETER_STOPWATCH", "PosY", 100);
            ASHData_Stopwatch_FontName = ini.GetProfileString("PARAMETER_STOPWATCH", "FontName", "Meiryo UI");
            ASHData_Stopwatch_FontSize = ReadDouble(ini, "PARAMETER_STOPWATCH", "FontSize", 24);
            ASHData_Stopwatch_FormatIndex = ReadInt(ini, "PARAMETER_STOPWATCH", "FormatIndex", 1);
            ASHData_Stopwatch_StartAt = ReadDouble(ini, "PARAMETER_STOPWATCH", "StartAt", 0);

            ASHData_Table_PosX = ReadInt(ini, "PARAMETER_TABLE", "PosX", 100);
            ASHData_Table_PosY = ReadInt(ini, "PARAMETER_TABLE", "PosY", 250);
            ASHData_Table_Width = ReadInt(ini, "PARAMETER_TABLE", "Width", 400);
            ASHData_Table_Height = ReadInt(ini, "PARAMETER_TABLE", "Height", 400);
            ASHData_Table_Width_Comment = ReadInt(ini, "PARAMETER_TABLE", "Width_Comment", 140);
            ASHData_Table_Width_SegmentTime = ReadInt(ini, "PARAMETER_TABLE", "Width_SegmentTime", 90);
            ASHData_Table_Width_SegmentTime_Best = ReadInt(ini, "PARAMETER_TABLE", "Width_SegmentTime_Best", 90);
            ASHData_Table_Width_SegmentTime_PB = ReadInt(ini, "PARAMETER_TABLE", "Width_SegmentTime_PB", 90);
            ASHData_Table_Width_SplitTime = ReadInt(ini, "PARAMETER_TABLE", "Width_SplitTime", 90);
            ASHData_Table_Width_SplitTime_Best = ReadInt(ini, "PARAMETER_TABLE", "Width_SplitTime_Best", 90);
            ASHData_Table_Width_SplitTime_PB = ReadInt(ini, "PARAMETER_TABLE", "Width_SplitTime_PB", 90);
            ASHData_Table_Width_BestSplitTime = ReadInt(ini, "PARAMETER_TABLE", "Width_BestSplitTime", 90);
            ASHData_Table_Width_Delta_Best = ReadInt(ini, "PARAMETER_TABLE", "Width_Delta_Best", 80);
            ASHData_Table_Width_VS_Best = ReadInt(ini, "PARAMETER_TABLE", "Width_VS_Best", 80);
            ASHData_Table_Width_Delta_PB = ReadInt(ini, "PARAMETER_TABLE", "Width_Delta_PB", 80);
            ASHData_Table_Width_VS_PB = ReadInt(ini, "PARAMETER_TABLE", "Width_VS_PB", 80);
            ASHData_Table_IsVisible_Comment = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_Comment", true);
            ASHData_Table_IsVisible_SegmentTime = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SegmentTime", false);
            ASHData_Table_IsVisible_SegmentTime_Best = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SegmentTime_Best", false);
            ASHData_Table_IsVisible_SegmentTime_PB = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SegmentTime_PB", false);
            ASHData_Table_IsVisible_SplitTime = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SplitTime", true);
            ASHData_Table_IsVisible_SplitTime_Best = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SplitTime_Best", false);
            ASHData_Table_IsVisible_SplitTime_PB = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_SplitTime_PB", true);
            ASHData_Table_IsVisible_BestSplitTime = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_BestSplitTime", false);
            ASHData_Table_IsVisible_Delta_Best = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_Delta_Best", false);
            ASHData_Table_IsVisible_VS_Best = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_VS_Best", false);
            ASHData_Table_IsVisible_Delta_PB = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_Delta_PB", true);
            ASHData_Table_IsVisible_VS_PB = ReadBool(ini, "PARAMETER_TABLE", "IsVisible_VS_PB", false);

            ASHData_Text_PosX = ReadInt(ini, "PARAMETER_TEXT", "PosX", 600);
            ASHData_Text_PosY = ReadInt(ini, "PARAMETER_TEXT", "PosY", 100);
            ASHData_Text_SizeX = ReadInt(ini, "PARAMETER_TEXT", "SizeX", 400);
            ASHData_Text_SizeY = ReadInt(ini, "PARAMETER_TEXT", "SizeY", 300);
            ASHData_Text_BackColor_R = ReadInt(ini, "PARAMETER_TEXT", "BackColor_R", 40);
            ASHData_Text_BackColor_G = ReadInt(ini, "PARAMETER_TEXT", "BackColor_G", 40);
            ASHData_Text_BackColor_B = ReadInt(ini, "PARAMETER_TEXT", "BackColor_B", 50);
            ASHData_Text_FontName = ini.GetProfileString("PARAMETER_TEXT", "FontName", "Meiryo UI");
            ASHData_Text_FontSize = ReadDouble(ini, "PARAMETER_TEXT", "FontSize", 12);
            ASHData_Text_ForeColor_R = ReadInt(ini, "PARAMETER_TEXT", "ForeColor_R", 245);
            ASHData_Text_ForeColor_G = ReadInt(ini, "PARAMETER_TEXT", "ForeColor_G", 245);
            ASHData_Text_ForeColor_B = ReadInt(ini, "PARAMETER_TEXT", "ForeColor_B", 245);

            ASHData_Video_PosX_Normal = ReadInt(ini, "PARAMETER_VIDEO", "PosX_Normal", 100);
            ASHData_Video_PosY_Normal = ReadInt(ini, "PARAMETER_VIDEO", "PosY_Normal", 100);
            ASHData_Video_PosX_Seek = ReadInt(ini, "PARAMETER_VIDEO", "PosX_Seek", 150);
            ASHData_Video_PosY_Seek = ReadInt(ini, "PARAMETER_VIDEO", "PosY_Seek", 150);
            ASHData_Video_VideoSizeX = ReadInt(ini, "PARAMETER_VIDEO", "VideoSizeX", 480);
            ASHData_Video_VideoSizeY = ReadInt(ini, "PARAMETER_VIDEO", "VideoSizeY", 270);
            ASHData_Video_Pass_Normal = ini.GetProfileString("PARAMETER_VIDEO", "Pass_Normal", "");
            ASHData_Video_Pass_Seek = ini.GetProfileString("PARAMETER_VIDEO", "Pass_Seek", "");

            ASHData_Other_Table_Columnnumber = ReadInt(ini, "PARAMETER_OTHER", "Table_Columnnumber", 1);
            ASHData_Other_Table_Delimiter = ini.GetProfileString("PARAMETER_OTHER", "Table_Delimiter", " ");
            ASHData_General_IsHighAccuracy = ReadBool(ini, "PARAMETER_GENERAL", "IsHighAccuracy", false);
            ASHData_ClearChecker_IsUse = ReadBool(ini, "PARAMETER_CLEARCHECKER", "IsUse", false);
            ASHData_ClearChecker_Path = ini.GetProfileString("PARAMETER_CLEARCHECKER", "Path", "");
            ASHData_Other_Preview_Replaysize = ReadInt(ini, "PARAMETER_OTHER", "Preview_Replaysize", 300);
            ASHData_General_Fps_WGC = ReadInt(ini, "PARAMETER_GENERAL", "Fps_WGC", 1);
            ASHData_General_Scenechange_R = ReadInt(ini, "PARAMETER_GENERAL", "Scenechange_R", 0);
            ASHData_General_Scenechange_G = ReadInt(ini, "PARAMETER_GENERAL", "Scenechange_G", 0);
            ASHData_General_Scenechange_B = ReadInt(ini, "PARAMETER_GENERAL", "Scenechange_B", 0);
            ASHData_Focus_App_Before = ini.GetProfileString("PARAMETER_HOTKEY", "FocusApp_Before", "");
            ASHData_Focus_App_After = ini.GetProfileString("PARAMETER_HOTKEY", "FocusApp_After", "");

            ASHData_Screen_IsUseScreen = ReadBool(ini, "PARAMETER_SCREENCAPTURE", "Trigger_UseScreencapture", true);
            ASHData_Screen_IsWGC = ReadBool(ini, "PARAMETER_SCREENCAPTURE", "Trigger_WGC", false);
            ASHData_Screen_BitBlt_IsCaptureHA = ReadBool(ini, "PARAMETER_SCREENCAPTURE", "Trigger_BitBlt_CaptureHA", false);
            ASHData_Screen_Crop_PosX = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Crop_PosX", 0);
            ASHData_Screen_Crop_PosY = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Crop_PosY", 0);
            ASHData_Screen_Crop_SizeX = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Crop_SizeX", 640);
            ASHData_Screen_Crop_SizeY = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Crop_SizeY", 360);
            ASHData_Screen_IsWindow = ReadBool(ini, "PARAMETER_SCREENCAPTURE", "Trigger_Window", false);
            ASHData_Screen_IsFollow = ReadBool(ini, "PARAMETER_SCREENCAPTURE", "Trigger_Follow", false);
            ASHData_Screen_Follow_PosX = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Follow_PosX", 0);
            ASHData_Screen_Follow_PosY = ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Follow_PosY", 0);
            ASHData_Screen_Window_Title = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Window_Title", "");
            // These settings live only in the controls: the text boxes and the handle label get
            // the raw strings, and SaveASHData reads them back from the same controls.
            txtscreencap_input_posx.Text = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Input_PosX", "0");
            txtscreencap_input_posy.Text = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Input_PosY", "0");
            txtscreencap_input_sizex.Text = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Input_SizeX", "640");
            txtscreencap_input_sizey.Text = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Input_SizeY", "360");
            lblcv_screencap_hwnd.Text = ini.GetProfileString("PARAMETER_SCREENCAPTURE", "Window_Handle", "0");
            // An index above the last item is clamped to it, so 5 with three entries selects 2;
            // the items come from Base.ini, which is why LoadBaseData has to have run first.
            cmbscreencap_viewresolution.SelectedIndex = Math.Min(ReadInt(ini, "PARAMETER_SCREENCAPTURE", "Trigger_ResolutionId", 0), cmbscreencap_viewresolution.Items.Count - 1);

            ASHData_Virtual_DeviceName = ini.GetProfileString("PARAMETER_VIRTUAL", "DeviceName", "NotSelected");
            ASHData_Virtual_IsCrop = ReadBool(ini, "PARAMETER_VIRTUAL", "Trigger_Crop", false);
            ASHData_Virtual_Crop_PosX = ReadInt(ini, "PARAMETER_VIRTUAL", "Crop_PosX", 0);
            ASHData_Virtual_Crop_PosY = ReadInt(ini, "PARAMETER_VIRTUAL", "Crop_PosY", 0);
            ASHData_Virtual_Crop_SizeX = ReadInt(ini, "PARAMETER_VIRTUAL", "Crop_SizeX", 640);
            ASHData_Virtual_Crop_SizeY = ReadInt(ini, "PARAMETER_VIRTUAL", "Crop_SizeY", 360);
            ASHData_Virtual_Fps = ReadInt(ini, "PARAMETER_VIRTUAL", "Fps", 60);
            // The keys keep the spelling "Resplution_"; SaveASHData writes the same names, and
            // changing one side alone loses the stored index.
            cmbvirtual_resolution_input.SelectedIndex = Math.Min(ReadInt(ini, "PARAMETER_VIRTUAL", "Resplution_InputId", 0), cmbvirtual_resolution_input.Items.Count - 1);
            cmbvirtual_resolution_output.SelectedIndex = Math.Min(ReadInt(ini, "PARAMETER_VIRTUAL", "Resplution_OutputId", 0), cmbvirtual_resolution_output.Items.Count - 1);

            //デバイス名 ("<Name> _______ <DevicePath>") からデバイス番号を求める。一覧にないときは最初のデバイス
            var devices = DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            // DirectShow video input devices are enumerated on every load; the match is exact and
            // case-sensitive on name plus path, so a device whose path has changed also falls
            // back.
            ASHSubData_Virtual_DeviceNum = Math.Max(0, Array.FindIndex(devices, d => d.Name + " _______ " + d.DevicePath == ASHData_Virtual_DeviceName));

            // Recomputed only after the crop fields, the capture mode and all three combos are
            // set, because both methods read them; whichever one matches
            // ASHData_Screen_IsUseScreen sets Main_resize_method.
            Main_Virtual_resolution_view_changing();
            Main_ScreenCap_viewresolution_changing();
        }

        /// <summary>
        /// ASHData_ とメイン画面の表示を data.ini に保存する
        /// </summary>
        internal void SaveASHData(string dataIniPath)
        {
            // Each entry is {section, key, value}, with sections and keys mirroring LoadASHData.
            // Doubles use invariant culture to match ReadDouble, bools use bool.ToString()
            // ("True"/"False"), which ConvertBoolean_VB2CSharp accepts, and a combo with no
            // selection stores -1, which LoadASHData restores as no selection.
            var values = new List<string[]>
            {
                new[] { "VERSION", "Version", ASHData_CurrentVersion.ToString("0.00", CultureInfo.InvariantCulture) },
                new[] { "PARAMETER_STOPWATCH", "PosX", ASHData_Stopwatch_PosX.ToString() },
                new[] { "PARAMETER_STOPWATCH", "PosY", ASHData_Stopwatch_PosY.ToString() },
                new[] { "PARAMETER_STOPWATCH", "FontName", ASHData_Stopwatch_FontName },
                new[] { "PARAMETER_STOPWATCH", "FontSize", ASHData_Stopwatch_FontSize.ToString(CultureInfo.InvariantCulture) },
                new[] { "PARAMETER_STOPWATCH", "FormatIndex", ASHData_Stopwatch_FormatIndex.ToString() },
                new[] { "PARAMETER_STOPWATCH", "StartAt", ASHData_Stopwatch_StartAt.ToString(CultureInfo.InvariantCulture) },
                new[] { "PARAMETER_TABLE", "PosX", ASHData_Table_PosX.ToString() },
                new[] { "PARAMETER_TABLE", "PosY", ASHData_Table_PosY.ToString() },
                new[] { "PARAMETER_TABLE", "Width", ASHData_Table_Width.ToString() },
                new[] { "PARAMETER_TABLE", "Height", ASHData_Table_Height.ToString() },
                new[] { "PARAMETER_TABLE", "Width_Comment", ASHData_Table_Width_Comment.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SegmentTime", ASHData_Table_Width_SegmentTime.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SegmentTime_Best", ASHData_Table_Width_SegmentTime_Best.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SegmentTime_PB", ASHData_Table_Width_SegmentTime_PB.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SplitTime", ASHData_Table_Width_SplitTime.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SplitTime_Best", ASHData_Table_Width_SplitTime_Best.ToString() },
                new[] { "PARAMETER_TABLE", "Width_SplitTime_PB", ASHData_Table_Width_SplitTime_PB.ToString() },
                new[] { "PARAMETER_TABLE", "Width_BestSplitTime", ASHData_Table_Width_BestSplitTime.ToString() },
                new[] { "PARAMETER_TABLE", "Width_Delta_Best", ASHData_Table_Width_Delta_Best.ToString() },
                new[] { "PARAMETER_TABLE", "Width_VS_Best", ASHData_Table_Width_VS_Best.ToString() },
                new[] { "PARAMETER_TABLE", "Width_Delta_PB", ASHData_Table_Width_Delta_PB.ToString() },
                new[] { "PARAMETER_TABLE", "Width_VS_PB", ASHData_Table_Width_VS_PB.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_Comment", ASHData_Table_IsVisible_Comment.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SegmentTime", ASHData_Table_IsVisible_SegmentTime.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SegmentTime_Best", ASHData_Table_IsVisible_SegmentTime_Best.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SegmentTime_PB", ASHData_Table_IsVisible_SegmentTime_PB.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SplitTime", ASHData_Table_IsVisible_SplitTime.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SplitTime_Best", ASHData_Table_IsVisible_SplitTime_Best.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_SplitTime_PB", ASHData_Table_IsVisible_SplitTime_PB.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_BestSplitTime", ASHData_Table_IsVisible_BestSplitTime.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_Delta_Best", ASHData_Table_IsVisible_Delta_Best.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_VS_Best", ASHData_Table_IsVisible_VS_Best.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_Delta_PB", ASHData_Table_IsVisible_Delta_PB.ToString() },
                new[] { "PARAMETER_TABLE", "IsVisible_VS_PB", ASHData_Table_IsVisible_VS_PB.ToString() },
                new[] { "PARAMETER_TEXT", "PosX", ASHData_Text_PosX.ToString() },
                new[] { "PARAMETER_TEXT", "PosY", ASHData_Text_PosY.ToString() },
                new[] { "PARAMETER_TEXT", "SizeX", ASHData_Text_SizeX.ToString() },
                new[] { "PARAMETER_TEXT", "SizeY", ASHData_Text_SizeY.ToString() },
                new[] { "PARAMETER_TEXT", "BackColor_R", ASHData_Text_BackColor_R.ToString() },
                new[] { "PARAMETER_TEXT", "BackColor_G", ASHData_Text_BackColor_G.ToString() },
                new[] { "PARAMETER_TEXT", "BackColor_B", ASHData_Text_BackColor_B.ToString() },
                new[] { "PARAMETER_TEXT", "FontName", ASHData_Text_FontName },
                new[] { "PARAMETER_TEXT", "FontSize", ASHData_Text_FontSize.ToString(CultureInfo.InvariantCulture) },
                new[] { "PARAMETER_TEXT", "ForeColor_R", ASHData_Text_ForeColor_R.ToString() },
                new[] { "PARAMETER_TEXT", "ForeColor_G", ASHData_Text_ForeColor_G.ToString() },
                new[] { "PARAMETER_TEXT", "ForeColor_B", ASHData_Text_ForeColor_B.ToString() },
                new[] { "PARAMETER_VIDEO", "PosX_Normal", ASHData_Video_PosX_Normal.ToString() },
                new[] { "PARAMETER_VIDEO", "PosY_Normal", ASHData_Video_PosY_Normal.ToString() },
                new[] { "PARAMETER_VIDEO", "PosX_Seek", ASHData_Video_PosX_Seek.ToString() },
                new[] { "PARAMETER_VIDEO", "PosY_Seek", ASHData_Video_PosY_Seek.ToString() },
                new[] { "PARAMETER_VIDEO", "VideoSizeX", ASHData_Video_VideoSizeX.ToString() },
                new[] { "PARAMETER_VIDEO", "VideoSizeY", ASHData_Video_VideoSizeY.ToString() },
                new[] { "PARAMETER_VIDEO", "Pass_Normal", ASHData_Video_Pass_Normal },
                new[] { "PARAMETER_VIDEO", "Pass_Seek", ASHData_Video_Pass_Seek },
                new[] { "PARAMETER_OTHER", "Table_Columnnumber", ASHData_Other_Table_Columnnumber.ToString() },
                new[] { "PARAMETER_OTHER", "Table_Delimiter", ASHData_Other_Table_Delimiter },
                new[] { "PARAMETER_GENERAL", "IsHighAccuracy", ASHData_General_IsHighAccuracy.ToString() },
                new[] { "PARAMETER_CLEARCHECKER", "IsUse", ASHData_ClearChecker_IsUse.ToString() },
                new[] { "PARAMETER_CLEARCHECKER", "Path", ASHData_ClearChecker_Path },
                new[] { "PARAMETER_OTHER", "Preview_Replaysize", ASHData_Other_Preview_Replaysize.ToString() },
                new[] { "PARAMETER_GENERAL", "Fps_WGC", ASHData_General_Fps_WGC.ToString() },
                new[] { "PARAMETER_GENERAL", "Scenechange_R", ASHData_General_Scenechange_R.ToString() },
                new[] { "PARAMETER_GENERAL", "Scenechange_G", ASHData_General_Scenechange_G.ToString() },
                new[] { "PARAMETER_GENERAL", "Scenechange_B", ASHData_General_Scenechange_B.ToString() },
                new[] { "PARAMETER_HOTKEY", "FocusApp_Before", ASHData_Focus_App_Before },
                new[] { "PARAMETER_HOTKEY", "FocusApp_After", ASHData_Focus_App_After },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_UseScreencapture", ASHData_Screen_IsUseScreen.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_WGC", ASHData_Screen_IsWGC.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_BitBlt_CaptureHA", ASHData_Screen_BitBlt_IsCaptureHA.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Crop_PosX", ASHData_Screen_Crop_PosX.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Crop_PosY", ASHData_Screen_Crop_PosY.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Crop_SizeX", ASHData_Screen_Crop_SizeX.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Crop_SizeY", ASHData_Screen_Crop_SizeY.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_Window", ASHData_Screen_IsWindow.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_Follow", ASHData_Screen_IsFollow.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Follow_PosX", ASHData_Screen_Follow_PosX.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Follow_PosY", ASHData_Screen_Follow_PosY.ToString() },
                new[] { "PARAMETER_SCREENCAPTURE", "Window_Title", ASHData_Screen_Window_Title },
                new[] { "PARAMETER_SCREENCAPTURE", "Input_PosX", txtscreencap_input_posx.Text },
                new[] { "PARAMETER_SCREENCAPTURE", "Input_PosY", txtscreencap_input_posy.Text },
                new[] { "PARAMETER_SCREENCAPTURE", "Input_SizeX", txtscreencap_input_sizex.Text },
                new[] { "PARAMETER_SCREENCAPTURE", "Input_SizeY", txtscreencap_input_sizey.Text },
                new[] { "PARAMETER_SCREENCAPTURE", "Window_Handle", lblcv_screencap_hwnd.Text },
                new[] { "PARAMETER_SCREENCAPTURE", "Trigger_ResolutionId", cmbscreencap_viewresolution.SelectedIndex.ToString() },
                new[] { "PARAMETER_VIRTUAL", "DeviceName", ASHData_Virtual_DeviceName },
                new[] { "PARAMETER_VIRTUAL", "Trigger_Crop", ASHData_Virtual_IsCrop.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Crop_PosX", ASHData_Virtual_Crop_PosX.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Crop_PosY", ASHData_Virtual_Crop_PosY.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Crop_SizeX", ASHData_Virtual_Crop_SizeX.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Crop_SizeY", ASHData_Virtual_Crop_SizeY.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Fps", ASHData_Virtual_Fps.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Resplution_InputId", cmbvirtual_resolution_input.SelectedIndex.ToString() },
                new[] { "PARAMETER_VIRTUAL", "Resplution_OutputId", cmbvirtual_resolution_output.SelectedIndex.ToString() },
            };
            new IniReadWrite(dataIniPath).WriteProfileStrings(values);
        }

        /// <summary>
        /// Parses through ReadDouble, so "12" and "12.0" are both accepted; Convert.ToInt32 rounds
        /// to nearest with ties to even, so "2.5" gives 2 and "3.5" gives 4.
        /// </summary>
        private int ReadInt(IniReadWrite ini, string section, string key, int defaultValue)
        {
            return Convert.ToInt32(ReadDouble(ini, section, key, defaultValue));
        }

        /// <summary>
        /// The default is formatted in invariant culture so it parses back with the same culture. A
        /// stored "24,5" reads as 245, because the invariant culture treats the comma as a group
        /// separator.
        /// </summary>
        private double ReadDouble(IniReadWrite ini, string section, string key, double defaultValue)
        {
            return double.Parse(ini.GetProfileString(section, key, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The default becomes "True" or "False" so it goes through ConvertBoolean_VB2CSharp like a
        /// stored value.
        /// </summary>
        private bool ReadBool(IniReadWrite ini, string section, string key, bool defaultValue)
        {
            return ConvertBoolean_VB2CSharp(ini.GetProfileString(section, key, defaultValue.ToString()));
        }

        /// <summary>
        /// 仮想キャプチャの入力・出力解像度と縮小方法を、解像度の選択と切り抜き範囲から求める
        /// </summary>
        internal void Main_Virtual_resolution_view_changing()
        {
            // Input entries are parsed with zero crop sizes, so a non-"WxH" input entry gives 0 x
            // 0.
            OutputSize(cmbvirtual_resolution_input, 0, 0, out Main_Vin_SizeX, out Main_Vin_SizeY);
            // The source for the output size is the crop rectangle when cropping is on, else the
            // full input.
            int sourceX = ASHData_Virtual_IsCrop ? ASHData_Virtual_Crop_SizeX : Main_Vin_SizeX;
            int sourceY = ASHData_Virtual_IsCrop ? ASHData_Virtual_Crop_SizeY : Main_Vin_SizeY;
            // Example: input 1920x1080, no crop, output 640x360; 230400 is less than 2073600
            // pixels, so Area. With output "Cropped" the output equals the source, and equal
            // counts choose Linear.
            OutputSize(cmbvirtual_resolution_output, sourceX, sourceY, out Main_Vout_SizeX, out Main_Vout_SizeY);
            if (!ASHData_Screen_IsUseScreen)
            {
                Main_resize_method = Resize_Method(sourceX, sourceY, Main_Vout_SizeX, Main_Vout_SizeY);
            }
        }

        /// <summary>
        /// 画面キャプチャの出力解像度と縮小方法を、解像度の選択と切り抜き範囲から求める
        /// </summary>
        internal void Main_ScreenCap_viewresolution_changing()
        {
            // Example: crop 640x360 with output "320x180" gives 57600 < 230400 pixels and Area;
            // "1280x720" gives Linear; "Cropped" gives 640x360, equal to the source, and so
            // Linear.
            OutputSize(cmbscreencap_viewresolution, ASHData_Screen_Crop_SizeX, ASHData_Screen_Crop_SizeY, out Main_Sout_SizeX, out Main_Sout_SizeY);
            if (ASHData_Screen_IsUseScreen)
            {
                Main_resize_method = Resize_Method(ASHData_Screen_Crop_SizeX, ASHData_Screen_Crop_SizeY, Main_Sout_SizeX, Main_Sout_SizeY);
            }
        }

        /// <summary>
        /// "WxH" の解像度。"Cropped" (または未選択) は cropX, cropY (切り抜いた大きさ)
        /// </summary>
        internal static void OutputSize(ComboBox cmb, int cropX, int cropY, out int sizeX, out int sizeY)
        {
            // Convert.ToString turns a null SelectedItem into "", which splits into one part and
            // so falls back to the crop size; "1280x720" splits into {"1280", "720"}. A part that
            // is not an integer makes Convert.ToInt32 throw FormatException.
            string[] output = Convert.ToString(cmb.SelectedItem).Split('x');
            sizeX = output.Length == 2 ? Convert.ToInt32(output[0]) : cropX;
            sizeY = output.Length == 2 ? Convert.ToInt32(output[1]) : cropY;
        }

        /// <summary>
        /// 縮小はArea、拡大はLinear
        /// </summary>
        private static InterpolationFlags Resize_Method(int inX, int inY, int outX, int outY)
        {
            // Compares total pixel counts, not each axis, so 1000x100 to 400x200 (80000 < 100000)
            // counts as shrinking although the height grows. The long casts keep large products
            // from overflowing int, and equal counts give Linear.
            return (long)outX * outY < (long)inX * inY ? InterpolationFlags.Area : InterpolationFlags.Linear;
        }

        /// <summary>
        /// CSV (先頭行はヘッダー) を読み込んでテーブルに表示する
        /// </summary>
        internal static void CsvFileRead(DataGridView dgv, string path)
        {
            // Rows are cleared before the file is opened, so a missing file, for which
            // TextFieldParser throws FileNotFoundException, leaves the grid empty.
            dgv.Rows.Clear();
            using (var parser = new TextFieldParser(path, Encoding.UTF8))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                // Skips the header line. Fields are matched to grid columns by position, not by
                // header text, so the column order in the file has to follow the grid's column
                // order.
                parser.ReadFields();
                while (!parser.EndOfData)
                {
                    // Quoted fields, including the doubled quotes CsvField writes, are unquoted by
                    // TextFieldParser; each field becomes one cell holding a string.
                    dgv.Rows.Add(parser.ReadFields());
                }
            }
        }

        /// <summary>
        /// テーブルをCSV (UTF-8、全フィールドをダブルクォーテーションで囲む、先頭行はヘッダー) で保存する
        /// </summary>
        internal static void CsvFileSave(DataGridView dgv, string path)
        {
            // Overwrites the file. The header and every row follow the order of the Columns
            // collection, the same positional order CsvFileRead uses to map fields back.
            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                writer.WriteLine(string.Join(",", dgv.Columns.Cast<DataGridViewColumn>().Select(c => CsvField(c.HeaderText))));
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // A null cell is written as an empty quoted field, since
                    // Convert.ToString(null) returns "".
                    writer.WriteLine(string.Join(",", dgv.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => CsvField(Convert.ToString(c.Value)))));
                }
            }
        }

        private static string CsvField(string value)
        {
            // Wraps the value in quotes and doubles inner quotes, so a"b becomes "a""b" and commas
            // or quotes inside a value survive a read through TextFieldParser.
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// テキスト (メモ) のRTFファイルがなければ空のRTFを作る
        /// </summary>
        internal void IsRtfFileExist()
        {
            // File numbers follow the grids: DGtable row 0 uses reset.rtf and row i (1 and up)
            // uses text/i.rtf, while loading row i (0-based) uses i + 1 under both text_loading_in
            // and text_loading_out. Example: 4 table rows and 2 loading rows give reset, 1, 2, 3
            // and in/1, in/2, out/1, out/2.
            var paths = new List<string> { currenty_displayed_data_parentpass + "/text/reset.rtf" };
            for (int i = 1; i < DGtable.Rows.Count; i++)
            {
                paths.Add(currenty_displayed_data_parentpass + "/text/" + i + ".rtf");
            }
            for (int i = 1; i <= DG_loading.Rows.Count; i++)
            {
                paths.Add(currenty_displayed_data_parentpass + "/text_loading_in/" + i + ".rtf");
                paths.Add(currenty_displayed_data_parentpass + "/text_loading_out/" + i + ".rtf");
            }
            foreach (string path in paths)
            {
                // Only missing files are created; existing notes, and files for rows that no
                // longer exist, are left as they are.
                if (!File.Exists(path))
                {
                    // CreateDirectory returns without error when the folder already exists, so it
                    // runs for each file.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, EmptyRtf, Encoding.ASCII);
                }
            }
        }

        /// <summary>
        /// reset.png と各行の画像 (picture/行番号.png) がすべてあればTrue
        /// </summary>
        internal bool Check_Template_Table()
        {
            // Uses the same numbering as IsRtfFileExist: reset.png for row 0 and picture/i.png for
            // rows 1 to Count - 1; the first missing file ends the check with false.
            if (!File.Exists(currenty_displayed_data_parentpass + "/picture/reset.png"))
            {
                return false;
            }
            for (int i = 1; i < DGtable.Rows.Count; i++)
            {
                if (!File.Exists(currenty_displayed_data_parentpass + "/picture/" + i + ".png"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 通常テーブルの選択行のテキストと行数を表示する
        /// </summary>
        private void DGTable_CellClickEvent()
        {
            // Row comes from the selected row, else the current cell, else 0; with MultiSelect
            // off, SelectedRows holds at most one row.
            int row = DGtable.SelectedRows.Count > 0 ? DGtable.SelectedRows[0].Index : (DGtable.CurrentCell?.RowIndex ?? 0);
            ShowRtf(currenty_displayed_data_parentpass + (row == 0 ? "/text/reset.rtf" : "/text/" + row + ".rtf"));
            // Shows the row count of the grid that was clicked last.
            txtrowscount.Text = DGtable.Rows.Count.ToString();
        }

        /// <summary>
        /// ローディングテーブルの選択行のテキスト (ローディング開始時) と行数を表示する
        /// </summary>
        private void DG_loading_CellClickEvent()
        {
            int row = DG_loading.SelectedRows.Count > 0 ? DG_loading.SelectedRows[0].Index : (DG_loading.CurrentCell?.RowIndex ?? 0);
            // Loading notes are numbered from 1, so grid row 0 opens text_loading_in/1.rtf; only
            // the loading-in note is shown here.
            ShowRtf(currenty_displayed_data_parentpass + "/text_loading_in/" + (row + 1) + ".rtf");
            txtrowscount.Text = DG_loading.Rows.Count.ToString();
        }

        private void ShowRtf(string path)
        {
            // Clearing first means a missing file leaves the box empty instead of showing the
            // previous row's text.
            rtxt_description.Clear();
            if (File.Exists(path))
            {
                rtxt_description.LoadFile(path, RichTextBoxStreamType.RichText);
            }
        }

        private void DGtable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column header click, which is ignored.
            if (e.RowIndex >= 0)
            {
                // Selecting the clicked row first makes the row DGTable_CellClickEvent reads match
                // the click.
                DGtable.Rows[e.RowIndex].Selected = true;
                DGTable_CellClickEvent();
            }
        }

        private void DG_loading_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same handling as DGtable_CellClick, for the loading grid and its 1-based note files.
            if (e.RowIndex >= 0)
            {
                DG_loading.Rows[e.RowIndex].Selected = true;
                DG_loading_CellClickEvent();
            }
        }

        private void rdosetting_table_split_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the newly checked radio and for the one being
            // unchecked, so only the checked one copies the choice to the matching preview radio.
            if (rdosetting_table_split.Checked)
            {
                rdopreview_table_split.Checked = true;
            }
        }

        private void rdosetting_table_loading_CheckedChanged(object sender, EventArgs e)
        {
            if (rdosetting_table_loading.Checked)
            {
                rdopreview_table_loading.Checked = true;
            }
        }

        private void mnufile_exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the profile and Base.ini.
            Close();
        }

        private void mnuview_template_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal window owned by this form; several can be open at
            // once.
            new TableViewForm().Show(this);
        }

        private void mnuview_table_Click(object sender, EventArgs e)
        {
            new MonitorViewTableForm().Show(this);
        }

        private void mnuhelp_help_Click(object sender, EventArgs e)
        {
            // HelpForm windows opened here are owned by this form, which is how
            // ReadResoucetextfile finds them through OwnedForms.
            new HelpForm().Show(this);
        }

        /// <summary>
        /// エラーログを表示する
        /// </summary>
        private void mnuhelp_information_Click(object sender, EventArgs e)
        {
            // Builds a new window on each click: a read-only multiline text box with the whole
            // ErrorLog.txt, or empty when the file is missing.
            var log = new Form { Text = "Information", Size = new Size(640, 420), StartPosition = FormStartPosition.CenterParent };
            log.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = File.Exists("./savedata/ErrorLog.txt") ? File.ReadAllText("./savedata/ErrorLog.txt", Encoding.UTF8) : "" });
            log.Show(this);
        }

        /// <summary>
        /// エラーログ (savedata/ErrorLog.txt) に時刻付きで追記する
        /// </summary>
        internal void WriteErrorLog(string text)
        {
            AppendLog("./savedata/ErrorLog.txt", text);
        }

        /// <summary>
        /// 動作ログ (savedata/NormalLog.txt) に時刻付きで追記する
        /// </summary>
        internal void WriteNormalLog(string text)
        {
            AppendLog("./savedata/NormalLog.txt", text);
        }

        private static void AppendLog(string path, string text)
        {
            // Creates ./savedata when it is missing, then appends one line per call: local time as
            // yyyy/MM/dd HH:mm:ss.fff, a space, the text and CRLF. The '/' and ':' in that format
            // are replaced by the current culture's separators.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + text + "\r\n", Encoding.UTF8);
        }

        /// <summary>
        /// 文字列中の文字cの数
        /// </summary>
        internal static int CountChar(string s, char c)
        {
            // Example: CountChar("a|b|c", '|') returns 2; an empty string gives 0, and null makes
            // Count throw ArgumentNullException.
            return s.Count(x => x == c);
        }

        /// <summary>
        /// iniファイルの "True"/"False" (大文字小文字は問わない) をboolにする
        /// </summary>
        internal bool ConvertBoolean_VB2CSharp(string value)
        {
            // Only "true" in any letter case, ignoring surrounding whitespace, gives true; "1",
            // "yes" and "" give false, and null makes Trim throw NullReferenceException.
            return string.Equals(value.Trim(), "True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 埋め込みの説明テキストを表示する。"help": 開いているHelpForm、"desc": メイン画面
        /// </summary>
        internal void ReadResoucetextfile(string pass, string location)
        {
            string strDescription;
            // pass is a manifest resource name; when no resource has that name
            // GetManifestResourceStream returns null and the StreamReader constructor throws
            // ArgumentNullException.
            using (var stream = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(pass), Encoding.UTF8))
            {
                strDescription = stream.ReadToEnd();
            }
            if (location == "help")
            {
                // Every HelpForm owned by this form receives the text, so a HelpForm shown without
                // this window as owner is not updated. Any location other than "help" or "desc"
                // reads the resource and shows it nowhere.
                foreach (HelpForm help in OwnedForms.OfType<HelpForm>())
                {
                    help.rtxt_description.Text = strDescription;
                }
            }
            else if (location == "desc")
            {
                rtxt_description.Text = strDescription;
            }
        }

        /// <summary>
        /// テーブルの外観 (暗色) をそろえる
        /// </summary>
        private static void Adjust_Table(DataGridView dgv)
        {
            // The header colours below only take effect while EnableHeadersVisualStyles is false.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dgv.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(84, 86, 88);
            dgv.RowHeadersDefaultCellStyle.ForeColor = Color.WhiteSmoke;
            dgv.DefaultCellStyle.BackColor = Color.FromArgb(40, 42, 44);
            dgv.DefaultCellStyle.ForeColor = Color.WhiteSmoke;
            // Row header width scales with ASHglo.DPIRate, so 1.5 gives 60 pixels.
            dgv.RowHeadersWidth = (int)Math.Round(40 * ASHglo.DPIRate);
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Columns cannot be sorted, so grid row order stays the file's row order and the
                // row numbers used for the text/ and picture/ files stay valid.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
    }

    public partial class MainWindow
    {
        #region "Windows フォーム デザイナで生成されたコード"

        private System.ComponentModel.IContainer components;
        internal MenuStrip mnumain;
        internal ToolStripMenuItem mnufile;
        internal ToolStripMenuItem mnufile_exit;
        internal ToolStripMenuItem mnufile_import;
        internal ToolStripMenuItem mnufile_bulkimport;
        internal ToolStripMenuItem mnufile_combine;
        internal ToolStripMenuItem mnufile_sort;
        internal ToolStripMenuItem mnufile_reassign;
        internal ToolStripMenuItem mnuview;
        internal ToolStripMenuItem mnuview_template;
        internal ToolStripMenuItem mnuview_table;
        internal ToolStripMenuItem mnumonitor;
        internal ToolStripMenuItem mnumonitor_start;
        internal ToolStripMenuItem mnumonitor_stop;
        internal ToolStripMenuItem mnumonitor_stopwatch;
        internal ToolStripMenuItem mnumonitor_detail;
        internal ToolStripMenuItem mnumonitor_text;
        internal ToolStripMenuItem mnutools;
        internal ToolStripMenuItem mnutools_replace;
        internal ToolStripMenuItem mnutools_checker;
        internal ToolStripMenuItem mnutools_calibration;
        internal ToolStripMenuItem mnutools_video_normal;
        internal ToolStripMenuItem mnutools_video_seek;
        internal ToolStripMenuItem mnutools_rgb;
        /// <summary>
        /// Opens the settings window through mnusetting_Click.
        /// </summary>
        internal ToolStripMenuItem mnusetting;
        internal ToolStripMenuItem mnuhelp;
        internal ToolStripMenuItem mnuhelp_help;
        internal ToolStripMenuItem mnuhelp_information;
        internal Label lbltitlebar;
        internal Label lblprofile;
        /// <summary>
        /// DropDownList style, so only names loaded from Profilelist.txt can be chosen.
        /// </summary>
        internal ComboBox cmbprofile;
        internal Panel pnl_preview;
        /// <summary>
        /// Starts checked; Cmbprofile_Changing calls its CheckedChanged handler directly after each
        /// load.
        /// </summary>
        internal RadioButton rdopreview_table_split;
        internal RadioButton rdopreview_table_loading;
        internal Panel pnl_setting;
        internal RadioButton rdosetting_table_split;
        internal RadioButton rdosetting_table_loading;
        internal CheckBox chksetting_table_advanced;
        internal Label lblrowscount;
        /// <summary>
        /// Read-only; set to the row count of whichever grid was clicked last.
        /// </summary>
        internal TextBox txtrowscount;
        /// <summary>
        /// Read-only view of the selected row's note file or of an embedded text resource.
        /// </summary>
        internal RichTextBox rtxt_description;
        /// <summary>
        /// Created disabled, so its combos and text boxes show values without taking input here.
        /// </summary>
        internal GroupBox grpcapture;
        internal Label lblvirtual_resolution;
        /// <summary>
        /// Their item lists come from Base.ini and are shared by all profiles, while the selected
        /// index is saved per profile in data.ini.
        /// </summary>
        internal ComboBox cmbvirtual_resolution_input;
        internal ComboBox cmbvirtual_resolution_output;
        internal Label lblscreencap_resolution;
        internal ComboBox cmbscreencap_viewresolution;
        internal Label lblscreencap_input;
        /// <summary>
        /// Screen input rectangle as text; saved to and loaded from data.ini as raw strings with no
        /// parsing here.
        /// </summary>
        internal TextBox txtscreencap_input_posx;
        internal TextBox txtscreencap_input_posy;
        internal TextBox txtscreencap_input_sizex;
        internal TextBox txtscreencap_input_sizey;
        internal Label lblscreencap_hwnd;
        /// <summary>
        /// Shows the stored window handle as text; saved and loaded as the Window_Handle string.
        /// </summary>
        internal Label lblcv_screencap_hwnd;
        /// <summary>
        /// DGtable and DG_loading get the same location and size (12, 118, 600 x 490) in
        /// InitializeComponent, so they occupy the same area of the form.
        /// </summary>
        internal DataGridView DGtable;
        internal DataGridView DG_loading;
        /// <summary>
        /// The order in which the Tnormal_ columns are added to DGtable is the column order of
        /// table.csv, both when CsvFileSave writes it and when CsvFileRead reads it by position.
        /// </summary>
        internal DataGridViewTextBoxColumn Tnormal_comment1;
        internal DataGridViewTextBoxColumn Tnormal_comment2;
        internal DataGridViewTextBoxColumn Tnormal_comment3;
        /// <summary>
        /// Segment column read by Reload_Sync through its Index.
        /// </summary>
        internal DataGridViewTextBoxColumn Tnormal_sync;
        internal DataGridViewTextBoxColumn Tnormal_loop;
        internal DataGridViewTextBoxColumn Tnormal_andor;
        internal DataGridViewTextBoxColumn Tnormal_key;
        internal DataGridViewTextBoxColumn Tnormal_adj_table;
        internal DataGridViewTextBoxColumn Tnormal_adj_timer;
        internal DataGridViewTextBoxColumn Tnormal_seek;
        internal DataGridViewTextBoxColumn Tnormal_mask;
        internal DataGridViewTextBoxColumn Tnormal_audio;
        internal DataGridViewTextBoxColumn Tnormal_method;
        internal DataGridViewTextBoxColumn Tnormal_thr;
        internal DataGridViewTextBoxColumn Tnormal_pn;
        internal DataGridViewTextBoxColumn Tnormal_sleep;
        internal DataGridViewTextBoxColumn Tnormal_timing;
        internal DataGridViewTextBoxColumn Tnormal_delay;
        internal DataGridViewTextBoxColumn Tnormal_thr_negative;
        internal DataGridViewTextBoxColumn Tnormal_r;
        internal DataGridViewTextBoxColumn Tnormal_g;
        internal DataGridViewTextBoxColumn Tnormal_b;
        internal DataGridViewTextBoxColumn Tnormal_cal;
        internal DataGridViewTextBoxColumn Tnormal_filter;
        internal DataGridViewTextBoxColumn Tnormal_akaze;
        internal DataGridViewTextBoxColumn Tnormal_px;
        internal DataGridViewTextBoxColumn Tnormal_py;
        internal DataGridViewTextBoxColumn Tnormal_sx;
        internal DataGridViewTextBoxColumn Tnormal_sy;
        internal DataGridViewTextBoxColumn Tnormal_px_scene;
        internal DataGridViewTextBoxColumn Tnormal_py_scene;
        internal DataGridViewTextBoxColumn Tnormal_sx_scene;
        internal DataGridViewTextBoxColumn Tnormal_sy_scene;
        internal DataGridViewTextBoxColumn Tnormal_ltx;
        internal DataGridViewTextBoxColumn Tnormal_lty;
        internal DataGridViewTextBoxColumn Tnormal_rbx;
        internal DataGridViewTextBoxColumn Tnormal_rby;
        /// <summary>
        /// The order in which the Tloading_ columns are added to DG_loading is likewise the column
        /// order of loading.csv.
        /// </summary>
        internal DataGridViewTextBoxColumn Tloading_no;
        internal DataGridViewTextBoxColumn Tloading_enable;
        internal DataGridViewTextBoxColumn Tloading_comment;
        internal DataGridViewTextBoxColumn Tloading_inflag_no;
        internal DataGridViewTextBoxColumn Tloading_inflag_status;
        internal DataGridViewTextBoxColumn Tloading_inflag_key_no;
        internal DataGridViewTextBoxColumn Tloading_inflag_key_status;
        internal DataGridViewTextBoxColumn Tloading_inkey;
        internal DataGridViewTextBoxColumn Tloading_inflag_ls_no;
        internal DataGridViewTextBoxColumn Tloading_inflag_ls_status;
        internal DataGridViewTextBoxColumn Tloading_inls_no;
        internal DataGridViewTextBoxColumn Tloading_inls_time;
        internal DataGridViewTextBoxColumn Tloading_outflag;
        internal DataGridViewTextBoxColumn Tloading_outflag_tpl;
        internal DataGridViewTextBoxColumn Tloading_outflag_no;
        internal DataGridViewTextBoxColumn Tloading_outflag_status;
        internal DataGridViewTextBoxColumn Tloading_outflag_key_no;
        internal DataGridViewTextBoxColumn Tloading_outflag_key_status;
        internal DataGridViewTextBoxColumn Tloading_outkey;
        internal DataGridViewTextBoxColumn Tloading_outflag_ls_no;
        internal DataGridViewTextBoxColumn Tloading_outflag_ls_status;
        internal DataGridViewTextBoxColumn Tloading_outls_no;
        internal DataGridViewTextBoxColumn Tloading_outls_time;
        internal DataGridViewTextBoxColumn Tloading_delay;
        internal DataGridViewTextBoxColumn Tloading_init;
        internal DataGridViewTextBoxColumn Tloading_method;
        internal DataGridViewTextBoxColumn Tloading_mask;
        internal DataGridViewTextBoxColumn Tloading_thr;
        internal DataGridViewTextBoxColumn Tloading_thr_negative;
        internal DataGridViewTextBoxColumn Tloading_pn;
        internal DataGridViewTextBoxColumn Tloading_coloral;
        internal DataGridViewTextBoxColumn Tloading_r;
        internal DataGridViewTextBoxColumn Tloading_g;
        internal DataGridViewTextBoxColumn Tloading_b;
        internal DataGridViewTextBoxColumn Tloading_filter;
        internal DataGridViewTextBoxColumn Tloading_akaze;
        internal DataGridViewTextBoxColumn Tloading_posx;
        internal DataGridViewTextBoxColumn Tloading_posy;
        internal DataGridViewTextBoxColumn Tloading_sizex;
        internal DataGridViewTextBoxColumn Tloading_sizey;
        internal DataGridViewTextBoxColumn Tloading_posx_dark;
        internal DataGridViewTextBoxColumn Tloading_posy_dark;
        internal DataGridViewTextBoxColumn Tloading_sizex_dark;
        internal DataGridViewTextBoxColumn Tloading_sizey_dark;
        internal DataGridViewTextBoxColumn Tloading_limit_ltx;
        internal DataGridViewTextBoxColumn Tloading_limit_lty;
        internal DataGridViewTextBoxColumn Tloading_limit_rbx;
        internal DataGridViewTextBoxColumn Tloading_limit_rby;

        /// <summary>
        /// Builds every control, sets layout and colours, and attaches the event handlers;
        /// mnumonitor_stop and grpcapture start disabled, and the Load and FormClosing handlers
        /// that read and save data are attached at the end.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnumain = new MenuStrip();
            this.mnufile = new ToolStripMenuItem();
            this.mnufile_exit = new ToolStripMenuItem();
            this.mnufile_import = new ToolStripMenuItem();
            this.mnufile_bulkimport = new ToolStripMenuItem();
            this.mnufile_combine = new ToolStripMenuItem();
            this.mnufile_sort = new ToolStripMenuItem();
            this.mnufile_reassign = new ToolStripMenuItem();
            this.mnuview = new ToolStripMenuItem();
            this.mnuview_template = new ToolStripMenuItem();
            this.mnuview_table = new ToolStripMenuItem();
            this.mnumonitor = new ToolStripMenuItem();
            this.mnumonitor_start = new ToolStripMenuItem();
            this.mnumonitor_stop = new ToolStripMenuItem();
            this.mnumonitor_stopwatch = new ToolStripMenuItem();
            this.mnumonitor_detail = new ToolStripMenuItem();
            this.mnumonitor_text = new ToolStripMenuItem();
            this.mnutools = new ToolStripMenuItem();
            this.mnutools_replace = new ToolStripMenuItem();
            this.mnutools_checker = new ToolStripMenuItem();
            this.mnutools_calibration = new ToolStripMenuItem();
            this.mnutools_video_normal = new ToolStripMenuItem();
            this.mnutools_video_seek = new ToolStripMenuItem();
            this.mnutools_rgb = new ToolStripMenuItem();
            this.mnusetting = new ToolStripMenuItem();
            this.mnuhelp = new ToolStripMenuItem();
            this.mnuhelp_help = new ToolStripMenuItem();
            this.mnuhelp_information = new ToolStripMenuItem();
            this.lbltitlebar = new Label();
            this.lblprofile = new Label();
            this.cmbprofile = new ComboBox();
            this.pnl_preview = new Panel();
            this.rdopreview_table_split = new RadioButton();
            this.rdopreview_table_loading = new RadioButton();
            this.pnl_setting = new Panel();
            this.rdosetting_table_split = new RadioButton();
            this.rdosetting_table_loading = new RadioButton();
            this.chksetting_table_advanced = new CheckBox();
            this.lblrowscount = new Label();
            this.txtrowscount = new TextBox();
            this.rtxt_description = new RichTextBox();
            this.grpcapture = new GroupBox();
            this.lblvirtual_resolution = new Label();
            this.cmbvirtual_resolution_input = new ComboBox();
            this.cmbvirtual_resolution_output = new ComboBox();
            this.lblscreencap_resolution = new Label();
            this.cmbscreencap_viewresolution = new ComboBox();
            this.lblscreencap_input = new Label();
            this.txtscreencap_input_posx = new TextBox();
            this.txtscreencap_input_posy = new TextBox();
            this.txtscreencap_input_sizex = new TextBox();
            this.txtscreencap_input_sizey = new TextBox();
            this.lblscreencap_hwnd = new Label();
            this.lblcv_screencap_hwnd = new Label();
            this.DGtable = new DataGridView();
            this.DG_loading = new DataGridView();
            this.Tnormal_comment1 = new DataGridViewTextBoxColumn();
            this.Tnormal_comment2 = new DataGridViewTextBoxColumn();
            this.Tnormal_comment3 = new DataGridViewTextBoxColumn();
            this.Tnormal_sync = new DataGridViewTextBoxColumn();
            this.Tnormal_loop = new DataGridViewTextBoxColumn();
            this.Tnormal_andor = new DataGridViewTextBoxColumn();
            this.Tnormal_key = new DataGridViewTextBoxColumn();
            this.Tnormal_adj_table = new DataGridViewTextBoxColumn();
            this.Tnormal_adj_timer = new DataGridViewTextBoxColumn();
            this.Tnormal_seek = new DataGridViewTextBoxColumn();
            this.Tnormal_mask = new DataGridViewTextBoxColumn();
            this.Tnormal_audio = new DataGridViewTextBoxColumn();
            this.Tnormal_method = new DataGridViewTextBoxColumn();
            this.Tnormal_thr = new DataGridViewTextBoxColumn();
            this.Tnormal_pn = new DataGridViewTextBoxColumn();
            this.Tnormal_sleep = new DataGridViewTextBoxColumn();
            this.Tnormal_timing = new DataGridViewTextBoxColumn();
            this.Tnormal_delay = new DataGridViewTextBoxColumn();
            this.Tnormal_thr_negative = new DataGridViewTextBoxColumn();
            this.Tnormal_r = new DataGridViewTextBoxColumn();
            this.Tnormal_g = new DataGridViewTextBoxColumn();
            this.Tnormal_b = new DataGridViewTextBoxColumn();
            this.Tnormal_cal = new DataGridViewTextBoxColumn();
            this.Tnormal_filter = new DataGridViewTextBoxColumn();
            this.Tnormal_akaze = new DataGridViewTextBoxColumn();
            this.Tnormal_px = new DataGridViewTextBoxColumn();
            this.Tnormal_py = new DataGridViewTextBoxColumn();
            this.Tnormal_sx = new DataGridViewTextBoxColumn();
            this.Tnormal_sy = new DataGridViewTextBoxColumn();
            this.Tnormal_px_scene = new DataGridViewTextBoxColumn();
            this.Tnormal_py_scene = new DataGridViewTextBoxColumn();
            this.Tnormal_sx_scene = new DataGridViewTextBoxColumn();
            this.Tnormal_sy_scene = new DataGridViewTextBoxColumn();
            this.Tnormal_ltx = new DataGridViewTextBoxColumn();
            this.Tnormal_lty = new DataGridViewTextBoxColumn();
            this.Tnormal_rbx = new DataGridViewTextBoxColumn();
            this.Tnormal_rby = new DataGridViewTextBoxColumn();
            this.Tloading_no = new DataGridViewTextBoxColumn();
            this.Tloading_enable = new DataGridViewTextBoxColumn();
            this.Tloading_comment = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_no = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_status = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_key_no = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_key_status = new DataGridViewTextBoxColumn();
            this.Tloading_inkey = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_ls_no = new DataGridViewTextBoxColumn();
            this.Tloading_inflag_ls_status = new DataGridViewTextBoxColumn();
            this.Tloading_inls_no = new DataGridViewTextBoxColumn();
            this.Tloading_inls_time = new DataGridViewTextBoxColumn();
            this.Tloading_outflag = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_tpl = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_no = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_status = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_key_no = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_key_status = new DataGridViewTextBoxColumn();
            this.Tloading_outkey = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_ls_no = new DataGridViewTextBoxColumn();
            this.Tloading_outflag_ls_status = new DataGridViewTextBoxColumn();
            this.Tloading_outls_no = new DataGridViewTextBoxColumn();
            this.Tloading_outls_time = new DataGridViewTextBoxColumn();
            this.Tloading_delay = new DataGridViewTextBoxColumn();
            this.Tloading_init = new DataGridViewTextBoxColumn();
            this.Tloading_method = new DataGridViewTextBoxColumn();
            this.Tloading_mask = new DataGridViewTextBoxColumn();
            this.Tloading_thr = new DataGridViewTextBoxColumn();
            this.Tloading_thr_negative = new DataGridViewTextBoxColumn();
            this.Tloading_pn = new DataGridViewTextBoxColumn();
            this.Tloading_coloral = new DataGridViewTextBoxColumn();
            this.Tloading_r = new DataGridViewTextBoxColumn();
            this.Tloading_g = new DataGridViewTextBoxColumn();
            this.Tloading_b = new DataGridViewTextBoxColumn();
            this.Tloading_filter = new DataGridViewTextBoxColumn();
            this.Tloading_akaze = new DataGridViewTextBoxColumn();
            this.Tloading_posx = new DataGridViewTextBoxColumn();
            this.Tloading_posy = new DataGridViewTextBoxColumn();
            this.Tloading_sizex = new DataGridViewTextBoxColumn();
            this.Tloading_sizey = new DataGridViewTextBoxColumn();
            this.Tloading_posx_dark = new DataGridViewTextBoxColumn();
            this.Tloading_posy_dark = new DataGridViewTextBoxColumn();
            this.Tloading_sizex_dark = new DataGridViewTextBoxColumn();
            this.Tloading_sizey_dark = new DataGridViewTextBoxColumn();
            this.Tloading_limit_ltx = new DataGridViewTextBoxColumn();
            this.Tloading_limit_lty = new DataGridViewTextBoxColumn();
            this.Tloading_limit_rbx = new DataGridViewTextBoxColumn();
            this.Tloading_limit_rby = new DataGridViewTextBoxColumn();
            this.mnumain.SuspendLayout();
            this.pnl_preview.SuspendLayout();
            this.pnl_setting.SuspendLayout();
            this.grpcapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGtable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_loading)).BeginInit();
            this.SuspendLayout();
            //
            // mnumain
            //
            this.mnumain.Items.AddRange(new ToolStripItem[] { this.mnufile, this.mnuview, this.mnumonitor, this.mnutools, this.mnusetting, this.mnuhelp });
            this.mnumain.Location = new Point(0, 0);
            this.mnumain.Name = "mnumain";
            this.mnumain.Size = new Size(900, 24);
            this.mnufile.DropDownItems.AddRange(new ToolStripItem[] { this.mnufile_import, this.mnufile_bulkimport, this.mnufile_combine, this.mnufile_sort, this.mnufile_reassign, this.mnufile_exit });
            this.mnufile.Name = "mnufile";
            this.mnufile.Text = "File";
            this.mnufile_exit.Name = "mnufile_exit";
            this.mnufile_exit.Text = "Exit";
            this.mnufile_exit.Click += new EventHandler(this.mnufile_exit_Click);
            this.mnufile_import.Name = "mnufile_import";
            this.mnufile_import.Text = "Import profile...";
            this.mnufile_import.Click += new EventHandler(this.mnufile_import_Click);
            this.mnufile_bulkimport.Name = "mnufile_bulkimport";
            this.mnufile_bulkimport.Text = "Bulk import...";
            this.mnufile_bulkimport.Click += new EventHandler(this.mnufile_bulkimport_Click);
            this.mnufile_combine.Name = "mnufile_combine";
            this.mnufile_combine.Text = "Combine profiles...";
            this.mnufile_combine.Click += new EventHandler(this.mnufile_combine_Click);
            this.mnufile_sort.Name = "mnufile_sort";
            this.mnufile_sort.Text = "Sort templates into a new profile...";
            this.mnufile_sort.Click += new EventHandler(this.mnufile_sort_Click);
            this.mnufile_reassign.Name = "mnufile_reassign";
            this.mnufile_reassign.Text = "Reassign capture device...";
            this.mnufile_reassign.Click += new EventHandler(this.mnufile_reassign_Click);
            this.mnuview.DropDownItems.AddRange(new ToolStripItem[] { this.mnuview_template, this.mnuview_table });
            this.mnuview.Name = "mnuview";
            this.mnuview.Text = "View";
            this.mnuview_template.Name = "mnuview_template";
            this.mnuview_template.Text = "Template images";
            this.mnuview_template.Click += new EventHandler(this.mnuview_template_Click);
            this.mnuview_table.Name = "mnuview_table";
            this.mnuview_table.Text = "Table snapshot";
            this.mnuview_table.Click += new EventHandler(this.mnuview_table_Click);
            this.mnumonitor.DropDownItems.AddRange(new ToolStripItem[] { this.mnumonitor_start, this.mnumonitor_stop, this.mnumonitor_stopwatch, this.mnumonitor_detail, this.mnumonitor_text });
            this.mnumonitor.Name = "mnumonitor";
            this.mnumonitor.Text = "Monitor";
            this.mnumonitor_start.Name = "mnumonitor_start";
            this.mnumonitor_start.Text = "Start monitoring";
            this.mnumonitor_start.Click += new EventHandler(this.mnumonitor_start_Click);
            this.mnumonitor_stop.Enabled = false;
            this.mnumonitor_stop.Name = "mnumonitor_stop";
            this.mnumonitor_stop.Text = "Stop monitoring";
            this.mnumonitor_stop.Click += new EventHandler(this.mnumonitor_stop_Click);
            this.mnumonitor_stopwatch.Name = "mnumonitor_stopwatch";
            this.mnumonitor_stopwatch.Text = "Stopwatch";
            this.mnumonitor_stopwatch.Click += new EventHandler(this.mnumonitor_stopwatch_Click);
            this.mnumonitor_detail.Name = "mnumonitor_detail";
            this.mnumonitor_detail.Text = "Details";
            this.mnumonitor_detail.Click += new EventHandler(this.mnumonitor_detail_Click);
            this.mnumonitor_text.Name = "mnumonitor_text";
            this.mnumonitor_text.Text = "Notes window";
            this.mnumonitor_text.Click += new EventHandler(this.mnumonitor_text_Click);
            this.mnutools.DropDownItems.AddRange(new ToolStripItem[] { this.mnutools_replace, this.mnutools_checker, this.mnutools_calibration, this.mnutools_video_normal, this.mnutools_video_seek, this.mnutools_rgb });
            this.mnutools.Name = "mnutools";
            this.mnutools.Text = "Tools";
            this.mnutools_replace.Name = "mnutools_replace";
            this.mnutools_replace.Text = "Replace templates";
            this.mnutools_replace.Click += new EventHandler(this.mnutools_replace_Click);
            this.mnutools_checker.Name = "mnutools_checker";
            this.mnutools_checker.Text = "Clear checker";
            this.mnutools_checker.Click += new EventHandler(this.mnutools_checker_Click);
            this.mnutools_calibration.Name = "mnutools_calibration";
            this.mnutools_calibration.Text = "Calibration";
            this.mnutools_calibration.Click += new EventHandler(this.mnutools_calibration_Click);
            this.mnutools_video_normal.Name = "mnutools_video_normal";
            this.mnutools_video_normal.Text = "Video";
            this.mnutools_video_normal.Click += new EventHandler(this.mnutools_video_normal_Click);
            this.mnutools_video_seek.Name = "mnutools_video_seek";
            this.mnutools_video_seek.Text = "Video (seek at each segment)";
            this.mnutools_video_seek.Click += new EventHandler(this.mnutools_video_seek_Click);
            this.mnutools_rgb.Name = "mnutools_rgb";
            this.mnutools_rgb.Text = "Colour under the cursor";
            this.mnutools_rgb.Click += new EventHandler(this.mnutools_rgb_Click);
            this.mnusetting.Name = "mnusetting";
            this.mnusetting.Text = "Setting";
            this.mnusetting.Click += new EventHandler(this.mnusetting_Click);
            this.mnuhelp.DropDownItems.AddRange(new ToolStripItem[] { this.mnuhelp_help, this.mnuhelp_information });
            this.mnuhelp.Name = "mnuhelp";
            this.mnuhelp.Text = "Help";
            this.mnuhelp_help.Name = "mnuhelp_help";
            this.mnuhelp_help.Text = "Help";
            this.mnuhelp_help.Click += new EventHandler(this.mnuhelp_help_Click);
            this.mnuhelp_information.Name = "mnuhelp_information";
            this.mnuhelp_information.Text = "Information";
            this.mnuhelp_information.Click += new EventHandler(this.mnuhelp_information_Click);
            //
            // lbltitlebar
            //
            this.lbltitlebar.BackColor = Color.FromArgb(65, 70, 75);
            this.lbltitlebar.ForeColor = Color.WhiteSmoke;
            this.lbltitlebar.Location = new Point(12, 30);
            this.lbltitlebar.Name = "lbltitlebar";
            this.lbltitlebar.Size = new Size(876, 22);
            this.lbltitlebar.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblprofile, cmbprofile
            //
            this.lblprofile.ForeColor = Color.WhiteSmoke;
            this.lblprofile.Location = new Point(12, 62);
            this.lblprofile.Name = "lblprofile";
            this.lblprofile.Size = new Size(60, 20);
            this.lblprofile.Text = "Profile";
            this.cmbprofile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbprofile.Location = new Point(76, 60);
            this.cmbprofile.Name = "cmbprofile";
            this.cmbprofile.Size = new Size(260, 20);
            this.cmbprofile.SelectedIndexChanged += new EventHandler(this.cmbprofile_SelectedIndexChanged);
            //
            // pnl_preview (表示するテーブル)
            //
            this.pnl_preview.Controls.Add(this.rdopreview_table_split);
            this.pnl_preview.Controls.Add(this.rdopreview_table_loading);
            this.pnl_preview.Location = new Point(12, 88);
            this.pnl_preview.Name = "pnl_preview";
            this.pnl_preview.Size = new Size(240, 24);
            this.rdopreview_table_split.Checked = true;
            this.rdopreview_table_split.ForeColor = Color.WhiteSmoke;
            this.rdopreview_table_split.Location = new Point(0, 2);
            this.rdopreview_table_split.Name = "rdopreview_table_split";
            this.rdopreview_table_split.Size = new Size(110, 20);
            this.rdopreview_table_split.Text = "Split table";
            this.rdopreview_table_split.CheckedChanged += new EventHandler(this.rdopreview_table_split_CheckedChanged);
            this.rdopreview_table_loading.ForeColor = Color.WhiteSmoke;
            this.rdopreview_table_loading.Location = new Point(114, 2);
            this.rdopreview_table_loading.Name = "rdopreview_table_loading";
            this.rdopreview_table_loading.Size = new Size(120, 20);
            this.rdopreview_table_loading.Text = "Loading table";
            this.rdopreview_table_loading.CheckedChanged += new EventHandler(this.rdopreview_table_loading_CheckedChanged);
            //
            // pnl_setting (編集するテーブル)
            //
            this.pnl_setting.Controls.Add(this.rdosetting_table_split);
            this.pnl_setting.Controls.Add(this.rdosetting_table_loading);
            this.pnl_setting.Controls.Add(this.chksetting_table_advanced);
            this.pnl_setting.Location = new Point(260, 88);
            this.pnl_setting.Name = "pnl_setting";
            this.pnl_setting.Size = new Size(380, 24);
            this.rdosetting_table_split.Checked = true;
            this.rdosetting_table_split.ForeColor = Color.WhiteSmoke;
            this.rdosetting_table_split.Location = new Point(0, 2);
            this.rdosetting_table_split.Name = "rdosetting_table_split";
            this.rdosetting_table_split.Size = new Size(110, 20);
            this.rdosetting_table_split.Text = "Edit split";
            this.rdosetting_table_split.CheckedChanged += new EventHandler(this.rdosetting_table_split_CheckedChanged);
            this.rdosetting_table_loading.ForeColor = Color.WhiteSmoke;
            this.rdosetting_table_loading.Location = new Point(114, 2);
            this.rdosetting_table_loading.Name = "rdosetting_table_loading";
            this.rdosetting_table_loading.Size = new Size(120, 20);
            this.rdosetting_table_loading.Text = "Edit loading";
            this.rdosetting_table_loading.CheckedChanged += new EventHandler(this.rdosetting_table_loading_CheckedChanged);
            this.chksetting_table_advanced.ForeColor = Color.WhiteSmoke;
            this.chksetting_table_advanced.Location = new Point(240, 2);
            this.chksetting_table_advanced.Name = "chksetting_table_advanced";
            this.chksetting_table_advanced.Size = new Size(136, 20);
            this.chksetting_table_advanced.Text = "Advanced columns";
            this.chksetting_table_advanced.CheckedChanged += new EventHandler(this.chksetting_table_advanced_CheckedChanged);
            //
            // lblrowscount, txtrowscount
            //
            this.lblrowscount.ForeColor = Color.WhiteSmoke;
            this.lblrowscount.Location = new Point(648, 92);
            this.lblrowscount.Name = "lblrowscount";
            this.lblrowscount.Size = new Size(50, 20);
            this.lblrowscount.Text = "Rows";
            this.txtrowscount.BackColor = Color.FromArgb(40, 42, 44);
            this.txtrowscount.ForeColor = Color.WhiteSmoke;
            this.txtrowscount.Location = new Point(700, 89);
            this.txtrowscount.Name = "txtrowscount";
            this.txtrowscount.ReadOnly = true;
            this.txtrowscount.Size = new Size(50, 19);
            //
            // DGtable
            //
            this.DGtable.AllowUserToAddRows = false;
            this.DGtable.AllowUserToDeleteRows = false;
            this.DGtable.AllowUserToResizeRows = false;
            this.DGtable.BackgroundColor = Color.FromArgb(100, 100, 100);
            this.DGtable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGtable.Columns.AddRange(new DataGridViewColumn[] { this.Tnormal_comment1, this.Tnormal_comment2, this.Tnormal_comment3, this.Tnormal_sync, this.Tnormal_loop, this.Tnormal_andor, this.Tnormal_key, this.Tnormal_adj_table, this.Tnormal_adj_timer, this.Tnormal_seek, this.Tnormal_mask, this.Tnormal_audio, this.Tnormal_method, this.Tnormal_thr, this.Tnormal_pn, this.Tnormal_sleep, this.Tnormal_timing, this.Tnormal_delay, this.Tnormal_thr_negative, this.Tnormal_r, this.Tnormal_g, this.Tnormal_b, this.Tnormal_cal, this.Tnormal_filter, this.Tnormal_akaze, this.Tnormal_px, this.Tnormal_py, this.Tnormal_sx, this.Tnormal_sy, this.Tnormal_px_scene, this.Tnormal_py_scene, this.Tnormal_sx_scene, this.Tnormal_sy_scene, this.Tnormal_ltx, this.Tnormal_lty, this.Tnormal_rbx, this.Tnormal_rby });
            this.DGtable.Location = new Point(12, 118);
            this.DGtable.MultiSelect = false;
            this.DGtable.Name = "DGtable";
            this.DGtable.RowTemplate.Height = 21;
            this.DGtable.Size = new Size(600, 490);
            this.DGtable.CellClick += new DataGridViewCellEventHandler(this.DGtable_CellClick);
            //
            // DG_loading
            //
            this.DG_loading.AllowUserToAddRows = false;
            this.DG_loading.AllowUserToDeleteRows = false;
            this.DG_loading.AllowUserToResizeRows = false;
            this.DG_loading.BackgroundColor = Color.FromArgb(100, 100, 100);
            this.DG_loading.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG_loading.Columns.AddRange(new DataGridViewColumn[] { this.Tloading_no, this.Tloading_enable, this.Tloading_comment, this.Tloading_inflag_no, this.Tloading_inflag_status, this.Tloading_inflag_key_no, this.Tloading_inflag_key_status, this.Tloading_inkey, this.Tloading_inflag_ls_no, this.Tloading_inflag_ls_status, this.Tloading_inls_no, this.Tloading_inls_time, this.Tloading_outflag, this.Tloading_outflag_tpl, this.Tloading_outflag_no, this.Tloading_outflag_status, this.Tloading_outflag_key_no, this.Tloading_outflag_key_status, this.Tloading_outkey, this.Tloading_outflag_ls_no, this.Tloading_outflag_ls_status, this.Tloading_outls_no, this.Tloading_outls_time, this.Tloading_delay, this.Tloading_init, this.Tloading_method, this.Tloading_mask, this.Tloading_thr, this.Tloading_thr_negative, this.Tloading_pn, this.Tloading_coloral, this.Tloading_r, this.Tloading_g, this.Tloading_b, this.Tloading_filter, this.Tloading_akaze, this.Tloading_posx, this.Tloading_posy, this.Tloading_sizex, this.Tloading_sizey, this.Tloading_posx_dark, this.Tloading_posy_dark, this.Tloading_sizex_dark, this.Tloading_sizey_dark, this.Tloading_limit_ltx, this.Tloading_limit_lty, this.Tloading_limit_rbx, this.Tloading_limit_rby });
            this.DG_loading.Location = new Point(12, 118);
            this.DG_loading.MultiSelect = false;
            this.DG_loading.Name = "DG_loading";
            this.DG_loading.RowTemplate.Height = 21;
            this.DG_loading.Size = new Size(600, 490);
            this.DG_loading.CellClick += new DataGridViewCellEventHandler(this.DG_loading_CellClick);
            this.Tnormal_comment1.HeaderText = "Comment1";
            this.Tnormal_comment1.Name = "Tnormal_comment1";
            this.Tnormal_comment1.Width = 120;
            this.Tnormal_comment2.HeaderText = "Comment2";
            this.Tnormal_comment2.Name = "Tnormal_comment2";
            this.Tnormal_comment2.Width = 90;
            this.Tnormal_comment3.HeaderText = "Comment3";
            this.Tnormal_comment3.Name = "Tnormal_comment3";
            this.Tnormal_comment3.Width = 90;
            this.Tnormal_sync.HeaderText = "Seg.";
            this.Tnormal_sync.Name = "Tnormal_sync";
            this.Tnormal_sync.Width = 40;
            this.Tnormal_loop.HeaderText = "Loop";
            this.Tnormal_loop.Name = "Tnormal_loop";
            this.Tnormal_loop.Width = 44;
            this.Tnormal_andor.HeaderText = "And";
            this.Tnormal_andor.Name = "Tnormal_andor";
            this.Tnormal_andor.Width = 40;
            this.Tnormal_key.HeaderText = "Key";
            this.Tnormal_key.Name = "Tnormal_key";
            this.Tnormal_key.Width = 40;
            this.Tnormal_adj_table.HeaderText = "AdjTable";
            this.Tnormal_adj_table.Name = "Tnormal_adj_table";
            this.Tnormal_adj_table.Width = 56;
            this.Tnormal_adj_timer.HeaderText = "AdjTimer";
            this.Tnormal_adj_timer.Name = "Tnormal_adj_timer";
            this.Tnormal_adj_timer.Width = 56;
            this.Tnormal_seek.HeaderText = "Seek";
            this.Tnormal_seek.Name = "Tnormal_seek";
            this.Tnormal_seek.Width = 56;
            this.Tnormal_mask.HeaderText = "M";
            this.Tnormal_mask.Name = "Tnormal_mask";
            this.Tnormal_mask.Width = 30;
            this.Tnormal_audio.HeaderText = "A";
            this.Tnormal_audio.Name = "Tnormal_audio";
            this.Tnormal_audio.Width = 30;
            this.Tnormal_method.HeaderText = "Met.";
            this.Tnormal_method.Name = "Tnormal_method";
            this.Tnormal_method.Width = 40;
            this.Tnormal_thr.HeaderText = "Thr.";
            this.Tnormal_thr.Name = "Tnormal_thr";
            this.Tnormal_thr.Width = 52;
            this.Tnormal_pn.HeaderText = "PN";
            this.Tnormal_pn.Name = "Tnormal_pn";
            this.Tnormal_pn.Width = 34;
            this.Tnormal_sleep.HeaderText = "Sleep";
            this.Tnormal_sleep.Name = "Tnormal_sleep";
            this.Tnormal_sleep.Width = 56;
            this.Tnormal_timing.HeaderText = "T";
            this.Tnormal_timing.Name = "Tnormal_timing";
            this.Tnormal_timing.Width = 30;
            this.Tnormal_delay.HeaderText = "Delay";
            this.Tnormal_delay.Name = "Tnormal_delay";
            this.Tnormal_delay.Width = 56;
            this.Tnormal_thr_negative.HeaderText = "ThrN";
            this.Tnormal_thr_negative.Name = "Tnormal_thr_negative";
            this.Tnormal_thr_negative.Width = 52;
            this.Tnormal_r.HeaderText = "R val";
            this.Tnormal_r.Name = "Tnormal_r";
            this.Tnormal_r.Width = 48;
            this.Tnormal_g.HeaderText = "G val";
            this.Tnormal_g.Name = "Tnormal_g";
            this.Tnormal_g.Width = 48;
            this.Tnormal_b.HeaderText = "B val";
            this.Tnormal_b.Name = "Tnormal_b";
            this.Tnormal_b.Width = 48;
            this.Tnormal_cal.HeaderText = "C.Al.";
            this.Tnormal_cal.Name = "Tnormal_cal";
            this.Tnormal_cal.Width = 44;
            this.Tnormal_filter.HeaderText = "Filter";
            this.Tnormal_filter.Name = "Tnormal_filter";
            this.Tnormal_filter.Width = 48;
            this.Tnormal_akaze.HeaderText = "Akaze";
            this.Tnormal_akaze.Name = "Tnormal_akaze";
            this.Tnormal_akaze.Width = 52;
            this.Tnormal_px.HeaderText = "PX";
            this.Tnormal_px.Name = "Tnormal_px";
            this.Tnormal_px.Width = 46;
            this.Tnormal_py.HeaderText = "PY";
            this.Tnormal_py.Name = "Tnormal_py";
            this.Tnormal_py.Width = 46;
            this.Tnormal_sx.HeaderText = "SX";
            this.Tnormal_sx.Name = "Tnormal_sx";
            this.Tnormal_sx.Width = 46;
            this.Tnormal_sy.HeaderText = "SY";
            this.Tnormal_sy.Name = "Tnormal_sy";
            this.Tnormal_sy.Width = 46;
            this.Tnormal_px_scene.HeaderText = "PX(S)";
            this.Tnormal_px_scene.Name = "Tnormal_px_scene";
            this.Tnormal_px_scene.Width = 50;
            this.Tnormal_py_scene.HeaderText = "PY(S)";
            this.Tnormal_py_scene.Name = "Tnormal_py_scene";
            this.Tnormal_py_scene.Width = 50;
            this.Tnormal_sx_scene.HeaderText = "SX(S)";
            this.Tnormal_sx_scene.Name = "Tnormal_sx_scene";
            this.Tnormal_sx_scene.Width = 50;
            this.Tnormal_sy_scene.HeaderText = "SY(S)";
            this.Tnormal_sy_scene.Name = "Tnormal_sy_scene";
            this.Tnormal_sy_scene.Width = 50;
            this.Tnormal_ltx.HeaderText = "LTX";
            this.Tnormal_ltx.Name = "Tnormal_ltx";
            this.Tnormal_ltx.Width = 46;
            this.Tnormal_lty.HeaderText = "LTY";
            this.Tnormal_lty.Name = "Tnormal_lty";
            this.Tnormal_lty.Width = 46;
            this.Tnormal_rbx.HeaderText = "RBX";
            this.Tnormal_rbx.Name = "Tnormal_rbx";
            this.Tnormal_rbx.Width = 46;
            this.Tnormal_rby.HeaderText = "RBY";
            this.Tnormal_rby.Name = "Tnormal_rby";
            this.Tnormal_rby.Width = 46;
            this.Tloading_no.HeaderText = "No";
            this.Tloading_no.Name = "Tloading_no";
            this.Tloading_no.Width = 32;
            this.Tloading_enable.HeaderText = "Enable";
            this.Tloading_enable.Name = "Tloading_enable";
            this.Tloading_enable.Width = 50;
            this.Tloading_comment.HeaderText = "Comment";
            this.Tloading_comment.Name = "Tloading_comment";
            this.Tloading_comment.Width = 120;
            this.Tloading_inflag_no.HeaderText = "InFlag_No";
            this.Tloading_inflag_no.Name = "Tloading_inflag_no";
            this.Tloading_inflag_no.Width = 70;
            this.Tloading_inflag_status.HeaderText = "InFlag_S";
            this.Tloading_inflag_status.Name = "Tloading_inflag_status";
            this.Tloading_inflag_status.Width = 65;
            this.Tloading_inflag_key_no.HeaderText = "InFlag_Key_No";
            this.Tloading_inflag_key_no.Name = "Tloading_inflag_key_no";
            this.Tloading_inflag_key_no.Width = 90;
            this.Tloading_inflag_key_status.HeaderText = "InFlag_Key_S";
            this.Tloading_inflag_key_status.Name = "Tloading_inflag_key_status";
            this.Tloading_inflag_key_status.Width = 85;
            this.Tloading_inkey.HeaderText = "InKey";
            this.Tloading_inkey.Name = "Tloading_inkey";
            this.Tloading_inkey.Width = 50;
            this.Tloading_inflag_ls_no.HeaderText = "InFlag_LS_No";
            this.Tloading_inflag_ls_no.Name = "Tloading_inflag_ls_no";
            this.Tloading_inflag_ls_no.Width = 90;
            this.Tloading_inflag_ls_status.HeaderText = "InFlag_LS_S";
            this.Tloading_inflag_ls_status.Name = "Tloading_inflag_ls_status";
            this.Tloading_inflag_ls_status.Width = 85;
            this.Tloading_inls_no.HeaderText = "InLS_No";
            this.Tloading_inls_no.Name = "Tloading_inls_no";
            this.Tloading_inls_no.Width = 65;
            this.Tloading_inls_time.HeaderText = "InLS_Time";
            this.Tloading_inls_time.Name = "Tloading_inls_time";
            this.Tloading_inls_time.Width = 75;
            this.Tloading_outflag.HeaderText = "OutFlag";
            this.Tloading_outflag.Name = "Tloading_outflag";
            this.Tloading_outflag.Width = 60;
            this.Tloading_outflag_tpl.HeaderText = "OutFlag_Tpl";
            this.Tloading_outflag_tpl.Name = "Tloading_outflag_tpl";
            this.Tloading_outflag_tpl.Width = 75;
            this.Tloading_outflag_no.HeaderText = "OutFlag_No";
            this.Tloading_outflag_no.Name = "Tloading_outflag_no";
            this.Tloading_outflag_no.Width = 75;
            this.Tloading_outflag_status.HeaderText = "OutFlag_S";
            this.Tloading_outflag_status.Name = "Tloading_outflag_status";
            this.Tloading_outflag_status.Width = 68;
            this.Tloading_outflag_key_no.HeaderText = "OutFlag_Key_No";
            this.Tloading_outflag_key_no.Name = "Tloading_outflag_key_no";
            this.Tloading_outflag_key_no.Width = 98;
            this.Tloading_outflag_key_status.HeaderText = "OutFlag_Key_S";
            this.Tloading_outflag_key_status.Name = "Tloading_outflag_key_status";
            this.Tloading_outflag_key_status.Width = 92;
            this.Tloading_outkey.HeaderText = "OutKey";
            this.Tloading_outkey.Name = "Tloading_outkey";
            this.Tloading_outkey.Width = 55;
            this.Tloading_outflag_ls_no.HeaderText = "OutFlag_LS_No";
            this.Tloading_outflag_ls_no.Name = "Tloading_outflag_ls_no";
            this.Tloading_outflag_ls_no.Width = 92;
            this.Tloading_outflag_ls_status.HeaderText = "OutFlag_LS_S";
            this.Tloading_outflag_ls_status.Name = "Tloading_outflag_ls_status";
            this.Tloading_outflag_ls_status.Width = 88;
            this.Tloading_outls_no.HeaderText = "OutLS_No";
            this.Tloading_outls_no.Name = "Tloading_outls_no";
            this.Tloading_outls_no.Width = 67;
            this.Tloading_outls_time.HeaderText = "OutLS_Time";
            this.Tloading_outls_time.Name = "Tloading_outls_time";
            this.Tloading_outls_time.Width = 78;
            this.Tloading_delay.HeaderText = "Delay";
            this.Tloading_delay.Name = "Tloading_delay";
            this.Tloading_delay.Width = 50;
            this.Tloading_init.HeaderText = "Init";
            this.Tloading_init.Name = "Tloading_init";
            this.Tloading_init.Width = 44;
            this.Tloading_method.HeaderText = "Met.";
            this.Tloading_method.Name = "Tloading_method";
            this.Tloading_method.Width = 40;
            this.Tloading_mask.HeaderText = "M";
            this.Tloading_mask.Name = "Tloading_mask";
            this.Tloading_mask.Width = 30;
            this.Tloading_thr.HeaderText = "Thr.";
            this.Tloading_thr.Name = "Tloading_thr";
            this.Tloading_thr.Width = 50;
            this.Tloading_thr_negative.HeaderText = "ThrN";
            this.Tloading_thr_negative.Name = "Tloading_thr_negative";
            this.Tloading_thr_negative.Width = 50;
            this.Tloading_pn.HeaderText = "PN";
            this.Tloading_pn.Name = "Tloading_pn";
            this.Tloading_pn.Width = 40;
            this.Tloading_coloral.HeaderText = "C.Al.";
            this.Tloading_coloral.Name = "Tloading_coloral";
            this.Tloading_coloral.Width = 44;
            this.Tloading_r.HeaderText = "R val";
            this.Tloading_r.Name = "Tloading_r";
            this.Tloading_r.Width = 48;
            this.Tloading_g.HeaderText = "G val";
            this.Tloading_g.Name = "Tloading_g";
            this.Tloading_g.Width = 48;
            this.Tloading_b.HeaderText = "B val";
            this.Tloading_b.Name = "Tloading_b";
            this.Tloading_b.Width = 48;
            this.Tloading_filter.HeaderText = "Filter";
            this.Tloading_filter.Name = "Tloading_filter";
            this.Tloading_filter.Width = 48;
            this.Tloading_akaze.HeaderText = "Akaze";
            this.Tloading_akaze.Name = "Tloading_akaze";
            this.Tloading_akaze.Width = 52;
            this.Tloading_posx.HeaderText = "PX";
            this.Tloading_posx.Name = "Tloading_posx";
            this.Tloading_posx.Width = 46;
            this.Tloading_posy.HeaderText = "PY";
            this.Tloading_posy.Name = "Tloading_posy";
            this.Tloading_posy.Width = 46;
            this.Tloading_sizex.HeaderText = "SX";
            this.Tloading_sizex.Name = "Tloading_sizex";
            this.Tloading_sizex.Width = 46;
            this.Tloading_sizey.HeaderText = "SY";
            this.Tloading_sizey.Name = "Tloading_sizey";
            this.Tloading_sizey.Width = 46;
            this.Tloading_posx_dark.HeaderText = "PX(D)";
            this.Tloading_posx_dark.Name = "Tloading_posx_dark";
            this.Tloading_posx_dark.Width = 50;
            this.Tloading_posy_dark.HeaderText = "PY(D)";
            this.Tloading_posy_dark.Name = "Tloading_posy_dark";
            this.Tloading_posy_dark.Width = 50;
            this.Tloading_sizex_dark.HeaderText = "SX(D)";
            this.Tloading_sizex_dark.Name = "Tloading_sizex_dark";
            this.Tloading_sizex_dark.Width = 50;
            this.Tloading_sizey_dark.HeaderText = "SY(D)";
            this.Tloading_sizey_dark.Name = "Tloading_sizey_dark";
            this.Tloading_sizey_dark.Width = 50;
            this.Tloading_limit_ltx.HeaderText = "LTX";
            this.Tloading_limit_ltx.Name = "Tloading_limit_ltx";
            this.Tloading_limit_ltx.Width = 46;
            this.Tloading_limit_lty.HeaderText = "LTY";
            this.Tloading_limit_lty.Name = "Tloading_limit_lty";
            this.Tloading_limit_lty.Width = 46;
            this.Tloading_limit_rbx.HeaderText = "RBX";
            this.Tloading_limit_rbx.Name = "Tloading_limit_rbx";
            this.Tloading_limit_rbx.Width = 46;
            this.Tloading_limit_rby.HeaderText = "RBY";
            this.Tloading_limit_rby.Name = "Tloading_limit_rby";
            this.Tloading_limit_rby.Width = 46;
            //
            // rtxt_description (選択行のテキスト)
            //
            this.rtxt_description.BackColor = Color.FromArgb(40, 40, 50);
            this.rtxt_description.BorderStyle = BorderStyle.None;
            this.rtxt_description.ForeColor = Color.Snow;
            this.rtxt_description.Location = new Point(620, 118);
            this.rtxt_description.Name = "rtxt_description";
            this.rtxt_description.ReadOnly = true;
            this.rtxt_description.Size = new Size(268, 300);
            //
            // grpcapture (キャプチャ設定の表示)
            //
            this.grpcapture.Controls.AddRange(new Control[] { this.lblvirtual_resolution, this.cmbvirtual_resolution_input, this.cmbvirtual_resolution_output, this.lblscreencap_resolution, this.cmbscreencap_viewresolution, this.lblscreencap_input, this.txtscreencap_input_posx, this.txtscreencap_input_posy, this.txtscreencap_input_sizex, this.txtscreencap_input_sizey, this.lblscreencap_hwnd, this.lblcv_screencap_hwnd });
            this.grpcapture.Enabled = false;
            this.grpcapture.ForeColor = Color.WhiteSmoke;
            this.grpcapture.Location = new Point(620, 424);
            this.grpcapture.Name = "grpcapture";
            this.grpcapture.Size = new Size(268, 184);
            this.grpcapture.Text = "Capture";
            this.lblvirtual_resolution.Location = new Point(8, 22);
            this.lblvirtual_resolution.Name = "lblvirtual_resolution";
            this.lblvirtual_resolution.Size = new Size(250, 18);
            this.lblvirtual_resolution.Text = "Device input / output";
            this.cmbvirtual_resolution_input.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbvirtual_resolution_input.Location = new Point(8, 42);
            this.cmbvirtual_resolution_input.Name = "cmbvirtual_resolution_input";
            this.cmbvirtual_resolution_input.Size = new Size(120, 20);
            this.cmbvirtual_resolution_output.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbvirtual_resolution_output.Location = new Point(136, 42);
            this.cmbvirtual_resolution_output.Name = "cmbvirtual_resolution_output";
            this.cmbvirtual_resolution_output.Size = new Size(120, 20);
            this.lblscreencap_resolution.Location = new Point(8, 70);
            this.lblscreencap_resolution.Name = "lblscreencap_resolution";
            this.lblscreencap_resolution.Size = new Size(120, 18);
            this.lblscreencap_resolution.Text = "Screen output";
            this.cmbscreencap_viewresolution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbscreencap_viewresolution.Location = new Point(136, 68);
            this.cmbscreencap_viewresolution.Name = "cmbscreencap_viewresolution";
            this.cmbscreencap_viewresolution.Size = new Size(120, 20);
            this.lblscreencap_input.Location = new Point(8, 98);
            this.lblscreencap_input.Name = "lblscreencap_input";
            this.lblscreencap_input.Size = new Size(250, 18);
            this.lblscreencap_input.Text = "Screen input X, Y, W, H";
            this.txtscreencap_input_posx.Location = new Point(8, 118);
            this.txtscreencap_input_posx.Name = "txtscreencap_input_posx";
            this.txtscreencap_input_posx.Size = new Size(56, 19);
            this.txtscreencap_input_posy.Location = new Point(70, 118);
            this.txtscreencap_input_posy.Name = "txtscreencap_input_posy";
            this.txtscreencap_input_posy.Size = new Size(56, 19);
            this.txtscreencap_input_sizex.Location = new Point(132, 118);
            this.txtscreencap_input_sizex.Name = "txtscreencap_input_sizex";
            this.txtscreencap_input_sizex.Size = new Size(56, 19);
            this.txtscreencap_input_sizey.Location = new Point(194, 118);
            this.txtscreencap_input_sizey.Name = "txtscreencap_input_sizey";
            this.txtscreencap_input_sizey.Size = new Size(56, 19);
            this.lblscreencap_hwnd.Location = new Point(8, 148);
            this.lblscreencap_hwnd.Name = "lblscreencap_hwnd";
            this.lblscreencap_hwnd.Size = new Size(120, 18);
            this.lblscreencap_hwnd.Text = "Window handle";
            this.lblcv_screencap_hwnd.Location = new Point(136, 148);
            this.lblcv_screencap_hwnd.Name = "lblcv_screencap_hwnd";
            this.lblcv_screencap_hwnd.Size = new Size(120, 18);
            this.lblcv_screencap_hwnd.Text = "0";
            //
            // MainWindow
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(53, 52, 53);
            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.DGtable);
            this.Controls.Add(this.DG_loading);
            this.Controls.Add(this.txtrowscount);
            this.Controls.Add(this.lblrowscount);
            this.Controls.Add(this.rtxt_description);
            this.Controls.Add(this.grpcapture);
            this.Controls.Add(this.pnl_setting);
            this.Controls.Add(this.pnl_preview);
            this.Controls.Add(this.cmbprofile);
            this.Controls.Add(this.lblprofile);
            this.Controls.Add(this.lbltitlebar);
            this.Controls.Add(this.mnumain);
            this.MainMenuStrip = this.mnumain;
            this.Name = "MainWindow";
            this.Text = "FenmeDex";
            this.Load += new EventHandler(this.MainWindow_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainWindow_FormClosing);
            this.mnumain.ResumeLayout(false);
            this.mnumain.PerformLayout();
            this.pnl_preview.ResumeLayout(false);
            this.pnl_setting.ResumeLayout(false);
            this.grpcapture.ResumeLayout(false);
            this.grpcapture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGtable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DG_loading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
